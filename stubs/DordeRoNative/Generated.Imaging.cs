// Stand-in for the native engine (libDordeRoNative): its entry points, generated from their call sites.
// Each line delegates to the object store in Store.cs; a member declared by hand in another file of this
// folder is left out here.
using System;
using System.Runtime.InteropServices;
using S = DordeRo.NativeStandIn.Store;

partial class DordeRoNativePINVOKE {
internal static void delete_DordeRo_Imaging_Image(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Imaging_ImagesCollection(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Imaging_IOcrRegion(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Imaging_IOcrRegionsCollection(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Imaging_Ocr(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Imaging_OcrGraphicRegion(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Imaging_OcrImageRegion(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Imaging_OcrLine(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Imaging_OcrLinesCollection(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Imaging_OcrResults(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Imaging_OcrTextRegion(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Imaging_OcrWord(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Imaging_OcrWordsCollection(HandleRef p0)=>S.Del(p0);
internal static int DordeRo_Imaging_Image_BitsPerComponent_get(HandleRef p0)=>S.G<int>(p0,"BitsPerComponent");
internal static IntPtr DordeRo_Imaging_Image_Create__SWIG_0(IntPtr p0,int p1)=>S.New("Image");
internal static byte DordeRo_Imaging_Image_DCTCompressionQuality_get(HandleRef p0)=>S.G<byte>(p0,"DCTCompressionQuality");
internal static int DordeRo_Imaging_Image_DpiProcessed_get(HandleRef p0)=>S.G<int>(p0,"DpiProcessed");
internal static int DordeRo_Imaging_Image_DpiX_get(HandleRef p0)=>S.G<int>(p0,"DpiX");
internal static int DordeRo_Imaging_Image_DpiY_get(HandleRef p0)=>S.G<int>(p0,"DpiY");
internal static int DordeRo_Imaging_Image_Dx_get(HandleRef p0)=>S.G<int>(p0,"Dx");
internal static int DordeRo_Imaging_Image_Dy_get(HandleRef p0)=>S.G<int>(p0,"Dy");
internal static void DordeRo_Imaging_Image_GetAngles(HandleRef p0){}
internal static IntPtr DordeRo_Imaging_Image_GetCGMBitmap(HandleRef p0)=>S.G<IntPtr>(p0,"CGMBitmap");
internal static IntPtr DordeRo_Imaging_Image_GetComponentImages__SWIG_0(HandleRef p0)=>S.G<IntPtr>(p0,"ComponentImages","ImagesCollection");
internal static IntPtr DordeRo_Imaging_Image_GetComponentImages__SWIG_1(HandleRef p0,int p1)=>S.New("ImagesCollection");
internal static IntPtr DordeRo_Imaging_Image_GetComponentImages__SWIG_2(HandleRef p0,int p1,int p2)=>S.New("ImagesCollection");
internal static IntPtr DordeRo_Imaging_Image_GetComponentImages__SWIG_3(HandleRef p0,int p1,int p2,int p3)=>S.New("ImagesCollection");
internal static int DordeRo_Imaging_Image_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static string DordeRo_Imaging_Image_GetName(HandleRef p0)=>S.G<string>(p0,"Name");
internal static int DordeRo_Imaging_Image_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static IntPtr DordeRo_Imaging_Image_GetPaletteColor(HandleRef p0,int p1)=>S.New("Color");
internal static IntPtr DordeRo_Imaging_Image_GetPixelColor(HandleRef p0,int p1,int p2)=>S.New("Color");
internal static int DordeRo_Imaging_Image_Height_get(HandleRef p0)=>S.G<int>(p0,"Height");
internal static int DordeRo_Imaging_Image_HeightProcessed_get(HandleRef p0)=>S.G<int>(p0,"HeightProcessed");
internal static int DordeRo_Imaging_Image_ImageEncoder_get(HandleRef p0)=>S.G<int>(p0,"ImageEncoder");
internal static int DordeRo_Imaging_Image_ImageType_get(HandleRef p0)=>S.G<int>(p0,"ImageType");
internal static bool DordeRo_Imaging_Image_IsAlphaUsed_get(HandleRef p0)=>S.G<bool>(p0,"IsAlphaUsed");
internal static bool DordeRo_Imaging_Image_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static bool DordeRo_Imaging_Image_IsImageComponent_get(HandleRef p0)=>S.G<bool>(p0,"IsImageComponent");
internal static bool DordeRo_Imaging_Image_IsInverseComponent_get(HandleRef p0)=>S.G<bool>(p0,"IsInverseComponent");
internal static bool DordeRo_Imaging_Image_IsNeedingOCR_get(HandleRef p0)=>S.G<bool>(p0,"IsNeedingOCR");
internal static bool DordeRo_Imaging_Image_IsPaletteUsed_get(HandleRef p0)=>S.G<bool>(p0,"IsPaletteUsed");
internal static bool DordeRo_Imaging_Image_IsRectangleComponent_get(HandleRef p0)=>S.G<bool>(p0,"IsRectangleComponent");
internal static bool DordeRo_Imaging_Image_IsTextBackground_get(HandleRef p0)=>S.G<bool>(p0,"IsTextBackground");
internal static bool DordeRo_Imaging_Image_IsTextComponent_get(HandleRef p0)=>S.G<bool>(p0,"IsTextComponent");
internal static bool DordeRo_Imaging_Image_IsUnderlineComponent_get(HandleRef p0)=>S.G<bool>(p0,"IsUnderlineComponent");
internal static bool DordeRo_Imaging_Image_IsVectorComponent_get(HandleRef p0)=>S.G<bool>(p0,"IsVectorComponent");
internal static void DordeRo_Imaging_Image_OnMemorySizeChanged(HandleRef p0){}
internal static int DordeRo_Imaging_Image_PageStatistics_get(HandleRef p0)=>S.G<int>(p0,"PageStatistics");
internal static int DordeRo_Imaging_Image_PaletteSize_get(HandleRef p0)=>S.G<int>(p0,"PaletteSize");
internal static void DordeRo_Imaging_Image_SetCGMBitmap(HandleRef p0,IntPtr p1)=>S.Set(p0,"CGMBitmap",p1);
internal static void DordeRo_Imaging_Image_SetName(HandleRef p0,string p1)=>S.Set(p0,"Name",p1);
internal static int DordeRo_Imaging_Image_TextAngle_get(HandleRef p0)=>S.G<int>(p0,"TextAngle");
internal static int DordeRo_Imaging_Image_TextLanguage_get(HandleRef p0)=>S.G<int>(p0,"TextLanguage");
internal static IntPtr DordeRo_Imaging_Image_ToBitmap(HandleRef p0)=>S.New("Bitmap");
internal static string DordeRo_Imaging_Image_ToDataURI__SWIG_0(HandleRef p0,int p1)=>default(string);
internal static string DordeRo_Imaging_Image_ToDataURI__SWIG_1(HandleRef p0)=>default(string);
internal static int DordeRo_Imaging_Image_TransparentIndex_get(HandleRef p0)=>S.G<int>(p0,"TransparentIndex");
internal static bool DordeRo_Imaging_Image_UsesDCTCompression_get(HandleRef p0)=>S.G<bool>(p0,"UsesDCTCompression");
internal static double DordeRo_Imaging_Image_WasAutoRotated_get(HandleRef p0)=>S.G<double>(p0,"WasAutoRotated");
internal static double DordeRo_Imaging_Image_WasDeskewed_get(HandleRef p0)=>S.G<double>(p0,"WasDeskewed");
internal static int DordeRo_Imaging_Image_Width_get(HandleRef p0)=>S.G<int>(p0,"Width");
internal static int DordeRo_Imaging_Image_WidthProcessed_get(HandleRef p0)=>S.G<int>(p0,"WidthProcessed");
internal static void DordeRo_Imaging_ImagesCollection_Add(HandleRef p0,HandleRef p1)=>S.Add(p0,p1);
internal static void DordeRo_Imaging_ImagesCollection_AddRange(HandleRef p0,HandleRef p1)=>S.InsertRange(p0,-1,p1);
internal static uint DordeRo_Imaging_ImagesCollection_capacity(HandleRef p0)=>(uint)S.Count(p0);
internal static void DordeRo_Imaging_ImagesCollection_Clear(HandleRef p0)=>S.Clear(p0);
internal static bool DordeRo_Imaging_ImagesCollection_Contains(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,false)>=0;
internal static IntPtr DordeRo_Imaging_ImagesCollection_getitem(HandleRef p0,int p1)=>S.Item<IntPtr>(p0,p1);
internal static IntPtr DordeRo_Imaging_ImagesCollection_getitemcopy(HandleRef p0,int p1)=>S.Item<IntPtr>(p0,p1);
internal static IntPtr DordeRo_Imaging_ImagesCollection_GetRange(HandleRef p0,int p1,int p2)=>S.GetRange(p0,p1,p2);
internal static int DordeRo_Imaging_ImagesCollection_IndexOf(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,false);
internal static void DordeRo_Imaging_ImagesCollection_Insert(HandleRef p0,int p1,HandleRef p2)=>S.Insert(p0,p1,p2);
internal static void DordeRo_Imaging_ImagesCollection_InsertRange(HandleRef p0,int p1,HandleRef p2)=>S.InsertRange(p0,p1,p2);
internal static int DordeRo_Imaging_ImagesCollection_LastIndexOf(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,true);
internal static bool DordeRo_Imaging_ImagesCollection_Remove(HandleRef p0,HandleRef p1)=>S.Remove(p0,p1);
internal static void DordeRo_Imaging_ImagesCollection_RemoveAt(HandleRef p0,int p1)=>S.RemoveRange(p0,p1,1);
internal static void DordeRo_Imaging_ImagesCollection_RemoveRange(HandleRef p0,int p1,int p2)=>S.RemoveRange(p0,p1,p2);
internal static IntPtr DordeRo_Imaging_ImagesCollection_Repeat(HandleRef p0,int p1)=>S.Repeat("ImagesCollection",p0,p1);
internal static void DordeRo_Imaging_ImagesCollection_reserve(HandleRef p0,uint p1){}
internal static void DordeRo_Imaging_ImagesCollection_Reverse__SWIG_0(HandleRef p0)=>S.Reverse(p0,0,-1);
internal static void DordeRo_Imaging_ImagesCollection_Reverse__SWIG_1(HandleRef p0,int p1,int p2)=>S.Reverse(p0,p1,p2);
internal static void DordeRo_Imaging_ImagesCollection_setitem(HandleRef p0,int p1,HandleRef p2)=>S.SetItem(p0,p1,p2);
internal static void DordeRo_Imaging_ImagesCollection_SetRange(HandleRef p0,int p1,HandleRef p2)=>S.SetRange(p0,p1,p2);
internal static uint DordeRo_Imaging_ImagesCollection_size(HandleRef p0)=>(uint)S.Count(p0);
internal static int DordeRo_Imaging_IOcrRegion_Dx_get(HandleRef p0)=>S.G<int>(p0,"Dx");
internal static int DordeRo_Imaging_IOcrRegion_Dy_get(HandleRef p0)=>S.G<int>(p0,"Dy");
internal static int DordeRo_Imaging_IOcrRegion_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Imaging_IOcrRegion_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static int DordeRo_Imaging_IOcrRegion_GetObjectType(HandleRef p0)=>S.Kind(p0,typeof(global::DordeRo.Imaging.OcrRegionType));
internal static int DordeRo_Imaging_IOcrRegion_Height_get(HandleRef p0)=>S.G<int>(p0,"Height");
internal static bool DordeRo_Imaging_IOcrRegion_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static void DordeRo_Imaging_IOcrRegion_OnMemorySizeChanged(HandleRef p0){}
internal static int DordeRo_Imaging_IOcrRegion_Width_get(HandleRef p0)=>S.G<int>(p0,"Width");
internal static void DordeRo_Imaging_IOcrRegionsCollection_Add(HandleRef p0,HandleRef p1)=>S.Add(p0,p1);
internal static void DordeRo_Imaging_IOcrRegionsCollection_AddRange(HandleRef p0,HandleRef p1)=>S.InsertRange(p0,-1,p1);
internal static uint DordeRo_Imaging_IOcrRegionsCollection_capacity(HandleRef p0)=>(uint)S.Count(p0);
internal static void DordeRo_Imaging_IOcrRegionsCollection_Clear(HandleRef p0)=>S.Clear(p0);
internal static bool DordeRo_Imaging_IOcrRegionsCollection_Contains(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,false)>=0;
internal static IntPtr DordeRo_Imaging_IOcrRegionsCollection_getitem(HandleRef p0,int p1)=>S.Item<IntPtr>(p0,p1);
internal static IntPtr DordeRo_Imaging_IOcrRegionsCollection_getitemcopy(HandleRef p0,int p1)=>S.Item<IntPtr>(p0,p1);
internal static IntPtr DordeRo_Imaging_IOcrRegionsCollection_GetRange(HandleRef p0,int p1,int p2)=>S.GetRange(p0,p1,p2);
internal static int DordeRo_Imaging_IOcrRegionsCollection_IndexOf(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,false);
internal static void DordeRo_Imaging_IOcrRegionsCollection_Insert(HandleRef p0,int p1,HandleRef p2)=>S.Insert(p0,p1,p2);
internal static void DordeRo_Imaging_IOcrRegionsCollection_InsertRange(HandleRef p0,int p1,HandleRef p2)=>S.InsertRange(p0,p1,p2);
internal static int DordeRo_Imaging_IOcrRegionsCollection_LastIndexOf(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,true);
internal static bool DordeRo_Imaging_IOcrRegionsCollection_Remove(HandleRef p0,HandleRef p1)=>S.Remove(p0,p1);
internal static void DordeRo_Imaging_IOcrRegionsCollection_RemoveAt(HandleRef p0,int p1)=>S.RemoveRange(p0,p1,1);
internal static void DordeRo_Imaging_IOcrRegionsCollection_RemoveRange(HandleRef p0,int p1,int p2)=>S.RemoveRange(p0,p1,p2);
internal static IntPtr DordeRo_Imaging_IOcrRegionsCollection_Repeat(HandleRef p0,int p1)=>S.Repeat("IOcrRegionsCollection",p0,p1);
internal static void DordeRo_Imaging_IOcrRegionsCollection_reserve(HandleRef p0,uint p1){}
internal static void DordeRo_Imaging_IOcrRegionsCollection_Reverse__SWIG_0(HandleRef p0)=>S.Reverse(p0,0,-1);
internal static void DordeRo_Imaging_IOcrRegionsCollection_Reverse__SWIG_1(HandleRef p0,int p1,int p2)=>S.Reverse(p0,p1,p2);
internal static void DordeRo_Imaging_IOcrRegionsCollection_setitem(HandleRef p0,int p1,HandleRef p2)=>S.SetItem(p0,p1,p2);
internal static void DordeRo_Imaging_IOcrRegionsCollection_SetRange(HandleRef p0,int p1,HandleRef p2)=>S.SetRange(p0,p1,p2);
internal static uint DordeRo_Imaging_IOcrRegionsCollection_size(HandleRef p0)=>(uint)S.Count(p0);
internal static void DordeRo_Imaging_Ocr_AddWord(HandleRef p0,string p1){}
internal static int DordeRo_Imaging_Ocr_Count_get(HandleRef p0)=>S.G<int>(p0,"Count");
internal static string DordeRo_Imaging_Ocr_GetIRISBinaryDirectoryLocation()=>default(string);
internal static string DordeRo_Imaging_Ocr_GetIRISLicenseFileFullPath()=>default(string);
internal static IntPtr DordeRo_Imaging_Ocr_GetLanguages()=>S.New("StringsArray");
internal static int DordeRo_Imaging_Ocr_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Imaging_Ocr_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static IntPtr DordeRo_Imaging_Ocr_GetOcrEngine(HandleRef p0)=>S.G<IntPtr>(p0,"OcrEngine");
internal static string DordeRo_Imaging_Ocr_GetTesseractDataDirectoryLocation()=>default(string);
internal static bool DordeRo_Imaging_Ocr_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static string DordeRo_Imaging_Ocr_NormalizeOcrLanguage(string p0)=>default(string);
internal static void DordeRo_Imaging_Ocr_OnMemorySizeChanged(HandleRef p0){}
internal static IntPtr DordeRo_Imaging_Ocr_Process(HandleRef p0,HandleRef p1)=>S.New("OcrResults");
internal static void DordeRo_Imaging_Ocr_SetIRISBinaryDirectoryLocation(string p0){}
internal static void DordeRo_Imaging_Ocr_SetIRISLicenseFileFullPath(string p0){}
internal static void DordeRo_Imaging_Ocr_SetTesseractDataDirectoryLocation(string p0){}
internal static bool DordeRo_Imaging_Ocr_TextRecoverySuspects_get(HandleRef p0)=>S.G<bool>(p0,"TextRecoverySuspects");
internal static void DordeRo_Imaging_Ocr_TextRecoverySuspects_set(HandleRef p0,bool p1)=>S.Set(p0,"TextRecoverySuspects",p1);
internal static IntPtr DordeRo_Imaging_OcrGraphicRegion_DynamicCast(HandleRef p0)=>S.Cast(p0,"OcrGraphicRegion");
internal static IntPtr DordeRo_Imaging_OcrGraphicRegion_GetColor(HandleRef p0)=>S.G<IntPtr>(p0,"Color","Color");
internal static int DordeRo_Imaging_OcrGraphicRegion_GraphicType_get(HandleRef p0)=>S.G<int>(p0,"GraphicType");
internal static int DordeRo_Imaging_OcrGraphicRegion_LineWidth_get(HandleRef p0)=>S.G<int>(p0,"LineWidth");
internal static void DordeRo_Imaging_OcrGraphicRegion_SetBounds(HandleRef p0,int p1,int p2,int p3,int p4,int p5,HandleRef p6,int p7){}
internal static IntPtr DordeRo_Imaging_OcrGraphicRegion_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static IntPtr DordeRo_Imaging_OcrImageRegion_DynamicCast(HandleRef p0)=>S.Cast(p0,"OcrImageRegion");
internal static void DordeRo_Imaging_OcrImageRegion_SetBounds(HandleRef p0,int p1,int p2,int p3,int p4){}
internal static IntPtr DordeRo_Imaging_OcrImageRegion_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static int DordeRo_Imaging_OcrLine_Count_get(HandleRef p0)=>S.G<int>(p0,"Count");
internal static int DordeRo_Imaging_OcrLine_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Imaging_OcrLine_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static IntPtr DordeRo_Imaging_OcrLine_GetOcrWords(HandleRef p0)=>S.G<IntPtr>(p0,"OcrWords","OcrWordsCollection");
internal static bool DordeRo_Imaging_OcrLine_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static void DordeRo_Imaging_OcrLine_OnMemorySizeChanged(HandleRef p0){}
internal static string DordeRo_Imaging_OcrLine_ToString(HandleRef p0)=>default(string);
internal static void DordeRo_Imaging_OcrLinesCollection_Add(HandleRef p0,HandleRef p1)=>S.Add(p0,p1);
internal static void DordeRo_Imaging_OcrLinesCollection_AddRange(HandleRef p0,HandleRef p1)=>S.InsertRange(p0,-1,p1);
internal static uint DordeRo_Imaging_OcrLinesCollection_capacity(HandleRef p0)=>(uint)S.Count(p0);
internal static void DordeRo_Imaging_OcrLinesCollection_Clear(HandleRef p0)=>S.Clear(p0);
internal static bool DordeRo_Imaging_OcrLinesCollection_Contains(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,false)>=0;
internal static IntPtr DordeRo_Imaging_OcrLinesCollection_getitem(HandleRef p0,int p1)=>S.Item<IntPtr>(p0,p1);
internal static IntPtr DordeRo_Imaging_OcrLinesCollection_getitemcopy(HandleRef p0,int p1)=>S.Item<IntPtr>(p0,p1);
internal static IntPtr DordeRo_Imaging_OcrLinesCollection_GetRange(HandleRef p0,int p1,int p2)=>S.GetRange(p0,p1,p2);
internal static int DordeRo_Imaging_OcrLinesCollection_IndexOf(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,false);
internal static void DordeRo_Imaging_OcrLinesCollection_Insert(HandleRef p0,int p1,HandleRef p2)=>S.Insert(p0,p1,p2);
internal static void DordeRo_Imaging_OcrLinesCollection_InsertRange(HandleRef p0,int p1,HandleRef p2)=>S.InsertRange(p0,p1,p2);
internal static int DordeRo_Imaging_OcrLinesCollection_LastIndexOf(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,true);
internal static bool DordeRo_Imaging_OcrLinesCollection_Remove(HandleRef p0,HandleRef p1)=>S.Remove(p0,p1);
internal static void DordeRo_Imaging_OcrLinesCollection_RemoveAt(HandleRef p0,int p1)=>S.RemoveRange(p0,p1,1);
internal static void DordeRo_Imaging_OcrLinesCollection_RemoveRange(HandleRef p0,int p1,int p2)=>S.RemoveRange(p0,p1,p2);
internal static IntPtr DordeRo_Imaging_OcrLinesCollection_Repeat(HandleRef p0,int p1)=>S.Repeat("OcrLinesCollection",p0,p1);
internal static void DordeRo_Imaging_OcrLinesCollection_reserve(HandleRef p0,uint p1){}
internal static void DordeRo_Imaging_OcrLinesCollection_Reverse__SWIG_0(HandleRef p0)=>S.Reverse(p0,0,-1);
internal static void DordeRo_Imaging_OcrLinesCollection_Reverse__SWIG_1(HandleRef p0,int p1,int p2)=>S.Reverse(p0,p1,p2);
internal static void DordeRo_Imaging_OcrLinesCollection_setitem(HandleRef p0,int p1,HandleRef p2)=>S.SetItem(p0,p1,p2);
internal static void DordeRo_Imaging_OcrLinesCollection_SetRange(HandleRef p0,int p1,HandleRef p2)=>S.SetRange(p0,p1,p2);
internal static uint DordeRo_Imaging_OcrLinesCollection_size(HandleRef p0)=>(uint)S.Count(p0);
internal static int DordeRo_Imaging_OcrResults_Count_get(HandleRef p0)=>S.G<int>(p0,"Count");
internal static int DordeRo_Imaging_OcrResults_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Imaging_OcrResults_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static IntPtr DordeRo_Imaging_OcrResults_GetOcrResults(HandleRef p0)=>S.G<IntPtr>(p0,"OcrResults","IOcrRegionsCollection");
internal static bool DordeRo_Imaging_OcrResults_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static void DordeRo_Imaging_OcrResults_OnMemorySizeChanged(HandleRef p0){}
internal static IntPtr DordeRo_Imaging_OcrTextRegion_DynamicCast(HandleRef p0)=>S.Cast(p0,"OcrTextRegion");
internal static IntPtr DordeRo_Imaging_OcrTextRegion_GetOcrLines(HandleRef p0)=>S.G<IntPtr>(p0,"OcrLines","OcrLinesCollection");
internal static string DordeRo_Imaging_OcrTextRegion_GetTextLanguage(HandleRef p0)=>S.G<string>(p0,"TextLanguage");
internal static int DordeRo_Imaging_OcrTextRegion_OcrConfidentWords_get(HandleRef p0)=>S.G<int>(p0,"OcrConfidentWords");
internal static int DordeRo_Imaging_OcrTextRegion_OcrLineCount_get(HandleRef p0)=>S.G<int>(p0,"OcrLineCount");
internal static int DordeRo_Imaging_OcrTextRegion_OcrWordCount_get(HandleRef p0)=>S.G<int>(p0,"OcrWordCount");
internal static void DordeRo_Imaging_OcrTextRegion_SetBounds(HandleRef p0,int p1,int p2,int p3,int p4){}
internal static void DordeRo_Imaging_OcrTextRegion_SetOcrWords(HandleRef p0,int p1,int p2){}
internal static void DordeRo_Imaging_OcrTextRegion_SetTextLanguage(HandleRef p0,string p1)=>S.Set(p0,"TextLanguage",p1);
internal static IntPtr DordeRo_Imaging_OcrTextRegion_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static string DordeRo_Imaging_OcrTextRegion_ToString(HandleRef p0)=>default(string);
internal static int DordeRo_Imaging_OcrWord_BaseLine_get(HandleRef p0)=>S.G<int>(p0,"BaseLine");
internal static bool DordeRo_Imaging_OcrWord_Bold_get(HandleRef p0)=>S.G<bool>(p0,"Bold");
internal static int DordeRo_Imaging_OcrWord_Confidence_get(HandleRef p0)=>S.G<int>(p0,"Confidence");
internal static int DordeRo_Imaging_OcrWord_Dx_get(HandleRef p0)=>S.G<int>(p0,"Dx");
internal static int DordeRo_Imaging_OcrWord_Dy_get(HandleRef p0)=>S.G<int>(p0,"Dy");
internal static IntPtr DordeRo_Imaging_OcrWord_GetBackground(HandleRef p0)=>S.G<IntPtr>(p0,"Background","Color");
internal static IntPtr DordeRo_Imaging_OcrWord_GetColor(HandleRef p0)=>S.G<IntPtr>(p0,"Color","Color");
internal static string DordeRo_Imaging_OcrWord_GetFont(HandleRef p0)=>S.G<string>(p0,"Font");
internal static int DordeRo_Imaging_OcrWord_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Imaging_OcrWord_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static int DordeRo_Imaging_OcrWord_GetWidth(HandleRef p0)=>S.G<int>(p0,"Width");
internal static int DordeRo_Imaging_OcrWord_Height_get(HandleRef p0)=>S.G<int>(p0,"Height");
internal static bool DordeRo_Imaging_OcrWord_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static bool DordeRo_Imaging_OcrWord_Italic_get(HandleRef p0)=>S.G<bool>(p0,"Italic");
internal static void DordeRo_Imaging_OcrWord_OnMemorySizeChanged(HandleRef p0){}
internal static double DordeRo_Imaging_OcrWord_Pts_get(HandleRef p0)=>S.G<double>(p0,"Pts");
internal static void DordeRo_Imaging_OcrWord_SetBounds(HandleRef p0,int p1,int p2,int p3,int p4,int p5){}
internal static string DordeRo_Imaging_OcrWord_ToString(HandleRef p0)=>default(string);
internal static void DordeRo_Imaging_OcrWordsCollection_Add(HandleRef p0,HandleRef p1)=>S.Add(p0,p1);
internal static void DordeRo_Imaging_OcrWordsCollection_AddRange(HandleRef p0,HandleRef p1)=>S.InsertRange(p0,-1,p1);
internal static uint DordeRo_Imaging_OcrWordsCollection_capacity(HandleRef p0)=>(uint)S.Count(p0);
internal static void DordeRo_Imaging_OcrWordsCollection_Clear(HandleRef p0)=>S.Clear(p0);
internal static bool DordeRo_Imaging_OcrWordsCollection_Contains(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,false)>=0;
internal static IntPtr DordeRo_Imaging_OcrWordsCollection_getitem(HandleRef p0,int p1)=>S.Item<IntPtr>(p0,p1);
internal static IntPtr DordeRo_Imaging_OcrWordsCollection_getitemcopy(HandleRef p0,int p1)=>S.Item<IntPtr>(p0,p1);
internal static IntPtr DordeRo_Imaging_OcrWordsCollection_GetRange(HandleRef p0,int p1,int p2)=>S.GetRange(p0,p1,p2);
internal static int DordeRo_Imaging_OcrWordsCollection_IndexOf(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,false);
internal static void DordeRo_Imaging_OcrWordsCollection_Insert(HandleRef p0,int p1,HandleRef p2)=>S.Insert(p0,p1,p2);
internal static void DordeRo_Imaging_OcrWordsCollection_InsertRange(HandleRef p0,int p1,HandleRef p2)=>S.InsertRange(p0,p1,p2);
internal static int DordeRo_Imaging_OcrWordsCollection_LastIndexOf(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,true);
internal static bool DordeRo_Imaging_OcrWordsCollection_Remove(HandleRef p0,HandleRef p1)=>S.Remove(p0,p1);
internal static void DordeRo_Imaging_OcrWordsCollection_RemoveAt(HandleRef p0,int p1)=>S.RemoveRange(p0,p1,1);
internal static void DordeRo_Imaging_OcrWordsCollection_RemoveRange(HandleRef p0,int p1,int p2)=>S.RemoveRange(p0,p1,p2);
internal static IntPtr DordeRo_Imaging_OcrWordsCollection_Repeat(HandleRef p0,int p1)=>S.Repeat("OcrWordsCollection",p0,p1);
internal static void DordeRo_Imaging_OcrWordsCollection_reserve(HandleRef p0,uint p1){}
internal static void DordeRo_Imaging_OcrWordsCollection_Reverse__SWIG_0(HandleRef p0)=>S.Reverse(p0,0,-1);
internal static void DordeRo_Imaging_OcrWordsCollection_Reverse__SWIG_1(HandleRef p0,int p1,int p2)=>S.Reverse(p0,p1,p2);
internal static void DordeRo_Imaging_OcrWordsCollection_setitem(HandleRef p0,int p1,HandleRef p2)=>S.SetItem(p0,p1,p2);
internal static void DordeRo_Imaging_OcrWordsCollection_SetRange(HandleRef p0,int p1,HandleRef p2)=>S.SetRange(p0,p1,p2);
internal static uint DordeRo_Imaging_OcrWordsCollection_size(HandleRef p0)=>(uint)S.Count(p0);
internal static IntPtr new_DordeRo_Imaging_ImagesCollection__SWIG_0()=>S.New("ImagesCollection");
internal static IntPtr new_DordeRo_Imaging_ImagesCollection__SWIG_1(HandleRef p0)=>S.Copy("ImagesCollection",p0);
internal static IntPtr new_DordeRo_Imaging_ImagesCollection__SWIG_2(int p0)=>S.New("ImagesCollection");
internal static IntPtr new_DordeRo_Imaging_IOcrRegion()=>S.New("IOcrRegion");
internal static IntPtr new_DordeRo_Imaging_IOcrRegionsCollection__SWIG_0()=>S.New("IOcrRegionsCollection");
internal static IntPtr new_DordeRo_Imaging_IOcrRegionsCollection__SWIG_1(HandleRef p0)=>S.Copy("IOcrRegionsCollection",p0);
internal static IntPtr new_DordeRo_Imaging_IOcrRegionsCollection__SWIG_2(int p0)=>S.New("IOcrRegionsCollection");
internal static IntPtr new_DordeRo_Imaging_Ocr__SWIG_0()=>S.New("Ocr");
internal static IntPtr new_DordeRo_Imaging_Ocr__SWIG_1(string p0)=>S.New("Ocr");
internal static IntPtr new_DordeRo_Imaging_OcrGraphicRegion()=>S.New("OcrGraphicRegion");
internal static IntPtr new_DordeRo_Imaging_OcrImageRegion()=>S.New("OcrImageRegion");
internal static IntPtr new_DordeRo_Imaging_OcrLine(HandleRef p0)=>S.New("OcrLine");
internal static IntPtr new_DordeRo_Imaging_OcrLinesCollection__SWIG_0()=>S.New("OcrLinesCollection");
internal static IntPtr new_DordeRo_Imaging_OcrLinesCollection__SWIG_1(HandleRef p0)=>S.Copy("OcrLinesCollection",p0);
internal static IntPtr new_DordeRo_Imaging_OcrLinesCollection__SWIG_2(int p0)=>S.New("OcrLinesCollection");
internal static IntPtr new_DordeRo_Imaging_OcrResults(IntPtr p0,IntPtr p1,HandleRef p2)=>S.New("OcrResults");
internal static IntPtr new_DordeRo_Imaging_OcrTextRegion(HandleRef p0)=>S.New("OcrTextRegion");
internal static IntPtr new_DordeRo_Imaging_OcrWord(string p0,string p1,bool p2,bool p3,int p4,HandleRef p5,HandleRef p6,int p7)=>S.New("OcrWord");
internal static IntPtr new_DordeRo_Imaging_OcrWordsCollection__SWIG_0()=>S.New("OcrWordsCollection");
internal static IntPtr new_DordeRo_Imaging_OcrWordsCollection__SWIG_1(HandleRef p0)=>S.Copy("OcrWordsCollection",p0);
internal static IntPtr new_DordeRo_Imaging_OcrWordsCollection__SWIG_2(int p0)=>S.New("OcrWordsCollection");
}
