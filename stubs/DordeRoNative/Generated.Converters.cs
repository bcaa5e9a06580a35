// Stand-in for the native engine (libDordeRoNative): its entry points, generated from their call sites.
// Each line delegates to the object store in Store.cs; a member declared by hand in another file of this
// folder is left out here.
using System;
using System.Runtime.InteropServices;
using S = DordeRo.NativeStandIn.Store;

partial class DordeRoNativePINVOKE {
internal static void delete_DordeRo_Converters_Converter(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_GarmeVex(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToDataConverter(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToDataConverterBase(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToExcelConverter(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToExcelConverterBase(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToHtmlConverter(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToHtmlConverterBase(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToImageConverter(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToImageConverterBase(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToJsonConverter(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToMarkdownConverter(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToOfficeDocumentConverter(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToPdfAConverter(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToPdfAConverterBase(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToPdfConverter(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToPdfConverterBase(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToPowerPointConverter(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToPowerPointConverterBase(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToTextConverter(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToTextConverterBase(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToWordConverter(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_PdfToWordConverterBase(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_Plumbing_ConversionResult(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_Plumbing_IConversionResult(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_Plumbing_IConversionResultsCollection(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_Plumbing_ImageWatermark(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_Plumbing_IPdfToWordConverter(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_Plumbing_PdfAConversionResult(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_Plumbing_SelectedArea(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_Plumbing_SelectedAreas(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_Plumbing_SelectedAreasCollection(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Converters_Plumbing_TextWatermark(HandleRef p0)=>S.Del(p0);
internal static int DordeRo_Converters_Converter_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Converters_Converter_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static int DordeRo_Converters_Converter_GetObjectType(HandleRef p0)=>S.Kind(p0,typeof(global::DordeRo.Converters.ConverterType));
internal static string DordeRo_Converters_Converter_GetOutputDirectory(HandleRef p0)=>S.G<string>(p0,"OutputDirectory");
internal static IntPtr DordeRo_Converters_Converter_GetResults(HandleRef p0)=>S.G<IntPtr>(p0,"Results","IConversionResultsCollection");
internal static string DordeRo_Converters_Converter_GetSourceDirectory(HandleRef p0)=>S.G<string>(p0,"SourceDirectory");
internal static bool DordeRo_Converters_Converter_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static void DordeRo_Converters_Converter_OnMemorySizeChanged(HandleRef p0){}
internal static int DordeRo_Converters_Converter_OverwriteMode_get(HandleRef p0)=>S.G<int>(p0,"OverwriteMode");
internal static void DordeRo_Converters_Converter_OverwriteMode_set(HandleRef p0,int p1)=>S.Set(p0,"OverwriteMode",p1);
internal static void DordeRo_Converters_Converter_SetCustomData(HandleRef p0,IntPtr p1)=>S.Set(p0,"CustomData",p1);
internal static void DordeRo_Converters_Converter_SetOutputDirectory(HandleRef p0,string p1)=>S.Set(p0,"OutputDirectory",p1);
internal static void DordeRo_Converters_Converter_SetSourceDirectory(HandleRef p0,string p1)=>S.Set(p0,"SourceDirectory",p1);
internal static bool DordeRo_Converters_GarmeVex_DetectSoftHyphens_get(HandleRef p0)=>S.G<bool>(p0,"DetectSoftHyphens");
internal static void DordeRo_Converters_GarmeVex_DetectSoftHyphens_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectSoftHyphens",p1);
internal static IntPtr DordeRo_Converters_GarmeVex_DynamicCast(HandleRef p0)=>S.Cast(p0,"GarmeVex");
internal static IntPtr DordeRo_Converters_GarmeVex_GetImageWatermark(HandleRef p0)=>S.G<IntPtr>(p0,"ImageWatermark","ImageWatermark");
internal static IntPtr DordeRo_Converters_GarmeVex_GetPageRange(HandleRef p0)=>S.G<IntPtr>(p0,"PageRange","PageRange");
internal static string DordeRo_Converters_GarmeVex_GetPassword(HandleRef p0)=>S.G<string>(p0,"Password");
internal static bool DordeRo_Converters_GarmeVex_GraphicsAsImages_get(HandleRef p0)=>S.G<bool>(p0,"GraphicsAsImages");
internal static void DordeRo_Converters_GarmeVex_GraphicsAsImages_set(HandleRef p0,bool p1)=>S.Set(p0,"GraphicsAsImages",p1);
internal static bool DordeRo_Converters_GarmeVex_KeepBackgroundColorText_get(HandleRef p0)=>S.G<bool>(p0,"KeepBackgroundColorText");
internal static void DordeRo_Converters_GarmeVex_KeepBackgroundColorText_set(HandleRef p0,bool p1)=>S.Set(p0,"KeepBackgroundColorText",p1);
internal static bool DordeRo_Converters_GarmeVex_KeepInvisibleText_get(HandleRef p0)=>S.G<bool>(p0,"KeepInvisibleText");
internal static void DordeRo_Converters_GarmeVex_KeepInvisibleText_set(HandleRef p0,bool p1)=>S.Set(p0,"KeepInvisibleText",p1);
internal static bool DordeRo_Converters_GarmeVex_NoRepairing_get(HandleRef p0)=>S.G<bool>(p0,"NoRepairing");
internal static void DordeRo_Converters_GarmeVex_NoRepairing_set(HandleRef p0,bool p1)=>S.Set(p0,"NoRepairing",p1);
internal static void DordeRo_Converters_GarmeVex_SetImageWatermark(HandleRef p0,HandleRef p1)=>S.Set(p0,"ImageWatermark",p1);
internal static void DordeRo_Converters_GarmeVex_SetPageRange(HandleRef p0,HandleRef p1)=>S.Set(p0,"PageRange",p1);
internal static void DordeRo_Converters_GarmeVex_SetPassword(HandleRef p0,string p1)=>S.Set(p0,"Password",p1);
internal static IntPtr DordeRo_Converters_GarmeVex_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static bool DordeRo_Converters_PdfToDataConverter_AutoDetectSeparators_get(HandleRef p0)=>S.G<bool>(p0,"AutoDetectSeparators");
internal static void DordeRo_Converters_PdfToDataConverter_AutoDetectSeparators_set(HandleRef p0,bool p1)=>S.Set(p0,"AutoDetectSeparators",p1);
internal static int DordeRo_Converters_PdfToDataConverter_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToDataConverter_CalcMemorySizeSwigExplicitPdfToDataConverter(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToDataConverter_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToDataConverter_CloseSwigExplicitPdfToDataConverter(HandleRef p0){}
internal static int DordeRo_Converters_PdfToDataConverter_DecimalSeparator_get(HandleRef p0)=>S.G<int>(p0,"DecimalSeparator");
internal static void DordeRo_Converters_PdfToDataConverter_DecimalSeparator_set(HandleRef p0,int p1)=>S.Set(p0,"DecimalSeparator",p1);
internal static int DordeRo_Converters_PdfToDataConverter_DelimiterOption_get(HandleRef p0)=>S.G<int>(p0,"DelimiterOption");
internal static void DordeRo_Converters_PdfToDataConverter_DelimiterOption_set(HandleRef p0,int p1)=>S.Set(p0,"DelimiterOption",p1);
internal static bool DordeRo_Converters_PdfToDataConverter_DetectTiledPages_get(HandleRef p0)=>S.G<bool>(p0,"DetectTiledPages");
internal static void DordeRo_Converters_PdfToDataConverter_DetectTiledPages_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectTiledPages",p1);
internal static void DordeRo_Converters_PdfToDataConverter_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToDataConverter.SwigDelegatePdfToDataConverter_0 p1,global::DordeRo.Converters.PdfToDataConverter.SwigDelegatePdfToDataConverter_1 p2,global::DordeRo.Converters.PdfToDataConverter.SwigDelegatePdfToDataConverter_2 p3,global::DordeRo.Converters.PdfToDataConverter.SwigDelegatePdfToDataConverter_3 p4,global::DordeRo.Converters.PdfToDataConverter.SwigDelegatePdfToDataConverter_4 p5,global::DordeRo.Converters.PdfToDataConverter.SwigDelegatePdfToDataConverter_5 p6,global::DordeRo.Converters.PdfToDataConverter.SwigDelegatePdfToDataConverter_6 p7,global::DordeRo.Converters.PdfToDataConverter.SwigDelegatePdfToDataConverter_7 p8,global::DordeRo.Converters.PdfToDataConverter.SwigDelegatePdfToDataConverter_8 p9,global::DordeRo.Converters.PdfToDataConverter.SwigDelegatePdfToDataConverter_9 p10,global::DordeRo.Converters.PdfToDataConverter.SwigDelegatePdfToDataConverter_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToDataConverter_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToDataConverter_DoConversionSwigExplicitPdfToDataConverter(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToDataConverter_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToDataConverter");
internal static int DordeRo_Converters_PdfToDataConverter_ExportFormat_get(HandleRef p0)=>S.G<int>(p0,"ExportFormat");
internal static void DordeRo_Converters_PdfToDataConverter_ExportFormat_set(HandleRef p0,int p1)=>S.Set(p0,"ExportFormat",p1);
internal static int DordeRo_Converters_PdfToDataConverter_GetEncoding(HandleRef p0)=>S.G<int>(p0,"Encoding");
internal static int DordeRo_Converters_PdfToDataConverter_LineTerminator_get(HandleRef p0)=>S.G<int>(p0,"LineTerminator");
internal static void DordeRo_Converters_PdfToDataConverter_LineTerminator_set(HandleRef p0,int p1)=>S.Set(p0,"LineTerminator",p1);
internal static int DordeRo_Converters_PdfToDataConverter_OutputType_get(HandleRef p0)=>S.G<int>(p0,"OutputType");
internal static void DordeRo_Converters_PdfToDataConverter_OutputType_set(HandleRef p0,int p1)=>S.Set(p0,"OutputType",p1);
internal static void DordeRo_Converters_PdfToDataConverter_SetEncoding(HandleRef p0,int p1)=>S.Set(p0,"Encoding",p1);
internal static int DordeRo_Converters_PdfToDataConverter_SingleTable_get(HandleRef p0)=>S.G<int>(p0,"SingleTable");
internal static void DordeRo_Converters_PdfToDataConverter_SingleTable_set(HandleRef p0,int p1)=>S.Set(p0,"SingleTable",p1);
internal static IntPtr DordeRo_Converters_PdfToDataConverter_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static int DordeRo_Converters_PdfToDataConverter_ThousandsSeparator_get(HandleRef p0)=>S.G<int>(p0,"ThousandsSeparator");
internal static void DordeRo_Converters_PdfToDataConverter_ThousandsSeparator_set(HandleRef p0,int p1)=>S.Set(p0,"ThousandsSeparator",p1);
internal static void DordeRo_Converters_PdfToDataConverterBase_AddSourceFile__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToDataConverterBase_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1){}
internal static void DordeRo_Converters_PdfToDataConverterBase_AddSourceFileSwigExplicitPdfToDataConverterBase__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToDataConverterBase_AddSourceFileSwigExplicitPdfToDataConverterBase__SWIG_1(HandleRef p0,HandleRef p1){}
internal static bool DordeRo_Converters_PdfToDataConverterBase_AutoDetectSeparators_get(HandleRef p0)=>S.G<bool>(p0,"AutoDetectSeparators");
internal static void DordeRo_Converters_PdfToDataConverterBase_AutoDetectSeparators_set(HandleRef p0,bool p1)=>S.Set(p0,"AutoDetectSeparators",p1);
internal static int DordeRo_Converters_PdfToDataConverterBase_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToDataConverterBase_CalcMemorySizeSwigExplicitPdfToDataConverterBase(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToDataConverterBase_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToDataConverterBase_CloseSwigExplicitPdfToDataConverterBase(HandleRef p0){}
internal static void DordeRo_Converters_PdfToDataConverterBase_Convert(HandleRef p0){}
internal static void DordeRo_Converters_PdfToDataConverterBase_ConvertSwigExplicitPdfToDataConverterBase(HandleRef p0){}
internal static int DordeRo_Converters_PdfToDataConverterBase_ConvertTo(HandleRef p0,string p1,bool p2)=>default(int);
internal static int DordeRo_Converters_PdfToDataConverterBase_ConvertToSwigExplicitPdfToDataConverterBase(HandleRef p0,string p1,bool p2)=>default(int);
internal static int DordeRo_Converters_PdfToDataConverterBase_DecimalSeparator_get(HandleRef p0)=>S.G<int>(p0,"DecimalSeparator");
internal static void DordeRo_Converters_PdfToDataConverterBase_DecimalSeparator_set(HandleRef p0,int p1)=>S.Set(p0,"DecimalSeparator",p1);
internal static int DordeRo_Converters_PdfToDataConverterBase_DelimiterOption_get(HandleRef p0)=>S.G<int>(p0,"DelimiterOption");
internal static void DordeRo_Converters_PdfToDataConverterBase_DelimiterOption_set(HandleRef p0,int p1)=>S.Set(p0,"DelimiterOption",p1);
internal static void DordeRo_Converters_PdfToDataConverterBase_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_0 p1,global::DordeRo.Converters.PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_1 p2,global::DordeRo.Converters.PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_2 p3,global::DordeRo.Converters.PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_3 p4,global::DordeRo.Converters.PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_4 p5,global::DordeRo.Converters.PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_5 p6,global::DordeRo.Converters.PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_6 p7,global::DordeRo.Converters.PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_7 p8,global::DordeRo.Converters.PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_8 p9,global::DordeRo.Converters.PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_9 p10,global::DordeRo.Converters.PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToDataConverterBase_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToDataConverterBase_DoConversionSwigExplicitPdfToDataConverterBase(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToDataConverterBase_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToDataConverterBase");
internal static int DordeRo_Converters_PdfToDataConverterBase_ExportFormat_get(HandleRef p0)=>S.G<int>(p0,"ExportFormat");
internal static void DordeRo_Converters_PdfToDataConverterBase_ExportFormat_set(HandleRef p0,int p1)=>S.Set(p0,"ExportFormat",p1);
internal static int DordeRo_Converters_PdfToDataConverterBase_GetEncoding(HandleRef p0)=>S.G<int>(p0,"Encoding");
internal static string DordeRo_Converters_PdfToDataConverterBase_GetOutputFileExtension(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToDataConverterBase_GetOutputFileExtensionSwigExplicitPdfToDataConverterBase(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToDataConverterBase_GetSourceFileExtension(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static string DordeRo_Converters_PdfToDataConverterBase_GetSourceFileExtensionSwigExplicitPdfToDataConverterBase(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static int DordeRo_Converters_PdfToDataConverterBase_LineTerminator_get(HandleRef p0)=>S.G<int>(p0,"LineTerminator");
internal static void DordeRo_Converters_PdfToDataConverterBase_LineTerminator_set(HandleRef p0,int p1)=>S.Set(p0,"LineTerminator",p1);
internal static int DordeRo_Converters_PdfToDataConverterBase_OutputType_get(HandleRef p0)=>S.G<int>(p0,"OutputType");
internal static void DordeRo_Converters_PdfToDataConverterBase_OutputType_set(HandleRef p0,int p1)=>S.Set(p0,"OutputType",p1);
internal static void DordeRo_Converters_PdfToDataConverterBase_SetEncoding(HandleRef p0,int p1)=>S.Set(p0,"Encoding",p1);
internal static int DordeRo_Converters_PdfToDataConverterBase_SingleTable_get(HandleRef p0)=>S.G<int>(p0,"SingleTable");
internal static void DordeRo_Converters_PdfToDataConverterBase_SingleTable_set(HandleRef p0,int p1)=>S.Set(p0,"SingleTable",p1);
internal static IntPtr DordeRo_Converters_PdfToDataConverterBase_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static int DordeRo_Converters_PdfToDataConverterBase_ThousandsSeparator_get(HandleRef p0)=>S.G<int>(p0,"ThousandsSeparator");
internal static void DordeRo_Converters_PdfToDataConverterBase_ThousandsSeparator_set(HandleRef p0,int p1)=>S.Set(p0,"ThousandsSeparator",p1);
internal static bool DordeRo_Converters_PdfToExcelConverter_AutoDetectSeparators_get(HandleRef p0)=>S.G<bool>(p0,"AutoDetectSeparators");
internal static void DordeRo_Converters_PdfToExcelConverter_AutoDetectSeparators_set(HandleRef p0,bool p1)=>S.Set(p0,"AutoDetectSeparators",p1);
internal static int DordeRo_Converters_PdfToExcelConverter_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToExcelConverter_CalcMemorySizeSwigExplicitPdfToExcelConverter(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToExcelConverter_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToExcelConverter_CloseSwigExplicitPdfToExcelConverter(HandleRef p0){}
internal static int DordeRo_Converters_PdfToExcelConverter_DecimalSeparator_get(HandleRef p0)=>S.G<int>(p0,"DecimalSeparator");
internal static void DordeRo_Converters_PdfToExcelConverter_DecimalSeparator_set(HandleRef p0,int p1)=>S.Set(p0,"DecimalSeparator",p1);
internal static bool DordeRo_Converters_PdfToExcelConverter_DetectTiledPages_get(HandleRef p0)=>S.G<bool>(p0,"DetectTiledPages");
internal static void DordeRo_Converters_PdfToExcelConverter_DetectTiledPages_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectTiledPages",p1);
internal static void DordeRo_Converters_PdfToExcelConverter_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToExcelConverter.SwigDelegatePdfToExcelConverter_0 p1,global::DordeRo.Converters.PdfToExcelConverter.SwigDelegatePdfToExcelConverter_1 p2,global::DordeRo.Converters.PdfToExcelConverter.SwigDelegatePdfToExcelConverter_2 p3,global::DordeRo.Converters.PdfToExcelConverter.SwigDelegatePdfToExcelConverter_3 p4,global::DordeRo.Converters.PdfToExcelConverter.SwigDelegatePdfToExcelConverter_4 p5,global::DordeRo.Converters.PdfToExcelConverter.SwigDelegatePdfToExcelConverter_5 p6,global::DordeRo.Converters.PdfToExcelConverter.SwigDelegatePdfToExcelConverter_6 p7,global::DordeRo.Converters.PdfToExcelConverter.SwigDelegatePdfToExcelConverter_7 p8,global::DordeRo.Converters.PdfToExcelConverter.SwigDelegatePdfToExcelConverter_8 p9,global::DordeRo.Converters.PdfToExcelConverter.SwigDelegatePdfToExcelConverter_9 p10,global::DordeRo.Converters.PdfToExcelConverter.SwigDelegatePdfToExcelConverter_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToExcelConverter_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToExcelConverter_DoConversionSwigExplicitPdfToExcelConverter(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToExcelConverter_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToExcelConverter");
internal static int DordeRo_Converters_PdfToExcelConverter_FootnotesMode_get(HandleRef p0)=>S.G<int>(p0,"FootnotesMode");
internal static void DordeRo_Converters_PdfToExcelConverter_FootnotesMode_set(HandleRef p0,int p1)=>S.Set(p0,"FootnotesMode",p1);
internal static int DordeRo_Converters_PdfToExcelConverter_HeaderAndFooterMode_get(HandleRef p0)=>S.G<int>(p0,"HeaderAndFooterMode");
internal static void DordeRo_Converters_PdfToExcelConverter_HeaderAndFooterMode_set(HandleRef p0,int p1)=>S.Set(p0,"HeaderAndFooterMode",p1);
internal static bool DordeRo_Converters_PdfToExcelConverter_KeepNonTableContent_get(HandleRef p0)=>S.G<bool>(p0,"KeepNonTableContent");
internal static void DordeRo_Converters_PdfToExcelConverter_KeepNonTableContent_set(HandleRef p0,bool p1)=>S.Set(p0,"KeepNonTableContent",p1);
internal static int DordeRo_Converters_PdfToExcelConverter_MarkupAnnotConversionType_get(HandleRef p0)=>S.G<int>(p0,"MarkupAnnotConversionType");
internal static void DordeRo_Converters_PdfToExcelConverter_MarkupAnnotConversionType_set(HandleRef p0,int p1)=>S.Set(p0,"MarkupAnnotConversionType",p1);
internal static int DordeRo_Converters_PdfToExcelConverter_OutputType_get(HandleRef p0)=>S.G<int>(p0,"OutputType");
internal static void DordeRo_Converters_PdfToExcelConverter_OutputType_set(HandleRef p0,int p1)=>S.Set(p0,"OutputType",p1);
internal static bool DordeRo_Converters_PdfToExcelConverter_PreserveColumnsInNonTableContent_get(HandleRef p0)=>S.G<bool>(p0,"PreserveColumnsInNonTableContent");
internal static void DordeRo_Converters_PdfToExcelConverter_PreserveColumnsInNonTableContent_set(HandleRef p0,bool p1)=>S.Set(p0,"PreserveColumnsInNonTableContent",p1);
internal static int DordeRo_Converters_PdfToExcelConverter_SingleTable_get(HandleRef p0)=>S.G<int>(p0,"SingleTable");
internal static void DordeRo_Converters_PdfToExcelConverter_SingleTable_set(HandleRef p0,int p1)=>S.Set(p0,"SingleTable",p1);
internal static IntPtr DordeRo_Converters_PdfToExcelConverter_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static bool DordeRo_Converters_PdfToExcelConverter_TablesFromContent_get(HandleRef p0)=>S.G<bool>(p0,"TablesFromContent");
internal static void DordeRo_Converters_PdfToExcelConverter_TablesFromContent_set(HandleRef p0,bool p1)=>S.Set(p0,"TablesFromContent",p1);
internal static bool DordeRo_Converters_PdfToExcelConverter_TextAnnotationsAsContent_get(HandleRef p0)=>S.G<bool>(p0,"TextAnnotationsAsContent");
internal static void DordeRo_Converters_PdfToExcelConverter_TextAnnotationsAsContent_set(HandleRef p0,bool p1)=>S.Set(p0,"TextAnnotationsAsContent",p1);
internal static int DordeRo_Converters_PdfToExcelConverter_ThousandsSeparator_get(HandleRef p0)=>S.G<int>(p0,"ThousandsSeparator");
internal static void DordeRo_Converters_PdfToExcelConverter_ThousandsSeparator_set(HandleRef p0,int p1)=>S.Set(p0,"ThousandsSeparator",p1);
internal static void DordeRo_Converters_PdfToExcelConverterBase_AddSourceFile__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToExcelConverterBase_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1){}
internal static void DordeRo_Converters_PdfToExcelConverterBase_AddSourceFileSwigExplicitPdfToExcelConverterBase__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToExcelConverterBase_AddSourceFileSwigExplicitPdfToExcelConverterBase__SWIG_1(HandleRef p0,HandleRef p1){}
internal static bool DordeRo_Converters_PdfToExcelConverterBase_AutoDetectSeparators_get(HandleRef p0)=>S.G<bool>(p0,"AutoDetectSeparators");
internal static void DordeRo_Converters_PdfToExcelConverterBase_AutoDetectSeparators_set(HandleRef p0,bool p1)=>S.Set(p0,"AutoDetectSeparators",p1);
internal static int DordeRo_Converters_PdfToExcelConverterBase_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToExcelConverterBase_CalcMemorySizeSwigExplicitPdfToExcelConverterBase(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToExcelConverterBase_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToExcelConverterBase_CloseSwigExplicitPdfToExcelConverterBase(HandleRef p0){}
internal static void DordeRo_Converters_PdfToExcelConverterBase_Convert__SWIG_0(HandleRef p0){}
internal static int DordeRo_Converters_PdfToExcelConverterBase_Convert__SWIG_1(string p0,string p1)=>default(int);
internal static int DordeRo_Converters_PdfToExcelConverterBase_Convert__SWIG_2(string p0,string p1,bool p2)=>default(int);
internal static void DordeRo_Converters_PdfToExcelConverterBase_ConvertSwigExplicitPdfToExcelConverterBase__SWIG_0(HandleRef p0){}
internal static int DordeRo_Converters_PdfToExcelConverterBase_ConvertTo(HandleRef p0,string p1,bool p2)=>default(int);
internal static int DordeRo_Converters_PdfToExcelConverterBase_ConvertToSwigExplicitPdfToExcelConverterBase(HandleRef p0,string p1,bool p2)=>default(int);
internal static int DordeRo_Converters_PdfToExcelConverterBase_DecimalSeparator_get(HandleRef p0)=>S.G<int>(p0,"DecimalSeparator");
internal static void DordeRo_Converters_PdfToExcelConverterBase_DecimalSeparator_set(HandleRef p0,int p1)=>S.Set(p0,"DecimalSeparator",p1);
internal static void DordeRo_Converters_PdfToExcelConverterBase_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToExcelConverterBase.SwigDelegatePdfToExcelConverterBase_0 p1,global::DordeRo.Converters.PdfToExcelConverterBase.SwigDelegatePdfToExcelConverterBase_1 p2,global::DordeRo.Converters.PdfToExcelConverterBase.SwigDelegatePdfToExcelConverterBase_2 p3,global::DordeRo.Converters.PdfToExcelConverterBase.SwigDelegatePdfToExcelConverterBase_3 p4,global::DordeRo.Converters.PdfToExcelConverterBase.SwigDelegatePdfToExcelConverterBase_4 p5,global::DordeRo.Converters.PdfToExcelConverterBase.SwigDelegatePdfToExcelConverterBase_5 p6,global::DordeRo.Converters.PdfToExcelConverterBase.SwigDelegatePdfToExcelConverterBase_6 p7,global::DordeRo.Converters.PdfToExcelConverterBase.SwigDelegatePdfToExcelConverterBase_7 p8,global::DordeRo.Converters.PdfToExcelConverterBase.SwigDelegatePdfToExcelConverterBase_8 p9,global::DordeRo.Converters.PdfToExcelConverterBase.SwigDelegatePdfToExcelConverterBase_9 p10,global::DordeRo.Converters.PdfToExcelConverterBase.SwigDelegatePdfToExcelConverterBase_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToExcelConverterBase_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToExcelConverterBase_DoConversionSwigExplicitPdfToExcelConverterBase(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToExcelConverterBase_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToExcelConverterBase");
internal static string DordeRo_Converters_PdfToExcelConverterBase_GetOutputFileExtension(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToExcelConverterBase_GetOutputFileExtensionSwigExplicitPdfToExcelConverterBase(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToExcelConverterBase_GetSourceFileExtension(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static string DordeRo_Converters_PdfToExcelConverterBase_GetSourceFileExtensionSwigExplicitPdfToExcelConverterBase(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static int DordeRo_Converters_PdfToExcelConverterBase_MarkupAnnotConversionType_get(HandleRef p0)=>S.G<int>(p0,"MarkupAnnotConversionType");
internal static void DordeRo_Converters_PdfToExcelConverterBase_MarkupAnnotConversionType_set(HandleRef p0,int p1)=>S.Set(p0,"MarkupAnnotConversionType",p1);
internal static int DordeRo_Converters_PdfToExcelConverterBase_OutputType_get(HandleRef p0)=>S.G<int>(p0,"OutputType");
internal static void DordeRo_Converters_PdfToExcelConverterBase_OutputType_set(HandleRef p0,int p1)=>S.Set(p0,"OutputType",p1);
internal static int DordeRo_Converters_PdfToExcelConverterBase_SingleTable_get(HandleRef p0)=>S.G<int>(p0,"SingleTable");
internal static void DordeRo_Converters_PdfToExcelConverterBase_SingleTable_set(HandleRef p0,int p1)=>S.Set(p0,"SingleTable",p1);
internal static IntPtr DordeRo_Converters_PdfToExcelConverterBase_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static bool DordeRo_Converters_PdfToExcelConverterBase_TablesFromContent_get(HandleRef p0)=>S.G<bool>(p0,"TablesFromContent");
internal static void DordeRo_Converters_PdfToExcelConverterBase_TablesFromContent_set(HandleRef p0,bool p1)=>S.Set(p0,"TablesFromContent",p1);
internal static bool DordeRo_Converters_PdfToExcelConverterBase_TextAnnotationsAsContent_get(HandleRef p0)=>S.G<bool>(p0,"TextAnnotationsAsContent");
internal static void DordeRo_Converters_PdfToExcelConverterBase_TextAnnotationsAsContent_set(HandleRef p0,bool p1)=>S.Set(p0,"TextAnnotationsAsContent",p1);
internal static int DordeRo_Converters_PdfToExcelConverterBase_ThousandsSeparator_get(HandleRef p0)=>S.G<int>(p0,"ThousandsSeparator");
internal static void DordeRo_Converters_PdfToExcelConverterBase_ThousandsSeparator_set(HandleRef p0,int p1)=>S.Set(p0,"ThousandsSeparator",p1);
internal static int DordeRo_Converters_PdfToHtmlConverter_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToHtmlConverter_CalcMemorySizeSwigExplicitPdfToHtmlConverter(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToHtmlConverter_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToHtmlConverter_CloseSwigExplicitPdfToHtmlConverter(HandleRef p0){}
internal static bool DordeRo_Converters_PdfToHtmlConverter_DetectLanguage_get(HandleRef p0)=>S.G<bool>(p0,"DetectLanguage");
internal static void DordeRo_Converters_PdfToHtmlConverter_DetectLanguage_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectLanguage",p1);
internal static bool DordeRo_Converters_PdfToHtmlConverter_DetectLists_get(HandleRef p0)=>S.G<bool>(p0,"DetectLists");
internal static void DordeRo_Converters_PdfToHtmlConverter_DetectLists_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectLists",p1);
internal static bool DordeRo_Converters_PdfToHtmlConverter_DetectTiledPages_get(HandleRef p0)=>S.G<bool>(p0,"DetectTiledPages");
internal static void DordeRo_Converters_PdfToHtmlConverter_DetectTiledPages_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectTiledPages",p1);
internal static void DordeRo_Converters_PdfToHtmlConverter_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToHtmlConverter.SwigDelegatePdfToHtmlConverter_0 p1,global::DordeRo.Converters.PdfToHtmlConverter.SwigDelegatePdfToHtmlConverter_1 p2,global::DordeRo.Converters.PdfToHtmlConverter.SwigDelegatePdfToHtmlConverter_2 p3,global::DordeRo.Converters.PdfToHtmlConverter.SwigDelegatePdfToHtmlConverter_3 p4,global::DordeRo.Converters.PdfToHtmlConverter.SwigDelegatePdfToHtmlConverter_4 p5,global::DordeRo.Converters.PdfToHtmlConverter.SwigDelegatePdfToHtmlConverter_5 p6,global::DordeRo.Converters.PdfToHtmlConverter.SwigDelegatePdfToHtmlConverter_6 p7,global::DordeRo.Converters.PdfToHtmlConverter.SwigDelegatePdfToHtmlConverter_7 p8,global::DordeRo.Converters.PdfToHtmlConverter.SwigDelegatePdfToHtmlConverter_8 p9,global::DordeRo.Converters.PdfToHtmlConverter.SwigDelegatePdfToHtmlConverter_9 p10,global::DordeRo.Converters.PdfToHtmlConverter.SwigDelegatePdfToHtmlConverter_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToHtmlConverter_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToHtmlConverter_DoConversionSwigExplicitPdfToHtmlConverter(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToHtmlConverter_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToHtmlConverter");
internal static bool DordeRo_Converters_PdfToHtmlConverter_ExactMode_get(HandleRef p0)=>S.G<bool>(p0,"ExactMode");
internal static void DordeRo_Converters_PdfToHtmlConverter_ExactMode_set(HandleRef p0,bool p1)=>S.Set(p0,"ExactMode",p1);
internal static int DordeRo_Converters_PdfToHtmlConverter_HeaderAndFooterMode_get(HandleRef p0)=>S.G<int>(p0,"HeaderAndFooterMode");
internal static void DordeRo_Converters_PdfToHtmlConverter_HeaderAndFooterMode_set(HandleRef p0,int p1)=>S.Set(p0,"HeaderAndFooterMode",p1);
internal static int DordeRo_Converters_PdfToHtmlConverter_HtmlNavigation_get(HandleRef p0)=>S.G<int>(p0,"HtmlNavigation");
internal static void DordeRo_Converters_PdfToHtmlConverter_HtmlNavigation_set(HandleRef p0,int p1)=>S.Set(p0,"HtmlNavigation",p1);
internal static int DordeRo_Converters_PdfToHtmlConverter_HtmlSplittingUsing_get(HandleRef p0)=>S.G<int>(p0,"HtmlSplittingUsing");
internal static void DordeRo_Converters_PdfToHtmlConverter_HtmlSplittingUsing_set(HandleRef p0,int p1)=>S.Set(p0,"HtmlSplittingUsing",p1);
internal static int DordeRo_Converters_PdfToHtmlConverter_Images_get(HandleRef p0)=>S.G<int>(p0,"Images");
internal static void DordeRo_Converters_PdfToHtmlConverter_Images_set(HandleRef p0,int p1)=>S.Set(p0,"Images",p1);
internal static int DordeRo_Converters_PdfToHtmlConverter_ImageType_get(HandleRef p0)=>S.G<int>(p0,"ImageType");
internal static void DordeRo_Converters_PdfToHtmlConverter_ImageType_set(HandleRef p0,int p1)=>S.Set(p0,"ImageType",p1);
internal static bool DordeRo_Converters_PdfToHtmlConverter_KeepLineBreaks_get(HandleRef p0)=>S.G<bool>(p0,"KeepLineBreaks");
internal static void DordeRo_Converters_PdfToHtmlConverter_KeepLineBreaks_set(HandleRef p0,bool p1)=>S.Set(p0,"KeepLineBreaks",p1);
internal static void DordeRo_Converters_PdfToHtmlConverter_OverrideOutputFileName(HandleRef p0,string p1)=>S.Set(p0,"OverrideOutputFileName",p1);
internal static void DordeRo_Converters_PdfToHtmlConverter_RebaseHtml(string p0,string p1,string p2)=>DordeRo.NativeStandIn.Conv.Rebase(p0,p1,p2);
internal static IntPtr DordeRo_Converters_PdfToHtmlConverter_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static int DordeRo_Converters_PdfToHtmlConverter_WidthLimit_get(HandleRef p0)=>S.G<int>(p0,"WidthLimit");
internal static void DordeRo_Converters_PdfToHtmlConverter_WidthLimit_set(HandleRef p0,int p1)=>S.Set(p0,"WidthLimit",p1);
internal static void DordeRo_Converters_PdfToHtmlConverterBase_AddSourceFile__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToHtmlConverterBase_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1){}
internal static void DordeRo_Converters_PdfToHtmlConverterBase_AddSourceFileSwigExplicitPdfToHtmlConverterBase__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToHtmlConverterBase_AddSourceFileSwigExplicitPdfToHtmlConverterBase__SWIG_1(HandleRef p0,HandleRef p1){}
internal static int DordeRo_Converters_PdfToHtmlConverterBase_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToHtmlConverterBase_CalcMemorySizeSwigExplicitPdfToHtmlConverterBase(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToHtmlConverterBase_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToHtmlConverterBase_CloseSwigExplicitPdfToHtmlConverterBase(HandleRef p0){}
internal static void DordeRo_Converters_PdfToHtmlConverterBase_Convert__SWIG_0(HandleRef p0){}
internal static int DordeRo_Converters_PdfToHtmlConverterBase_Convert__SWIG_1(string p0,string p1)=>default(int);
internal static int DordeRo_Converters_PdfToHtmlConverterBase_Convert__SWIG_2(string p0,string p1,bool p2)=>default(int);
internal static void DordeRo_Converters_PdfToHtmlConverterBase_ConvertSwigExplicitPdfToHtmlConverterBase__SWIG_0(HandleRef p0){}
internal static int DordeRo_Converters_PdfToHtmlConverterBase_ConvertTo(HandleRef p0,string p1,bool p2)=>default(int);
internal static int DordeRo_Converters_PdfToHtmlConverterBase_ConvertToSwigExplicitPdfToHtmlConverterBase(HandleRef p0,string p1,bool p2)=>default(int);
internal static bool DordeRo_Converters_PdfToHtmlConverterBase_DetectLanguage_get(HandleRef p0)=>S.G<bool>(p0,"DetectLanguage");
internal static void DordeRo_Converters_PdfToHtmlConverterBase_DetectLanguage_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectLanguage",p1);
internal static bool DordeRo_Converters_PdfToHtmlConverterBase_DetectLists_get(HandleRef p0)=>S.G<bool>(p0,"DetectLists");
internal static void DordeRo_Converters_PdfToHtmlConverterBase_DetectLists_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectLists",p1);
internal static void DordeRo_Converters_PdfToHtmlConverterBase_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToHtmlConverterBase.SwigDelegatePdfToHtmlConverterBase_0 p1,global::DordeRo.Converters.PdfToHtmlConverterBase.SwigDelegatePdfToHtmlConverterBase_1 p2,global::DordeRo.Converters.PdfToHtmlConverterBase.SwigDelegatePdfToHtmlConverterBase_2 p3,global::DordeRo.Converters.PdfToHtmlConverterBase.SwigDelegatePdfToHtmlConverterBase_3 p4,global::DordeRo.Converters.PdfToHtmlConverterBase.SwigDelegatePdfToHtmlConverterBase_4 p5,global::DordeRo.Converters.PdfToHtmlConverterBase.SwigDelegatePdfToHtmlConverterBase_5 p6,global::DordeRo.Converters.PdfToHtmlConverterBase.SwigDelegatePdfToHtmlConverterBase_6 p7,global::DordeRo.Converters.PdfToHtmlConverterBase.SwigDelegatePdfToHtmlConverterBase_7 p8,global::DordeRo.Converters.PdfToHtmlConverterBase.SwigDelegatePdfToHtmlConverterBase_8 p9,global::DordeRo.Converters.PdfToHtmlConverterBase.SwigDelegatePdfToHtmlConverterBase_9 p10,global::DordeRo.Converters.PdfToHtmlConverterBase.SwigDelegatePdfToHtmlConverterBase_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToHtmlConverterBase_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToHtmlConverterBase_DoConversionSwigExplicitPdfToHtmlConverterBase(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToHtmlConverterBase_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToHtmlConverterBase");
internal static string DordeRo_Converters_PdfToHtmlConverterBase_GetOutputFileExtension(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToHtmlConverterBase_GetOutputFileExtensionSwigExplicitPdfToHtmlConverterBase(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToHtmlConverterBase_GetSourceFileExtension(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static string DordeRo_Converters_PdfToHtmlConverterBase_GetSourceFileExtensionSwigExplicitPdfToHtmlConverterBase(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static int DordeRo_Converters_PdfToHtmlConverterBase_HtmlNavigation_get(HandleRef p0)=>S.G<int>(p0,"HtmlNavigation");
internal static void DordeRo_Converters_PdfToHtmlConverterBase_HtmlNavigation_set(HandleRef p0,int p1)=>S.Set(p0,"HtmlNavigation",p1);
internal static int DordeRo_Converters_PdfToHtmlConverterBase_HtmlSplittingUsing_get(HandleRef p0)=>S.G<int>(p0,"HtmlSplittingUsing");
internal static void DordeRo_Converters_PdfToHtmlConverterBase_HtmlSplittingUsing_set(HandleRef p0,int p1)=>S.Set(p0,"HtmlSplittingUsing",p1);
internal static int DordeRo_Converters_PdfToHtmlConverterBase_Images_get(HandleRef p0)=>S.G<int>(p0,"Images");
internal static void DordeRo_Converters_PdfToHtmlConverterBase_Images_set(HandleRef p0,int p1)=>S.Set(p0,"Images",p1);
internal static int DordeRo_Converters_PdfToHtmlConverterBase_ImageType_get(HandleRef p0)=>S.G<int>(p0,"ImageType");
internal static void DordeRo_Converters_PdfToHtmlConverterBase_ImageType_set(HandleRef p0,int p1)=>S.Set(p0,"ImageType",p1);
internal static void DordeRo_Converters_PdfToHtmlConverterBase_RebaseHtml(string p0,string p1,string p2){}
internal static IntPtr DordeRo_Converters_PdfToHtmlConverterBase_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static int DordeRo_Converters_PdfToHtmlConverterBase_WidthLimit_get(HandleRef p0)=>S.G<int>(p0,"WidthLimit");
internal static void DordeRo_Converters_PdfToHtmlConverterBase_WidthLimit_set(HandleRef p0,int p1)=>S.Set(p0,"WidthLimit",p1);
internal static int DordeRo_Converters_PdfToImageConverter_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToImageConverter_CalcMemorySizeSwigExplicitPdfToImageConverter(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToImageConverter_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToImageConverter_CloseSwigExplicitPdfToImageConverter(HandleRef p0){}
internal static int DordeRo_Converters_PdfToImageConverter_ConversionType_get(HandleRef p0)=>S.G<int>(p0,"ConversionType");
internal static void DordeRo_Converters_PdfToImageConverter_ConversionType_set(HandleRef p0,int p1)=>S.Set(p0,"ConversionType",p1);
internal static void DordeRo_Converters_PdfToImageConverter_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToImageConverter.SwigDelegatePdfToImageConverter_0 p1,global::DordeRo.Converters.PdfToImageConverter.SwigDelegatePdfToImageConverter_1 p2,global::DordeRo.Converters.PdfToImageConverter.SwigDelegatePdfToImageConverter_2 p3,global::DordeRo.Converters.PdfToImageConverter.SwigDelegatePdfToImageConverter_3 p4,global::DordeRo.Converters.PdfToImageConverter.SwigDelegatePdfToImageConverter_4 p5,global::DordeRo.Converters.PdfToImageConverter.SwigDelegatePdfToImageConverter_5 p6,global::DordeRo.Converters.PdfToImageConverter.SwigDelegatePdfToImageConverter_6 p7,global::DordeRo.Converters.PdfToImageConverter.SwigDelegatePdfToImageConverter_7 p8,global::DordeRo.Converters.PdfToImageConverter.SwigDelegatePdfToImageConverter_8 p9,global::DordeRo.Converters.PdfToImageConverter.SwigDelegatePdfToImageConverter_9 p10,global::DordeRo.Converters.PdfToImageConverter.SwigDelegatePdfToImageConverter_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToImageConverter_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToImageConverter_DoConversionSwigExplicitPdfToImageConverter(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static int DordeRo_Converters_PdfToImageConverter_DrawingCore_get(HandleRef p0)=>S.G<int>(p0,"DrawingCore");
internal static void DordeRo_Converters_PdfToImageConverter_DrawingCore_set(HandleRef p0,int p1)=>S.Set(p0,"DrawingCore",p1);
internal static IntPtr DordeRo_Converters_PdfToImageConverter_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToImageConverter");
internal static int DordeRo_Converters_PdfToImageConverter_OutputType_get(HandleRef p0)=>S.G<int>(p0,"OutputType");
internal static void DordeRo_Converters_PdfToImageConverter_OutputType_set(HandleRef p0,int p1)=>S.Set(p0,"OutputType",p1);
internal static int DordeRo_Converters_PdfToImageConverter_PageDPI_get(HandleRef p0)=>S.G<int>(p0,"PageDPI");
internal static void DordeRo_Converters_PdfToImageConverter_PageDPI_set(HandleRef p0,int p1)=>S.Set(p0,"PageDPI",p1);
internal static IntPtr DordeRo_Converters_PdfToImageConverter_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static void DordeRo_Converters_PdfToImageConverterBase_AddSourceFile__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToImageConverterBase_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1){}
internal static void DordeRo_Converters_PdfToImageConverterBase_AddSourceFileSwigExplicitPdfToImageConverterBase__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToImageConverterBase_AddSourceFileSwigExplicitPdfToImageConverterBase__SWIG_1(HandleRef p0,HandleRef p1){}
internal static int DordeRo_Converters_PdfToImageConverterBase_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToImageConverterBase_CalcMemorySizeSwigExplicitPdfToImageConverterBase(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToImageConverterBase_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToImageConverterBase_CloseSwigExplicitPdfToImageConverterBase(HandleRef p0){}
internal static int DordeRo_Converters_PdfToImageConverterBase_ConversionType_get(HandleRef p0)=>S.G<int>(p0,"ConversionType");
internal static void DordeRo_Converters_PdfToImageConverterBase_ConversionType_set(HandleRef p0,int p1)=>S.Set(p0,"ConversionType",p1);
internal static void DordeRo_Converters_PdfToImageConverterBase_Convert(HandleRef p0){}
internal static void DordeRo_Converters_PdfToImageConverterBase_ConvertSwigExplicitPdfToImageConverterBase(HandleRef p0){}
internal static int DordeRo_Converters_PdfToImageConverterBase_ConvertTo(HandleRef p0,string p1,bool p2)=>default(int);
internal static int DordeRo_Converters_PdfToImageConverterBase_ConvertToSwigExplicitPdfToImageConverterBase(HandleRef p0,string p1,bool p2)=>default(int);
internal static void DordeRo_Converters_PdfToImageConverterBase_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToImageConverterBase.SwigDelegatePdfToImageConverterBase_0 p1,global::DordeRo.Converters.PdfToImageConverterBase.SwigDelegatePdfToImageConverterBase_1 p2,global::DordeRo.Converters.PdfToImageConverterBase.SwigDelegatePdfToImageConverterBase_2 p3,global::DordeRo.Converters.PdfToImageConverterBase.SwigDelegatePdfToImageConverterBase_3 p4,global::DordeRo.Converters.PdfToImageConverterBase.SwigDelegatePdfToImageConverterBase_4 p5,global::DordeRo.Converters.PdfToImageConverterBase.SwigDelegatePdfToImageConverterBase_5 p6,global::DordeRo.Converters.PdfToImageConverterBase.SwigDelegatePdfToImageConverterBase_6 p7,global::DordeRo.Converters.PdfToImageConverterBase.SwigDelegatePdfToImageConverterBase_7 p8,global::DordeRo.Converters.PdfToImageConverterBase.SwigDelegatePdfToImageConverterBase_8 p9,global::DordeRo.Converters.PdfToImageConverterBase.SwigDelegatePdfToImageConverterBase_9 p10,global::DordeRo.Converters.PdfToImageConverterBase.SwigDelegatePdfToImageConverterBase_10 p11,global::DordeRo.Converters.PdfToImageConverterBase.SwigDelegatePdfToImageConverterBase_11 p12)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11,p12);
internal static IntPtr DordeRo_Converters_PdfToImageConverterBase_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToImageConverterBase_DoConversionSwigExplicitPdfToImageConverterBase(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToImageConverterBase_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToImageConverterBase");
internal static string DordeRo_Converters_PdfToImageConverterBase_GetOutputFileExtension(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToImageConverterBase_GetOutputFileExtensionSwigExplicitPdfToImageConverterBase(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToImageConverterBase_GetSourceFileExtension(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static string DordeRo_Converters_PdfToImageConverterBase_GetSourceFileExtensionSwigExplicitPdfToImageConverterBase(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static int DordeRo_Converters_PdfToImageConverterBase_OutputType_get(HandleRef p0)=>S.G<int>(p0,"OutputType");
internal static void DordeRo_Converters_PdfToImageConverterBase_OutputType_set(HandleRef p0,int p1)=>S.Set(p0,"OutputType",p1);
internal static int DordeRo_Converters_PdfToImageConverterBase_PageDPI_get(HandleRef p0)=>S.G<int>(p0,"PageDPI");
internal static void DordeRo_Converters_PdfToImageConverterBase_PageDPI_set(HandleRef p0,int p1)=>S.Set(p0,"PageDPI",p1);
internal static bool DordeRo_Converters_PdfToImageConverterBase_SaveImage(HandleRef p0,HandleRef p1,string p2)=>default(bool);
internal static bool DordeRo_Converters_PdfToImageConverterBase_SaveImageSwigExplicitPdfToImageConverterBase(HandleRef p0,HandleRef p1,string p2)=>default(bool);
internal static IntPtr DordeRo_Converters_PdfToImageConverterBase_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static bool DordeRo_Converters_PdfToJsonConverter_AverageCharacterScaling_get(HandleRef p0)=>S.G<bool>(p0,"AverageCharacterScaling");
internal static void DordeRo_Converters_PdfToJsonConverter_AverageCharacterScaling_set(HandleRef p0,bool p1)=>S.Set(p0,"AverageCharacterScaling",p1);
internal static int DordeRo_Converters_PdfToJsonConverter_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToJsonConverter_CalcMemorySizeSwigExplicitPdfToJsonConverter(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToJsonConverter_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToJsonConverter_CloseSwigExplicitPdfToJsonConverter(HandleRef p0){}
internal static bool DordeRo_Converters_PdfToJsonConverter_DetectLanguage_get(HandleRef p0)=>S.G<bool>(p0,"DetectLanguage");
internal static void DordeRo_Converters_PdfToJsonConverter_DetectLanguage_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectLanguage",p1);
internal static bool DordeRo_Converters_PdfToJsonConverter_DetectLists_get(HandleRef p0)=>S.G<bool>(p0,"DetectLists");
internal static void DordeRo_Converters_PdfToJsonConverter_DetectLists_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectLists",p1);
internal static bool DordeRo_Converters_PdfToJsonConverter_DetectStyles_get(HandleRef p0)=>S.G<bool>(p0,"DetectStyles");
internal static void DordeRo_Converters_PdfToJsonConverter_DetectStyles_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectStyles",p1);
internal static bool DordeRo_Converters_PdfToJsonConverter_DetectTables_get(HandleRef p0)=>S.G<bool>(p0,"DetectTables");
internal static void DordeRo_Converters_PdfToJsonConverter_DetectTables_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectTables",p1);
internal static bool DordeRo_Converters_PdfToJsonConverter_DetectTaggedTables_get(HandleRef p0)=>S.G<bool>(p0,"DetectTaggedTables");
internal static void DordeRo_Converters_PdfToJsonConverter_DetectTaggedTables_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectTaggedTables",p1);
internal static bool DordeRo_Converters_PdfToJsonConverter_DetectTiledPages_get(HandleRef p0)=>S.G<bool>(p0,"DetectTiledPages");
internal static void DordeRo_Converters_PdfToJsonConverter_DetectTiledPages_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectTiledPages",p1);
internal static bool DordeRo_Converters_PdfToJsonConverter_DetectToc_get(HandleRef p0)=>S.G<bool>(p0,"DetectToc");
internal static void DordeRo_Converters_PdfToJsonConverter_DetectToc_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectToc",p1);
internal static void DordeRo_Converters_PdfToJsonConverter_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToJsonConverter.SwigDelegatePdfToJsonConverter_0 p1,global::DordeRo.Converters.PdfToJsonConverter.SwigDelegatePdfToJsonConverter_1 p2,global::DordeRo.Converters.PdfToJsonConverter.SwigDelegatePdfToJsonConverter_2 p3,global::DordeRo.Converters.PdfToJsonConverter.SwigDelegatePdfToJsonConverter_3 p4,global::DordeRo.Converters.PdfToJsonConverter.SwigDelegatePdfToJsonConverter_4 p5,global::DordeRo.Converters.PdfToJsonConverter.SwigDelegatePdfToJsonConverter_5 p6,global::DordeRo.Converters.PdfToJsonConverter.SwigDelegatePdfToJsonConverter_6 p7,global::DordeRo.Converters.PdfToJsonConverter.SwigDelegatePdfToJsonConverter_7 p8,global::DordeRo.Converters.PdfToJsonConverter.SwigDelegatePdfToJsonConverter_8 p9,global::DordeRo.Converters.PdfToJsonConverter.SwigDelegatePdfToJsonConverter_9 p10,global::DordeRo.Converters.PdfToJsonConverter.SwigDelegatePdfToJsonConverter_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToJsonConverter_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToJsonConverter_DoConversionSwigExplicitPdfToJsonConverter(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToJsonConverter_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToJsonConverter");
internal static int DordeRo_Converters_PdfToJsonConverter_FootnotesMode_get(HandleRef p0)=>S.G<int>(p0,"FootnotesMode");
internal static void DordeRo_Converters_PdfToJsonConverter_FootnotesMode_set(HandleRef p0,int p1)=>S.Set(p0,"FootnotesMode",p1);
internal static bool DordeRo_Converters_PdfToJsonConverter_GetWordInstalled(HandleRef p0)=>S.G<bool>(p0,"WordInstalled");
internal static int DordeRo_Converters_PdfToJsonConverter_HeaderAndFooterMode_get(HandleRef p0)=>S.G<int>(p0,"HeaderAndFooterMode");
internal static void DordeRo_Converters_PdfToJsonConverter_HeaderAndFooterMode_set(HandleRef p0,int p1)=>S.Set(p0,"HeaderAndFooterMode",p1);
internal static int DordeRo_Converters_PdfToJsonConverter_ImageAnchoringMode_get(HandleRef p0)=>S.G<int>(p0,"ImageAnchoringMode");
internal static void DordeRo_Converters_PdfToJsonConverter_ImageAnchoringMode_set(HandleRef p0,int p1)=>S.Set(p0,"ImageAnchoringMode",p1);
internal static bool DordeRo_Converters_PdfToJsonConverter_KeepCharacterSpacing_get(HandleRef p0)=>S.G<bool>(p0,"KeepCharacterSpacing");
internal static void DordeRo_Converters_PdfToJsonConverter_KeepCharacterSpacing_set(HandleRef p0,bool p1)=>S.Set(p0,"KeepCharacterSpacing",p1);
internal static int DordeRo_Converters_PdfToJsonConverter_MarkupAnnotConversionType_get(HandleRef p0)=>S.G<int>(p0,"MarkupAnnotConversionType");
internal static void DordeRo_Converters_PdfToJsonConverter_MarkupAnnotConversionType_set(HandleRef p0,int p1)=>S.Set(p0,"MarkupAnnotConversionType",p1);
internal static bool DordeRo_Converters_PdfToJsonConverter_MergeParagraphIndents_get(HandleRef p0)=>S.G<bool>(p0,"MergeParagraphIndents");
internal static void DordeRo_Converters_PdfToJsonConverter_MergeParagraphIndents_set(HandleRef p0,bool p1)=>S.Set(p0,"MergeParagraphIndents",p1);
internal static int DordeRo_Converters_PdfToJsonConverter_ReconstructionMode_get(HandleRef p0)=>S.G<int>(p0,"ReconstructionMode");
internal static void DordeRo_Converters_PdfToJsonConverter_ReconstructionMode_set(HandleRef p0,int p1)=>S.Set(p0,"ReconstructionMode",p1);
internal static bool DordeRo_Converters_PdfToJsonConverter_SupportRightToLeftWritingDirection_get(HandleRef p0)=>S.G<bool>(p0,"SupportRightToLeftWritingDirection");
internal static void DordeRo_Converters_PdfToJsonConverter_SupportRightToLeftWritingDirection_set(HandleRef p0,bool p1)=>S.Set(p0,"SupportRightToLeftWritingDirection",p1);
internal static IntPtr DordeRo_Converters_PdfToJsonConverter_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static int DordeRo_Converters_PdfToMarkdownConverter_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToMarkdownConverter_CalcMemorySizeSwigExplicitPdfToMarkdownConverter(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToMarkdownConverter_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToMarkdownConverter_CloseSwigExplicitPdfToMarkdownConverter(HandleRef p0){}
internal static void DordeRo_Converters_PdfToMarkdownConverter_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToMarkdownConverter.SwigDelegatePdfToMarkdownConverter_0 p1,global::DordeRo.Converters.PdfToMarkdownConverter.SwigDelegatePdfToMarkdownConverter_1 p2,global::DordeRo.Converters.PdfToMarkdownConverter.SwigDelegatePdfToMarkdownConverter_2 p3,global::DordeRo.Converters.PdfToMarkdownConverter.SwigDelegatePdfToMarkdownConverter_3 p4,global::DordeRo.Converters.PdfToMarkdownConverter.SwigDelegatePdfToMarkdownConverter_4 p5,global::DordeRo.Converters.PdfToMarkdownConverter.SwigDelegatePdfToMarkdownConverter_5 p6,global::DordeRo.Converters.PdfToMarkdownConverter.SwigDelegatePdfToMarkdownConverter_6 p7,global::DordeRo.Converters.PdfToMarkdownConverter.SwigDelegatePdfToMarkdownConverter_7 p8,global::DordeRo.Converters.PdfToMarkdownConverter.SwigDelegatePdfToMarkdownConverter_8 p9,global::DordeRo.Converters.PdfToMarkdownConverter.SwigDelegatePdfToMarkdownConverter_9 p10,global::DordeRo.Converters.PdfToMarkdownConverter.SwigDelegatePdfToMarkdownConverter_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToMarkdownConverter_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToMarkdownConverter_DoConversionSwigExplicitPdfToMarkdownConverter(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToMarkdownConverter_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToMarkdownConverter");
internal static int DordeRo_Converters_PdfToMarkdownConverter_Encoding_get(HandleRef p0)=>S.G<int>(p0,"Encoding");
internal static void DordeRo_Converters_PdfToMarkdownConverter_Encoding_set(HandleRef p0,int p1)=>S.Set(p0,"Encoding",p1);
internal static int DordeRo_Converters_PdfToMarkdownConverter_ImageExport_get(HandleRef p0)=>S.G<int>(p0,"ImageExport");
internal static void DordeRo_Converters_PdfToMarkdownConverter_ImageExport_set(HandleRef p0,int p1)=>S.Set(p0,"ImageExport",p1);
internal static int DordeRo_Converters_PdfToMarkdownConverter_ImageType_get(HandleRef p0)=>S.G<int>(p0,"ImageType");
internal static void DordeRo_Converters_PdfToMarkdownConverter_ImageType_set(HandleRef p0,int p1)=>S.Set(p0,"ImageType",p1);
internal static bool DordeRo_Converters_PdfToMarkdownConverter_InlineHtml_get(HandleRef p0)=>S.G<bool>(p0,"InlineHtml");
internal static void DordeRo_Converters_PdfToMarkdownConverter_InlineHtml_set(HandleRef p0,bool p1)=>S.Set(p0,"InlineHtml",p1);
internal static int DordeRo_Converters_PdfToMarkdownConverter_LineTerminator_get(HandleRef p0)=>S.G<int>(p0,"LineTerminator");
internal static void DordeRo_Converters_PdfToMarkdownConverter_LineTerminator_set(HandleRef p0,int p1)=>S.Set(p0,"LineTerminator",p1);
internal static IntPtr DordeRo_Converters_PdfToMarkdownConverter_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static bool DordeRo_Converters_PdfToOfficeDocumentConverter_AutoRotate_get(HandleRef p0)=>S.G<bool>(p0,"AutoRotate");
internal static void DordeRo_Converters_PdfToOfficeDocumentConverter_AutoRotate_set(HandleRef p0,bool p1)=>S.Set(p0,"AutoRotate",p1);
internal static IntPtr DordeRo_Converters_PdfToOfficeDocumentConverter_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToOfficeDocumentConverter");
internal static IntPtr DordeRo_Converters_PdfToOfficeDocumentConverter_GetSelectedAreas(HandleRef p0)=>S.G<IntPtr>(p0,"SelectedAreas","SelectedAreas");
internal static string DordeRo_Converters_PdfToOfficeDocumentConverter_GetTextRecoveryLanguage(HandleRef p0)=>S.G<string>(p0,"TextRecoveryLanguage");
internal static string DordeRo_Converters_PdfToOfficeDocumentConverter_GetUserProperties(HandleRef p0)=>S.G<string>(p0,"UserProperties");
internal static void DordeRo_Converters_PdfToOfficeDocumentConverter_SetSelectedAreas(HandleRef p0,HandleRef p1)=>S.Set(p0,"SelectedAreas",p1);
internal static void DordeRo_Converters_PdfToOfficeDocumentConverter_SetTextRecoveryLanguage(HandleRef p0,string p1)=>S.Set(p0,"TextRecoveryLanguage",p1);
internal static void DordeRo_Converters_PdfToOfficeDocumentConverter_SetUserProperties(HandleRef p0,string p1)=>S.Set(p0,"UserProperties",p1);
internal static IntPtr DordeRo_Converters_PdfToOfficeDocumentConverter_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static int DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryAutomaticGNse_get(HandleRef p0)=>S.G<int>(p0,"TextRecoveryAutomaticGNse");
internal static void DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryAutomaticGNse_set(HandleRef p0,int p1)=>S.Set(p0,"TextRecoveryAutomaticGNse",p1);
internal static int DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryEngine_get(HandleRef p0)=>S.G<int>(p0,"TextRecoveryEngine");
internal static void DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryEngine_set(HandleRef p0,int p1)=>S.Set(p0,"TextRecoveryEngine",p1);
internal static int DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryEngineNse_get(HandleRef p0)=>S.G<int>(p0,"TextRecoveryEngineNse");
internal static void DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryEngineNse_set(HandleRef p0,int p1)=>S.Set(p0,"TextRecoveryEngineNse",p1);
internal static int DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryNseType_get(HandleRef p0)=>S.G<int>(p0,"TextRecoveryNseType");
internal static void DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryNseType_set(HandleRef p0,int p1)=>S.Set(p0,"TextRecoveryNseType",p1);
internal static bool DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoverySuspects_get(HandleRef p0)=>S.G<bool>(p0,"TextRecoverySuspects");
internal static void DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoverySuspects_set(HandleRef p0,bool p1)=>S.Set(p0,"TextRecoverySuspects",p1);
internal static int DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryType_get(HandleRef p0)=>S.G<int>(p0,"TextRecoveryType");
internal static void DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryType_set(HandleRef p0,int p1)=>S.Set(p0,"TextRecoveryType",p1);
internal static int DordeRo_Converters_PdfToPdfAConverter_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToPdfAConverter_CalcMemorySizeSwigExplicitPdfToPdfAConverter(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToPdfAConverter_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToPdfAConverter_CloseSwigExplicitPdfToPdfAConverter(HandleRef p0){}
internal static void DordeRo_Converters_PdfToPdfAConverter_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToPdfAConverter.SwigDelegatePdfToPdfAConverter_0 p1,global::DordeRo.Converters.PdfToPdfAConverter.SwigDelegatePdfToPdfAConverter_1 p2,global::DordeRo.Converters.PdfToPdfAConverter.SwigDelegatePdfToPdfAConverter_2 p3,global::DordeRo.Converters.PdfToPdfAConverter.SwigDelegatePdfToPdfAConverter_3 p4,global::DordeRo.Converters.PdfToPdfAConverter.SwigDelegatePdfToPdfAConverter_4 p5,global::DordeRo.Converters.PdfToPdfAConverter.SwigDelegatePdfToPdfAConverter_5 p6,global::DordeRo.Converters.PdfToPdfAConverter.SwigDelegatePdfToPdfAConverter_6 p7,global::DordeRo.Converters.PdfToPdfAConverter.SwigDelegatePdfToPdfAConverter_7 p8,global::DordeRo.Converters.PdfToPdfAConverter.SwigDelegatePdfToPdfAConverter_8 p9,global::DordeRo.Converters.PdfToPdfAConverter.SwigDelegatePdfToPdfAConverter_9 p10,global::DordeRo.Converters.PdfToPdfAConverter.SwigDelegatePdfToPdfAConverter_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToPdfAConverter_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToPdfAConverter_DoConversionSwigExplicitPdfToPdfAConverter(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToPdfAConverter_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToPdfAConverter");
internal static string DordeRo_Converters_PdfToPdfAConverter_GetExportLogPath(HandleRef p0)=>S.G<string>(p0,"ExportLogPath");
internal static string DordeRo_Converters_PdfToPdfAConverter_GetLogPath(HandleRef p0)=>S.G<string>(p0,"LogPath");
internal static string DordeRo_Converters_PdfToPdfAConverter_GetOcrLanguage(HandleRef p0)=>S.G<string>(p0,"OcrLanguage");
internal static IntPtr DordeRo_Converters_PdfToPdfAConverter_GetReport(HandleRef p0)=>S.G<IntPtr>(p0,"Report","PdfAReport");
internal static string DordeRo_Converters_PdfToPdfAConverter_GetReportLanguage(HandleRef p0)=>S.G<string>(p0,"ReportLanguage");
internal static IntPtr DordeRo_Converters_PdfToPdfAConverter_GetTextWatermark(HandleRef p0)=>S.G<IntPtr>(p0,"TextWatermark","TextWatermark");
internal static int DordeRo_Converters_PdfToPdfAConverter_IntToValidatorMode(int p0)=>default(int);
internal static bool DordeRo_Converters_PdfToPdfAConverter_OcrAlways_get(HandleRef p0)=>S.G<bool>(p0,"OcrAlways");
internal static void DordeRo_Converters_PdfToPdfAConverter_OcrAlways_set(HandleRef p0,bool p1)=>S.Set(p0,"OcrAlways",p1);
internal static bool DordeRo_Converters_PdfToPdfAConverter_OcrAutoRotate_get(HandleRef p0)=>S.G<bool>(p0,"OcrAutoRotate");
internal static void DordeRo_Converters_PdfToPdfAConverter_OcrAutoRotate_set(HandleRef p0,bool p1)=>S.Set(p0,"OcrAutoRotate",p1);
internal static int DordeRo_Converters_PdfToPdfAConverter_OcrEngine_get(HandleRef p0)=>S.G<int>(p0,"OcrEngine");
internal static void DordeRo_Converters_PdfToPdfAConverter_OcrEngine_set(HandleRef p0,int p1)=>S.Set(p0,"OcrEngine",p1);
internal static int DordeRo_Converters_PdfToPdfAConverter_OcrImageCompression_get(HandleRef p0)=>S.G<int>(p0,"OcrImageCompression");
internal static void DordeRo_Converters_PdfToPdfAConverter_OcrImageCompression_set(HandleRef p0,int p1)=>S.Set(p0,"OcrImageCompression",p1);
internal static int DordeRo_Converters_PdfToPdfAConverter_OcrType_get(HandleRef p0)=>S.G<int>(p0,"OcrType");
internal static void DordeRo_Converters_PdfToPdfAConverter_OcrType_set(HandleRef p0,int p1)=>S.Set(p0,"OcrType",p1);
internal static void DordeRo_Converters_PdfToPdfAConverter_SetExportLogPath(HandleRef p0,string p1)=>S.Set(p0,"ExportLogPath",p1);
internal static void DordeRo_Converters_PdfToPdfAConverter_SetLogPath(HandleRef p0,string p1)=>S.Set(p0,"LogPath",p1);
internal static void DordeRo_Converters_PdfToPdfAConverter_SetOcrLanguage(HandleRef p0,string p1)=>S.Set(p0,"OcrLanguage",p1);
internal static void DordeRo_Converters_PdfToPdfAConverter_SetReportLanguage(HandleRef p0,string p1)=>S.Set(p0,"ReportLanguage",p1);
internal static void DordeRo_Converters_PdfToPdfAConverter_SetTextWatermark(HandleRef p0,HandleRef p1)=>S.Set(p0,"TextWatermark",p1);
internal static bool DordeRo_Converters_PdfToPdfAConverter_ShowWarnings_get(HandleRef p0)=>S.G<bool>(p0,"ShowWarnings");
internal static void DordeRo_Converters_PdfToPdfAConverter_ShowWarnings_set(HandleRef p0,bool p1)=>S.Set(p0,"ShowWarnings",p1);
internal static IntPtr DordeRo_Converters_PdfToPdfAConverter_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static int DordeRo_Converters_PdfToPdfAConverter_ValidationMode_get(HandleRef p0)=>S.G<int>(p0,"ValidationMode");
internal static void DordeRo_Converters_PdfToPdfAConverter_ValidationMode_set(HandleRef p0,int p1)=>S.Set(p0,"ValidationMode",p1);
internal static int DordeRo_Converters_PdfToPdfAConverter_ValidatorModeToInt(int p0)=>default(int);
internal static void DordeRo_Converters_PdfToPdfAConverterBase_AddSourceFile__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToPdfAConverterBase_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1){}
internal static void DordeRo_Converters_PdfToPdfAConverterBase_AddSourceFileSwigExplicitPdfToPdfAConverterBase__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToPdfAConverterBase_AddSourceFileSwigExplicitPdfToPdfAConverterBase__SWIG_1(HandleRef p0,HandleRef p1){}
internal static int DordeRo_Converters_PdfToPdfAConverterBase_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToPdfAConverterBase_CalcMemorySizeSwigExplicitPdfToPdfAConverterBase(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToPdfAConverterBase_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToPdfAConverterBase_CloseSwigExplicitPdfToPdfAConverterBase(HandleRef p0){}
internal static void DordeRo_Converters_PdfToPdfAConverterBase_Convert(HandleRef p0){}
internal static void DordeRo_Converters_PdfToPdfAConverterBase_ConvertSwigExplicitPdfToPdfAConverterBase(HandleRef p0){}
internal static int DordeRo_Converters_PdfToPdfAConverterBase_ConvertTo(HandleRef p0,string p1,bool p2)=>default(int);
internal static int DordeRo_Converters_PdfToPdfAConverterBase_ConvertToSwigExplicitPdfToPdfAConverterBase(HandleRef p0,string p1,bool p2)=>default(int);
internal static IntPtr DordeRo_Converters_PdfToPdfAConverterBase_CustomData_get(HandleRef p0)=>S.G<IntPtr>(p0,"CustomData");
internal static void DordeRo_Converters_PdfToPdfAConverterBase_CustomData_set(HandleRef p0,IntPtr p1)=>S.Set(p0,"CustomData",p1);
internal static void DordeRo_Converters_PdfToPdfAConverterBase_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_0 p1,global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_1 p2,global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_2 p3,global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_3 p4,global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_4 p5,global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_5 p6,global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_6 p7,global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_7 p8,global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_8 p9,global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_9 p10,global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToPdfAConverterBase_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToPdfAConverterBase_DoConversionSwigExplicitPdfToPdfAConverterBase(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToPdfAConverterBase_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToPdfAConverterBase");
internal static string DordeRo_Converters_PdfToPdfAConverterBase_GetExportLogPath(HandleRef p0)=>S.G<string>(p0,"ExportLogPath");
internal static string DordeRo_Converters_PdfToPdfAConverterBase_GetLogPath(HandleRef p0)=>S.G<string>(p0,"LogPath");
internal static string DordeRo_Converters_PdfToPdfAConverterBase_GetOcrLanguage(HandleRef p0)=>S.G<string>(p0,"OcrLanguage");
internal static string DordeRo_Converters_PdfToPdfAConverterBase_GetOutputFileExtension(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToPdfAConverterBase_GetOutputFileExtensionSwigExplicitPdfToPdfAConverterBase(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static IntPtr DordeRo_Converters_PdfToPdfAConverterBase_GetReport(HandleRef p0)=>S.G<IntPtr>(p0,"Report","PdfAReport");
internal static string DordeRo_Converters_PdfToPdfAConverterBase_GetReportLanguage(HandleRef p0)=>S.G<string>(p0,"ReportLanguage");
internal static string DordeRo_Converters_PdfToPdfAConverterBase_GetSourceFileExtension(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static string DordeRo_Converters_PdfToPdfAConverterBase_GetSourceFileExtensionSwigExplicitPdfToPdfAConverterBase(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static IntPtr DordeRo_Converters_PdfToPdfAConverterBase_GetTextWatermark(HandleRef p0)=>S.G<IntPtr>(p0,"TextWatermark","TextWatermark");
internal static int DordeRo_Converters_PdfToPdfAConverterBase_IntToValidatorMode(int p0)=>default(int);
internal static bool DordeRo_Converters_PdfToPdfAConverterBase_OcrAlways_get(HandleRef p0)=>S.G<bool>(p0,"OcrAlways");
internal static void DordeRo_Converters_PdfToPdfAConverterBase_OcrAlways_set(HandleRef p0,bool p1)=>S.Set(p0,"OcrAlways",p1);
internal static bool DordeRo_Converters_PdfToPdfAConverterBase_OcrAutoRotate_get(HandleRef p0)=>S.G<bool>(p0,"OcrAutoRotate");
internal static void DordeRo_Converters_PdfToPdfAConverterBase_OcrAutoRotate_set(HandleRef p0,bool p1)=>S.Set(p0,"OcrAutoRotate",p1);
internal static int DordeRo_Converters_PdfToPdfAConverterBase_OcrEngine_get(HandleRef p0)=>S.G<int>(p0,"OcrEngine");
internal static void DordeRo_Converters_PdfToPdfAConverterBase_OcrEngine_set(HandleRef p0,int p1)=>S.Set(p0,"OcrEngine",p1);
internal static int DordeRo_Converters_PdfToPdfAConverterBase_OcrImageCompression_get(HandleRef p0)=>S.G<int>(p0,"OcrImageCompression");
internal static void DordeRo_Converters_PdfToPdfAConverterBase_OcrImageCompression_set(HandleRef p0,int p1)=>S.Set(p0,"OcrImageCompression",p1);
internal static int DordeRo_Converters_PdfToPdfAConverterBase_OcrType_get(HandleRef p0)=>S.G<int>(p0,"OcrType");
internal static void DordeRo_Converters_PdfToPdfAConverterBase_OcrType_set(HandleRef p0,int p1)=>S.Set(p0,"OcrType",p1);
internal static void DordeRo_Converters_PdfToPdfAConverterBase_SetExportLogPath(HandleRef p0,string p1)=>S.Set(p0,"ExportLogPath",p1);
internal static void DordeRo_Converters_PdfToPdfAConverterBase_SetLogPath(HandleRef p0,string p1)=>S.Set(p0,"LogPath",p1);
internal static void DordeRo_Converters_PdfToPdfAConverterBase_SetOcrLanguage(HandleRef p0,string p1)=>S.Set(p0,"OcrLanguage",p1);
internal static void DordeRo_Converters_PdfToPdfAConverterBase_SetReportLanguage(HandleRef p0,string p1)=>S.Set(p0,"ReportLanguage",p1);
internal static void DordeRo_Converters_PdfToPdfAConverterBase_SetTextWatermark(HandleRef p0,HandleRef p1)=>S.Set(p0,"TextWatermark",p1);
internal static bool DordeRo_Converters_PdfToPdfAConverterBase_ShowWarnings_get(HandleRef p0)=>S.G<bool>(p0,"ShowWarnings");
internal static void DordeRo_Converters_PdfToPdfAConverterBase_ShowWarnings_set(HandleRef p0,bool p1)=>S.Set(p0,"ShowWarnings",p1);
internal static IntPtr DordeRo_Converters_PdfToPdfAConverterBase_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static void DordeRo_Converters_PdfToPdfAConverterBase_Validate(HandleRef p0){}
internal static bool DordeRo_Converters_PdfToPdfAConverterBase_ValidateOnly_get(HandleRef p0)=>S.G<bool>(p0,"ValidateOnly");
internal static void DordeRo_Converters_PdfToPdfAConverterBase_ValidateOnly_set(HandleRef p0,bool p1)=>S.Set(p0,"ValidateOnly",p1);
internal static int DordeRo_Converters_PdfToPdfAConverterBase_ValidationMode_get(HandleRef p0)=>S.G<int>(p0,"ValidationMode");
internal static void DordeRo_Converters_PdfToPdfAConverterBase_ValidationMode_set(HandleRef p0,int p1)=>S.Set(p0,"ValidationMode",p1);
internal static int DordeRo_Converters_PdfToPdfAConverterBase_ValidatorModeToInt(int p0)=>default(int);
internal static void DordeRo_Converters_PdfToPdfAConverterBase_Verify(HandleRef p0){}
internal static bool DordeRo_Converters_PdfToPdfAConverterBase_VerifyOnly_get(HandleRef p0)=>S.G<bool>(p0,"VerifyOnly");
internal static void DordeRo_Converters_PdfToPdfAConverterBase_VerifyOnly_set(HandleRef p0,bool p1)=>S.Set(p0,"VerifyOnly",p1);
internal static int DordeRo_Converters_PdfToPdfConverter_ApplyWatermark(HandleRef p0,HandleRef p1)=>default(int);
internal static int DordeRo_Converters_PdfToPdfConverter_ApplyWatermarkSwigExplicitPdfToPdfConverter(HandleRef p0,HandleRef p1)=>default(int);
internal static int DordeRo_Converters_PdfToPdfConverter_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToPdfConverter_CalcMemorySizeSwigExplicitPdfToPdfConverter(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToPdfConverter_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToPdfConverter_CloseSwigExplicitPdfToPdfConverter(HandleRef p0){}
internal static bool DordeRo_Converters_PdfToPdfConverter_CreateTags_get(HandleRef p0)=>S.G<bool>(p0,"CreateTags");
internal static void DordeRo_Converters_PdfToPdfConverter_CreateTags_set(HandleRef p0,bool p1)=>S.Set(p0,"CreateTags",p1);
internal static void DordeRo_Converters_PdfToPdfConverter_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToPdfConverter.SwigDelegatePdfToPdfConverter_0 p1,global::DordeRo.Converters.PdfToPdfConverter.SwigDelegatePdfToPdfConverter_1 p2,global::DordeRo.Converters.PdfToPdfConverter.SwigDelegatePdfToPdfConverter_2 p3,global::DordeRo.Converters.PdfToPdfConverter.SwigDelegatePdfToPdfConverter_3 p4,global::DordeRo.Converters.PdfToPdfConverter.SwigDelegatePdfToPdfConverter_4 p5,global::DordeRo.Converters.PdfToPdfConverter.SwigDelegatePdfToPdfConverter_5 p6,global::DordeRo.Converters.PdfToPdfConverter.SwigDelegatePdfToPdfConverter_6 p7,global::DordeRo.Converters.PdfToPdfConverter.SwigDelegatePdfToPdfConverter_7 p8,global::DordeRo.Converters.PdfToPdfConverter.SwigDelegatePdfToPdfConverter_8 p9,global::DordeRo.Converters.PdfToPdfConverter.SwigDelegatePdfToPdfConverter_9 p10,global::DordeRo.Converters.PdfToPdfConverter.SwigDelegatePdfToPdfConverter_10 p11,global::DordeRo.Converters.PdfToPdfConverter.SwigDelegatePdfToPdfConverter_11 p12)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11,p12);
internal static IntPtr DordeRo_Converters_PdfToPdfConverter_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToPdfConverter_DoConversionSwigExplicitPdfToPdfConverter(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToPdfConverter_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToPdfConverter");
internal static string DordeRo_Converters_PdfToPdfConverter_GetOcrLanguage(HandleRef p0)=>S.G<string>(p0,"OcrLanguage");
internal static string DordeRo_Converters_PdfToPdfConverter_GetPassword(HandleRef p0)=>S.G<string>(p0,"Password");
internal static IntPtr DordeRo_Converters_PdfToPdfConverter_GetTextWatermark(HandleRef p0)=>S.G<IntPtr>(p0,"TextWatermark","TextWatermark");
internal static bool DordeRo_Converters_PdfToPdfConverter_OcrAlways_get(HandleRef p0)=>S.G<bool>(p0,"OcrAlways");
internal static void DordeRo_Converters_PdfToPdfConverter_OcrAlways_set(HandleRef p0,bool p1)=>S.Set(p0,"OcrAlways",p1);
internal static bool DordeRo_Converters_PdfToPdfConverter_OcrAutoRotate_get(HandleRef p0)=>S.G<bool>(p0,"OcrAutoRotate");
internal static void DordeRo_Converters_PdfToPdfConverter_OcrAutoRotate_set(HandleRef p0,bool p1)=>S.Set(p0,"OcrAutoRotate",p1);
internal static int DordeRo_Converters_PdfToPdfConverter_OcrEngine_get(HandleRef p0)=>S.G<int>(p0,"OcrEngine");
internal static void DordeRo_Converters_PdfToPdfConverter_OcrEngine_set(HandleRef p0,int p1)=>S.Set(p0,"OcrEngine",p1);
internal static int DordeRo_Converters_PdfToPdfConverter_OcrImageCompression_get(HandleRef p0)=>S.G<int>(p0,"OcrImageCompression");
internal static void DordeRo_Converters_PdfToPdfConverter_OcrImageCompression_set(HandleRef p0,int p1)=>S.Set(p0,"OcrImageCompression",p1);
internal static int DordeRo_Converters_PdfToPdfConverter_OcrType_get(HandleRef p0)=>S.G<int>(p0,"OcrType");
internal static void DordeRo_Converters_PdfToPdfConverter_OcrType_set(HandleRef p0,int p1)=>S.Set(p0,"OcrType",p1);
internal static void DordeRo_Converters_PdfToPdfConverter_SetOcrLanguage(HandleRef p0,string p1)=>S.Set(p0,"OcrLanguage",p1);
internal static void DordeRo_Converters_PdfToPdfConverter_SetPassword(HandleRef p0,string p1)=>S.Set(p0,"Password",p1);
internal static void DordeRo_Converters_PdfToPdfConverter_SetTextWatermark(HandleRef p0,HandleRef p1)=>S.Set(p0,"TextWatermark",p1);
internal static IntPtr DordeRo_Converters_PdfToPdfConverter_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static void DordeRo_Converters_PdfToPdfConverterBase_AddSourceFile__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToPdfConverterBase_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1){}
internal static void DordeRo_Converters_PdfToPdfConverterBase_AddSourceFileSwigExplicitPdfToPdfConverterBase__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToPdfConverterBase_AddSourceFileSwigExplicitPdfToPdfConverterBase__SWIG_1(HandleRef p0,HandleRef p1){}
internal static int DordeRo_Converters_PdfToPdfConverterBase_ApplyWatermark(HandleRef p0,HandleRef p1)=>default(int);
internal static int DordeRo_Converters_PdfToPdfConverterBase_ApplyWatermarkSwigExplicitPdfToPdfConverterBase(HandleRef p0,HandleRef p1)=>default(int);
internal static int DordeRo_Converters_PdfToPdfConverterBase_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToPdfConverterBase_CalcMemorySizeSwigExplicitPdfToPdfConverterBase(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToPdfConverterBase_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToPdfConverterBase_CloseSwigExplicitPdfToPdfConverterBase(HandleRef p0){}
internal static void DordeRo_Converters_PdfToPdfConverterBase_Convert__SWIG_0(HandleRef p0){}
internal static int DordeRo_Converters_PdfToPdfConverterBase_Convert__SWIG_1(string p0,string p1)=>default(int);
internal static int DordeRo_Converters_PdfToPdfConverterBase_Convert__SWIG_2(string p0,string p1,bool p2)=>default(int);
internal static int DordeRo_Converters_PdfToPdfConverterBase_Convert__SWIG_3(string p0,string p1,bool p2,string p3)=>default(int);
internal static void DordeRo_Converters_PdfToPdfConverterBase_ConvertSwigExplicitPdfToPdfConverterBase__SWIG_0(HandleRef p0){}
internal static int DordeRo_Converters_PdfToPdfConverterBase_ConvertTo(HandleRef p0,string p1,bool p2)=>default(int);
internal static int DordeRo_Converters_PdfToPdfConverterBase_ConvertToSwigExplicitPdfToPdfConverterBase(HandleRef p0,string p1,bool p2)=>default(int);
internal static bool DordeRo_Converters_PdfToPdfConverterBase_CreateTags_get(HandleRef p0)=>S.G<bool>(p0,"CreateTags");
internal static void DordeRo_Converters_PdfToPdfConverterBase_CreateTags_set(HandleRef p0,bool p1)=>S.Set(p0,"CreateTags",p1);
internal static void DordeRo_Converters_PdfToPdfConverterBase_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToPdfConverterBase.SwigDelegatePdfToPdfConverterBase_0 p1,global::DordeRo.Converters.PdfToPdfConverterBase.SwigDelegatePdfToPdfConverterBase_1 p2,global::DordeRo.Converters.PdfToPdfConverterBase.SwigDelegatePdfToPdfConverterBase_2 p3,global::DordeRo.Converters.PdfToPdfConverterBase.SwigDelegatePdfToPdfConverterBase_3 p4,global::DordeRo.Converters.PdfToPdfConverterBase.SwigDelegatePdfToPdfConverterBase_4 p5,global::DordeRo.Converters.PdfToPdfConverterBase.SwigDelegatePdfToPdfConverterBase_5 p6,global::DordeRo.Converters.PdfToPdfConverterBase.SwigDelegatePdfToPdfConverterBase_6 p7,global::DordeRo.Converters.PdfToPdfConverterBase.SwigDelegatePdfToPdfConverterBase_7 p8,global::DordeRo.Converters.PdfToPdfConverterBase.SwigDelegatePdfToPdfConverterBase_8 p9,global::DordeRo.Converters.PdfToPdfConverterBase.SwigDelegatePdfToPdfConverterBase_9 p10,global::DordeRo.Converters.PdfToPdfConverterBase.SwigDelegatePdfToPdfConverterBase_10 p11,global::DordeRo.Converters.PdfToPdfConverterBase.SwigDelegatePdfToPdfConverterBase_11 p12)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11,p12);
internal static IntPtr DordeRo_Converters_PdfToPdfConverterBase_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToPdfConverterBase_DoConversionSwigExplicitPdfToPdfConverterBase(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToPdfConverterBase_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToPdfConverterBase");
internal static string DordeRo_Converters_PdfToPdfConverterBase_GetOcrLanguage(HandleRef p0)=>S.G<string>(p0,"OcrLanguage");
internal static string DordeRo_Converters_PdfToPdfConverterBase_GetOutputFileExtension(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToPdfConverterBase_GetOutputFileExtensionSwigExplicitPdfToPdfConverterBase(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToPdfConverterBase_GetPassword(HandleRef p0)=>S.G<string>(p0,"Password");
internal static string DordeRo_Converters_PdfToPdfConverterBase_GetSourceFileExtension(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static string DordeRo_Converters_PdfToPdfConverterBase_GetSourceFileExtensionSwigExplicitPdfToPdfConverterBase(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static IntPtr DordeRo_Converters_PdfToPdfConverterBase_GetTextWatermark(HandleRef p0)=>S.G<IntPtr>(p0,"TextWatermark","TextWatermark");
internal static bool DordeRo_Converters_PdfToPdfConverterBase_OcrAlways_get(HandleRef p0)=>S.G<bool>(p0,"OcrAlways");
internal static void DordeRo_Converters_PdfToPdfConverterBase_OcrAlways_set(HandleRef p0,bool p1)=>S.Set(p0,"OcrAlways",p1);
internal static bool DordeRo_Converters_PdfToPdfConverterBase_OcrAutoRotate_get(HandleRef p0)=>S.G<bool>(p0,"OcrAutoRotate");
internal static void DordeRo_Converters_PdfToPdfConverterBase_OcrAutoRotate_set(HandleRef p0,bool p1)=>S.Set(p0,"OcrAutoRotate",p1);
internal static int DordeRo_Converters_PdfToPdfConverterBase_OcrEngine_get(HandleRef p0)=>S.G<int>(p0,"OcrEngine");
internal static void DordeRo_Converters_PdfToPdfConverterBase_OcrEngine_set(HandleRef p0,int p1)=>S.Set(p0,"OcrEngine",p1);
internal static int DordeRo_Converters_PdfToPdfConverterBase_OcrImageCompression_get(HandleRef p0)=>S.G<int>(p0,"OcrImageCompression");
internal static void DordeRo_Converters_PdfToPdfConverterBase_OcrImageCompression_set(HandleRef p0,int p1)=>S.Set(p0,"OcrImageCompression",p1);
internal static int DordeRo_Converters_PdfToPdfConverterBase_OcrType_get(HandleRef p0)=>S.G<int>(p0,"OcrType");
internal static void DordeRo_Converters_PdfToPdfConverterBase_OcrType_set(HandleRef p0,int p1)=>S.Set(p0,"OcrType",p1);
internal static void DordeRo_Converters_PdfToPdfConverterBase_SetOcrLanguage(HandleRef p0,string p1)=>S.Set(p0,"OcrLanguage",p1);
internal static void DordeRo_Converters_PdfToPdfConverterBase_SetPassword(HandleRef p0,string p1)=>S.Set(p0,"Password",p1);
internal static void DordeRo_Converters_PdfToPdfConverterBase_SetTextWatermark(HandleRef p0,HandleRef p1)=>S.Set(p0,"TextWatermark",p1);
internal static IntPtr DordeRo_Converters_PdfToPdfConverterBase_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static int DordeRo_Converters_PdfToPowerPointConverter_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToPowerPointConverter_CalcMemorySizeSwigExplicitPdfToPowerPointConverter(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToPowerPointConverter_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToPowerPointConverter_CloseSwigExplicitPdfToPowerPointConverter(HandleRef p0){}
internal static bool DordeRo_Converters_PdfToPowerPointConverter_DetectLists_get(HandleRef p0)=>S.G<bool>(p0,"DetectLists");
internal static void DordeRo_Converters_PdfToPowerPointConverter_DetectLists_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectLists",p1);
internal static void DordeRo_Converters_PdfToPowerPointConverter_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToPowerPointConverter.SwigDelegatePdfToPowerPointConverter_0 p1,global::DordeRo.Converters.PdfToPowerPointConverter.SwigDelegatePdfToPowerPointConverter_1 p2,global::DordeRo.Converters.PdfToPowerPointConverter.SwigDelegatePdfToPowerPointConverter_2 p3,global::DordeRo.Converters.PdfToPowerPointConverter.SwigDelegatePdfToPowerPointConverter_3 p4,global::DordeRo.Converters.PdfToPowerPointConverter.SwigDelegatePdfToPowerPointConverter_4 p5,global::DordeRo.Converters.PdfToPowerPointConverter.SwigDelegatePdfToPowerPointConverter_5 p6,global::DordeRo.Converters.PdfToPowerPointConverter.SwigDelegatePdfToPowerPointConverter_6 p7,global::DordeRo.Converters.PdfToPowerPointConverter.SwigDelegatePdfToPowerPointConverter_7 p8,global::DordeRo.Converters.PdfToPowerPointConverter.SwigDelegatePdfToPowerPointConverter_8 p9,global::DordeRo.Converters.PdfToPowerPointConverter.SwigDelegatePdfToPowerPointConverter_9 p10,global::DordeRo.Converters.PdfToPowerPointConverter.SwigDelegatePdfToPowerPointConverter_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToPowerPointConverter_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToPowerPointConverter_DoConversionSwigExplicitPdfToPowerPointConverter(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToPowerPointConverter_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToPowerPointConverter");
internal static int DordeRo_Converters_PdfToPowerPointConverter_EmbedFontsMode_get(HandleRef p0)=>S.G<int>(p0,"EmbedFontsMode");
internal static void DordeRo_Converters_PdfToPowerPointConverter_EmbedFontsMode_set(HandleRef p0,int p1)=>S.Set(p0,"EmbedFontsMode",p1);
internal static int DordeRo_Converters_PdfToPowerPointConverter_MarkupAnnotConversionType_get(HandleRef p0)=>S.G<int>(p0,"MarkupAnnotConversionType");
internal static void DordeRo_Converters_PdfToPowerPointConverter_MarkupAnnotConversionType_set(HandleRef p0,int p1)=>S.Set(p0,"MarkupAnnotConversionType",p1);
internal static bool DordeRo_Converters_PdfToPowerPointConverter_SplitTiledSlides_get(HandleRef p0)=>S.G<bool>(p0,"SplitTiledSlides");
internal static void DordeRo_Converters_PdfToPowerPointConverter_SplitTiledSlides_set(HandleRef p0,bool p1)=>S.Set(p0,"SplitTiledSlides",p1);
internal static IntPtr DordeRo_Converters_PdfToPowerPointConverter_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static bool DordeRo_Converters_PdfToPowerPointConverter_TextAnnotationsAsSpeakerNotes_get(HandleRef p0)=>S.G<bool>(p0,"TextAnnotationsAsSpeakerNotes");
internal static void DordeRo_Converters_PdfToPowerPointConverter_TextAnnotationsAsSpeakerNotes_set(HandleRef p0,bool p1)=>S.Set(p0,"TextAnnotationsAsSpeakerNotes",p1);
internal static void DordeRo_Converters_PdfToPowerPointConverterBase_AddSourceFile__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToPowerPointConverterBase_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1){}
internal static void DordeRo_Converters_PdfToPowerPointConverterBase_AddSourceFileSwigExplicitPdfToPowerPointConverterBase__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToPowerPointConverterBase_AddSourceFileSwigExplicitPdfToPowerPointConverterBase__SWIG_1(HandleRef p0,HandleRef p1){}
internal static int DordeRo_Converters_PdfToPowerPointConverterBase_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToPowerPointConverterBase_CalcMemorySizeSwigExplicitPdfToPowerPointConverterBase(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToPowerPointConverterBase_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToPowerPointConverterBase_CloseSwigExplicitPdfToPowerPointConverterBase(HandleRef p0){}
internal static void DordeRo_Converters_PdfToPowerPointConverterBase_Convert__SWIG_0(HandleRef p0){}
internal static int DordeRo_Converters_PdfToPowerPointConverterBase_Convert__SWIG_1(string p0,string p1)=>default(int);
internal static int DordeRo_Converters_PdfToPowerPointConverterBase_Convert__SWIG_2(string p0,string p1,bool p2)=>default(int);
internal static void DordeRo_Converters_PdfToPowerPointConverterBase_ConvertSwigExplicitPdfToPowerPointConverterBase__SWIG_0(HandleRef p0){}
internal static int DordeRo_Converters_PdfToPowerPointConverterBase_ConvertTo(HandleRef p0,string p1,bool p2)=>default(int);
internal static int DordeRo_Converters_PdfToPowerPointConverterBase_ConvertToSwigExplicitPdfToPowerPointConverterBase(HandleRef p0,string p1,bool p2)=>default(int);
internal static bool DordeRo_Converters_PdfToPowerPointConverterBase_DetectLists_get(HandleRef p0)=>S.G<bool>(p0,"DetectLists");
internal static void DordeRo_Converters_PdfToPowerPointConverterBase_DetectLists_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectLists",p1);
internal static void DordeRo_Converters_PdfToPowerPointConverterBase_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToPowerPointConverterBase.SwigDelegatePdfToPowerPointConverterBase_0 p1,global::DordeRo.Converters.PdfToPowerPointConverterBase.SwigDelegatePdfToPowerPointConverterBase_1 p2,global::DordeRo.Converters.PdfToPowerPointConverterBase.SwigDelegatePdfToPowerPointConverterBase_2 p3,global::DordeRo.Converters.PdfToPowerPointConverterBase.SwigDelegatePdfToPowerPointConverterBase_3 p4,global::DordeRo.Converters.PdfToPowerPointConverterBase.SwigDelegatePdfToPowerPointConverterBase_4 p5,global::DordeRo.Converters.PdfToPowerPointConverterBase.SwigDelegatePdfToPowerPointConverterBase_5 p6,global::DordeRo.Converters.PdfToPowerPointConverterBase.SwigDelegatePdfToPowerPointConverterBase_6 p7,global::DordeRo.Converters.PdfToPowerPointConverterBase.SwigDelegatePdfToPowerPointConverterBase_7 p8,global::DordeRo.Converters.PdfToPowerPointConverterBase.SwigDelegatePdfToPowerPointConverterBase_8 p9,global::DordeRo.Converters.PdfToPowerPointConverterBase.SwigDelegatePdfToPowerPointConverterBase_9 p10,global::DordeRo.Converters.PdfToPowerPointConverterBase.SwigDelegatePdfToPowerPointConverterBase_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToPowerPointConverterBase_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToPowerPointConverterBase_DoConversionSwigExplicitPdfToPowerPointConverterBase(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToPowerPointConverterBase_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToPowerPointConverterBase");
internal static string DordeRo_Converters_PdfToPowerPointConverterBase_GetOutputFileExtension(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToPowerPointConverterBase_GetOutputFileExtensionSwigExplicitPdfToPowerPointConverterBase(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToPowerPointConverterBase_GetSourceFileExtension(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static string DordeRo_Converters_PdfToPowerPointConverterBase_GetSourceFileExtensionSwigExplicitPdfToPowerPointConverterBase(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static int DordeRo_Converters_PdfToPowerPointConverterBase_MarkupAnnotConversionType_get(HandleRef p0)=>S.G<int>(p0,"MarkupAnnotConversionType");
internal static void DordeRo_Converters_PdfToPowerPointConverterBase_MarkupAnnotConversionType_set(HandleRef p0,int p1)=>S.Set(p0,"MarkupAnnotConversionType",p1);
internal static IntPtr DordeRo_Converters_PdfToPowerPointConverterBase_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static bool DordeRo_Converters_PdfToPowerPointConverterBase_TextAnnotationsAsSpeakerNotes_get(HandleRef p0)=>S.G<bool>(p0,"TextAnnotationsAsSpeakerNotes");
internal static void DordeRo_Converters_PdfToPowerPointConverterBase_TextAnnotationsAsSpeakerNotes_set(HandleRef p0,bool p1)=>S.Set(p0,"TextAnnotationsAsSpeakerNotes",p1);
internal static int DordeRo_Converters_PdfToTextConverter_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToTextConverter_CalcMemorySizeSwigExplicitPdfToTextConverter(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToTextConverter_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToTextConverter_CloseSwigExplicitPdfToTextConverter(HandleRef p0){}
internal static bool DordeRo_Converters_PdfToTextConverter_DetectAndRemoveFootnotes_get(HandleRef p0)=>S.G<bool>(p0,"DetectAndRemoveFootnotes");
internal static void DordeRo_Converters_PdfToTextConverter_DetectAndRemoveFootnotes_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectAndRemoveFootnotes",p1);
internal static bool DordeRo_Converters_PdfToTextConverter_DetectAndRemoveHeadersAndFooters_get(HandleRef p0)=>S.G<bool>(p0,"DetectAndRemoveHeadersAndFooters");
internal static void DordeRo_Converters_PdfToTextConverter_DetectAndRemoveHeadersAndFooters_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectAndRemoveHeadersAndFooters",p1);
internal static void DordeRo_Converters_PdfToTextConverter_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToTextConverter.SwigDelegatePdfToTextConverter_0 p1,global::DordeRo.Converters.PdfToTextConverter.SwigDelegatePdfToTextConverter_1 p2,global::DordeRo.Converters.PdfToTextConverter.SwigDelegatePdfToTextConverter_2 p3,global::DordeRo.Converters.PdfToTextConverter.SwigDelegatePdfToTextConverter_3 p4,global::DordeRo.Converters.PdfToTextConverter.SwigDelegatePdfToTextConverter_4 p5,global::DordeRo.Converters.PdfToTextConverter.SwigDelegatePdfToTextConverter_5 p6,global::DordeRo.Converters.PdfToTextConverter.SwigDelegatePdfToTextConverter_6 p7,global::DordeRo.Converters.PdfToTextConverter.SwigDelegatePdfToTextConverter_7 p8,global::DordeRo.Converters.PdfToTextConverter.SwigDelegatePdfToTextConverter_8 p9,global::DordeRo.Converters.PdfToTextConverter.SwigDelegatePdfToTextConverter_9 p10,global::DordeRo.Converters.PdfToTextConverter.SwigDelegatePdfToTextConverter_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToTextConverter_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToTextConverter_DoConversionSwigExplicitPdfToTextConverter(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToTextConverter_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToTextConverter");
internal static int DordeRo_Converters_PdfToTextConverter_GetEncoding(HandleRef p0)=>S.G<int>(p0,"Encoding");
internal static bool DordeRo_Converters_PdfToTextConverter_KeepLineBreaks_get(HandleRef p0)=>S.G<bool>(p0,"KeepLineBreaks");
internal static void DordeRo_Converters_PdfToTextConverter_KeepLineBreaks_set(HandleRef p0,bool p1)=>S.Set(p0,"KeepLineBreaks",p1);
internal static int DordeRo_Converters_PdfToTextConverter_LineLength_get(HandleRef p0)=>S.G<int>(p0,"LineLength");
internal static void DordeRo_Converters_PdfToTextConverter_LineLength_set(HandleRef p0,int p1)=>S.Set(p0,"LineLength",p1);
internal static int DordeRo_Converters_PdfToTextConverter_LineTerminator_get(HandleRef p0)=>S.G<int>(p0,"LineTerminator");
internal static void DordeRo_Converters_PdfToTextConverter_LineTerminator_set(HandleRef p0,int p1)=>S.Set(p0,"LineTerminator",p1);
internal static bool DordeRo_Converters_PdfToTextConverter_PreserveRareUnicode_get(HandleRef p0)=>S.G<bool>(p0,"PreserveRareUnicode");
internal static void DordeRo_Converters_PdfToTextConverter_PreserveRareUnicode_set(HandleRef p0,bool p1)=>S.Set(p0,"PreserveRareUnicode",p1);
internal static void DordeRo_Converters_PdfToTextConverter_SetEncoding(HandleRef p0,int p1)=>S.Set(p0,"Encoding",p1);
internal static IntPtr DordeRo_Converters_PdfToTextConverter_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static bool DordeRo_Converters_PdfToTextConverter_TextAnnotationsAsContent_get(HandleRef p0)=>S.G<bool>(p0,"TextAnnotationsAsContent");
internal static void DordeRo_Converters_PdfToTextConverter_TextAnnotationsAsContent_set(HandleRef p0,bool p1)=>S.Set(p0,"TextAnnotationsAsContent",p1);
internal static void DordeRo_Converters_PdfToTextConverterBase_AddSourceFile__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToTextConverterBase_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1){}
internal static void DordeRo_Converters_PdfToTextConverterBase_AddSourceFileSwigExplicitPdfToTextConverterBase__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToTextConverterBase_AddSourceFileSwigExplicitPdfToTextConverterBase__SWIG_1(HandleRef p0,HandleRef p1){}
internal static int DordeRo_Converters_PdfToTextConverterBase_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToTextConverterBase_CalcMemorySizeSwigExplicitPdfToTextConverterBase(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToTextConverterBase_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToTextConverterBase_CloseSwigExplicitPdfToTextConverterBase(HandleRef p0){}
internal static void DordeRo_Converters_PdfToTextConverterBase_Convert__SWIG_0(HandleRef p0){}
internal static int DordeRo_Converters_PdfToTextConverterBase_Convert__SWIG_1(string p0,string p1)=>default(int);
internal static int DordeRo_Converters_PdfToTextConverterBase_Convert__SWIG_2(string p0,string p1,bool p2)=>default(int);
internal static void DordeRo_Converters_PdfToTextConverterBase_ConvertSwigExplicitPdfToTextConverterBase__SWIG_0(HandleRef p0){}
internal static int DordeRo_Converters_PdfToTextConverterBase_ConvertTo(HandleRef p0,string p1,bool p2)=>default(int);
internal static int DordeRo_Converters_PdfToTextConverterBase_ConvertToSwigExplicitPdfToTextConverterBase(HandleRef p0,string p1,bool p2)=>default(int);
internal static bool DordeRo_Converters_PdfToTextConverterBase_DetectAndRemoveHeadersAndFooters_get(HandleRef p0)=>S.G<bool>(p0,"DetectAndRemoveHeadersAndFooters");
internal static void DordeRo_Converters_PdfToTextConverterBase_DetectAndRemoveHeadersAndFooters_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectAndRemoveHeadersAndFooters",p1);
internal static void DordeRo_Converters_PdfToTextConverterBase_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToTextConverterBase.SwigDelegatePdfToTextConverterBase_0 p1,global::DordeRo.Converters.PdfToTextConverterBase.SwigDelegatePdfToTextConverterBase_1 p2,global::DordeRo.Converters.PdfToTextConverterBase.SwigDelegatePdfToTextConverterBase_2 p3,global::DordeRo.Converters.PdfToTextConverterBase.SwigDelegatePdfToTextConverterBase_3 p4,global::DordeRo.Converters.PdfToTextConverterBase.SwigDelegatePdfToTextConverterBase_4 p5,global::DordeRo.Converters.PdfToTextConverterBase.SwigDelegatePdfToTextConverterBase_5 p6,global::DordeRo.Converters.PdfToTextConverterBase.SwigDelegatePdfToTextConverterBase_6 p7,global::DordeRo.Converters.PdfToTextConverterBase.SwigDelegatePdfToTextConverterBase_7 p8,global::DordeRo.Converters.PdfToTextConverterBase.SwigDelegatePdfToTextConverterBase_8 p9,global::DordeRo.Converters.PdfToTextConverterBase.SwigDelegatePdfToTextConverterBase_9 p10,global::DordeRo.Converters.PdfToTextConverterBase.SwigDelegatePdfToTextConverterBase_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToTextConverterBase_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToTextConverterBase_DoConversionSwigExplicitPdfToTextConverterBase(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToTextConverterBase_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToTextConverterBase");
internal static int DordeRo_Converters_PdfToTextConverterBase_GetEncoding(HandleRef p0)=>S.G<int>(p0,"Encoding");
internal static string DordeRo_Converters_PdfToTextConverterBase_GetOutputFileExtension(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToTextConverterBase_GetOutputFileExtensionSwigExplicitPdfToTextConverterBase(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToTextConverterBase_GetSourceFileExtension(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static string DordeRo_Converters_PdfToTextConverterBase_GetSourceFileExtensionSwigExplicitPdfToTextConverterBase(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static int DordeRo_Converters_PdfToTextConverterBase_LineLength_get(HandleRef p0)=>S.G<int>(p0,"LineLength");
internal static void DordeRo_Converters_PdfToTextConverterBase_LineLength_set(HandleRef p0,int p1)=>S.Set(p0,"LineLength",p1);
internal static int DordeRo_Converters_PdfToTextConverterBase_LineTerminator_get(HandleRef p0)=>S.G<int>(p0,"LineTerminator");
internal static void DordeRo_Converters_PdfToTextConverterBase_LineTerminator_set(HandleRef p0,int p1)=>S.Set(p0,"LineTerminator",p1);
internal static void DordeRo_Converters_PdfToTextConverterBase_SetEncoding(HandleRef p0,int p1)=>S.Set(p0,"Encoding",p1);
internal static IntPtr DordeRo_Converters_PdfToTextConverterBase_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static bool DordeRo_Converters_PdfToTextConverterBase_TextAnnotationsAsContent_get(HandleRef p0)=>S.G<bool>(p0,"TextAnnotationsAsContent");
internal static void DordeRo_Converters_PdfToTextConverterBase_TextAnnotationsAsContent_set(HandleRef p0,bool p1)=>S.Set(p0,"TextAnnotationsAsContent",p1);
internal static bool DordeRo_Converters_PdfToWordConverter_AverageCharacterScaling_get(HandleRef p0)=>S.G<bool>(p0,"AverageCharacterScaling");
internal static void DordeRo_Converters_PdfToWordConverter_AverageCharacterScaling_set(HandleRef p0,bool p1)=>S.Set(p0,"AverageCharacterScaling",p1);
internal static int DordeRo_Converters_PdfToWordConverter_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToWordConverter_CalcMemorySizeSwigExplicitPdfToWordConverter(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToWordConverter_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToWordConverter_CloseSwigExplicitPdfToWordConverter(HandleRef p0){}
internal static bool DordeRo_Converters_PdfToWordConverter_DetectLanguage_get(HandleRef p0)=>S.G<bool>(p0,"DetectLanguage");
internal static void DordeRo_Converters_PdfToWordConverter_DetectLanguage_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectLanguage",p1);
internal static bool DordeRo_Converters_PdfToWordConverter_DetectLists_get(HandleRef p0)=>S.G<bool>(p0,"DetectLists");
internal static void DordeRo_Converters_PdfToWordConverter_DetectLists_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectLists",p1);
internal static bool DordeRo_Converters_PdfToWordConverter_DetectStyles_get(HandleRef p0)=>S.G<bool>(p0,"DetectStyles");
internal static void DordeRo_Converters_PdfToWordConverter_DetectStyles_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectStyles",p1);
internal static bool DordeRo_Converters_PdfToWordConverter_DetectTables_get(HandleRef p0)=>S.G<bool>(p0,"DetectTables");
internal static void DordeRo_Converters_PdfToWordConverter_DetectTables_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectTables",p1);
internal static bool DordeRo_Converters_PdfToWordConverter_DetectTaggedTables_get(HandleRef p0)=>S.G<bool>(p0,"DetectTaggedTables");
internal static void DordeRo_Converters_PdfToWordConverter_DetectTaggedTables_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectTaggedTables",p1);
internal static bool DordeRo_Converters_PdfToWordConverter_DetectTiledPages_get(HandleRef p0)=>S.G<bool>(p0,"DetectTiledPages");
internal static void DordeRo_Converters_PdfToWordConverter_DetectTiledPages_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectTiledPages",p1);
internal static bool DordeRo_Converters_PdfToWordConverter_DetectToc_get(HandleRef p0)=>S.G<bool>(p0,"DetectToc");
internal static void DordeRo_Converters_PdfToWordConverter_DetectToc_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectToc",p1);
internal static void DordeRo_Converters_PdfToWordConverter_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToWordConverter.SwigDelegatePdfToWordConverter_0 p1,global::DordeRo.Converters.PdfToWordConverter.SwigDelegatePdfToWordConverter_1 p2,global::DordeRo.Converters.PdfToWordConverter.SwigDelegatePdfToWordConverter_2 p3,global::DordeRo.Converters.PdfToWordConverter.SwigDelegatePdfToWordConverter_3 p4,global::DordeRo.Converters.PdfToWordConverter.SwigDelegatePdfToWordConverter_4 p5,global::DordeRo.Converters.PdfToWordConverter.SwigDelegatePdfToWordConverter_5 p6,global::DordeRo.Converters.PdfToWordConverter.SwigDelegatePdfToWordConverter_6 p7,global::DordeRo.Converters.PdfToWordConverter.SwigDelegatePdfToWordConverter_7 p8,global::DordeRo.Converters.PdfToWordConverter.SwigDelegatePdfToWordConverter_8 p9,global::DordeRo.Converters.PdfToWordConverter.SwigDelegatePdfToWordConverter_9 p10,global::DordeRo.Converters.PdfToWordConverter.SwigDelegatePdfToWordConverter_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToWordConverter_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToWordConverter_DoConversionSwigExplicitPdfToWordConverter(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static int DordeRo_Converters_PdfToWordConverter_DocxGraphicObjectWritingMode_get(HandleRef p0)=>S.G<int>(p0,"DocxGraphicObjectWritingMode");
internal static void DordeRo_Converters_PdfToWordConverter_DocxGraphicObjectWritingMode_set(HandleRef p0,int p1)=>S.Set(p0,"DocxGraphicObjectWritingMode",p1);
internal static IntPtr DordeRo_Converters_PdfToWordConverter_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToWordConverter");
internal static int DordeRo_Converters_PdfToWordConverter_FootnotesMode_get(HandleRef p0)=>S.G<int>(p0,"FootnotesMode");
internal static void DordeRo_Converters_PdfToWordConverter_FootnotesMode_set(HandleRef p0,int p1)=>S.Set(p0,"FootnotesMode",p1);
internal static int DordeRo_Converters_PdfToWordConverter_HeaderAndFooterMode_get(HandleRef p0)=>S.G<int>(p0,"HeaderAndFooterMode");
internal static void DordeRo_Converters_PdfToWordConverter_HeaderAndFooterMode_set(HandleRef p0,int p1)=>S.Set(p0,"HeaderAndFooterMode",p1);
internal static int DordeRo_Converters_PdfToWordConverter_ImageAnchoringMode_get(HandleRef p0)=>S.G<int>(p0,"ImageAnchoringMode");
internal static void DordeRo_Converters_PdfToWordConverter_ImageAnchoringMode_set(HandleRef p0,int p1)=>S.Set(p0,"ImageAnchoringMode",p1);
internal static bool DordeRo_Converters_PdfToWordConverter_KeepCharacterSpacing_get(HandleRef p0)=>S.G<bool>(p0,"KeepCharacterSpacing");
internal static void DordeRo_Converters_PdfToWordConverter_KeepCharacterSpacing_set(HandleRef p0,bool p1)=>S.Set(p0,"KeepCharacterSpacing",p1);
internal static int DordeRo_Converters_PdfToWordConverter_MarkupAnnotConversionType_get(HandleRef p0)=>S.G<int>(p0,"MarkupAnnotConversionType");
internal static void DordeRo_Converters_PdfToWordConverter_MarkupAnnotConversionType_set(HandleRef p0,int p1)=>S.Set(p0,"MarkupAnnotConversionType",p1);
internal static bool DordeRo_Converters_PdfToWordConverter_MergeParagraphIndents_get(HandleRef p0)=>S.G<bool>(p0,"MergeParagraphIndents");
internal static void DordeRo_Converters_PdfToWordConverter_MergeParagraphIndents_set(HandleRef p0,bool p1)=>S.Set(p0,"MergeParagraphIndents",p1);
internal static int DordeRo_Converters_PdfToWordConverter_OutputType_get(HandleRef p0)=>S.G<int>(p0,"OutputType");
internal static void DordeRo_Converters_PdfToWordConverter_OutputType_set(HandleRef p0,int p1)=>S.Set(p0,"OutputType",p1);
internal static int DordeRo_Converters_PdfToWordConverter_ReconstructionMode_get(HandleRef p0)=>S.G<int>(p0,"ReconstructionMode");
internal static void DordeRo_Converters_PdfToWordConverter_ReconstructionMode_set(HandleRef p0,int p1)=>S.Set(p0,"ReconstructionMode",p1);
internal static bool DordeRo_Converters_PdfToWordConverter_SupportRightToLeftWritingDirection_get(HandleRef p0)=>S.G<bool>(p0,"SupportRightToLeftWritingDirection");
internal static void DordeRo_Converters_PdfToWordConverter_SupportRightToLeftWritingDirection_set(HandleRef p0,bool p1)=>S.Set(p0,"SupportRightToLeftWritingDirection",p1);
internal static IntPtr DordeRo_Converters_PdfToWordConverter_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static int DordeRo_Converters_PdfToWordConverter_TargetWordFormat_get(HandleRef p0)=>S.G<int>(p0,"TargetWordFormat");
internal static void DordeRo_Converters_PdfToWordConverter_TargetWordFormat_set(HandleRef p0,int p1)=>S.Set(p0,"TargetWordFormat",p1);
internal static bool DordeRo_Converters_PdfToWordConverter_WordInstalled_get(HandleRef p0)=>S.G<bool>(p0,"WordInstalled");
internal static void DordeRo_Converters_PdfToWordConverterBase_AddSourceFile__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToWordConverterBase_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1){}
internal static void DordeRo_Converters_PdfToWordConverterBase_AddSourceFileSwigExplicitPdfToWordConverterBase__SWIG_0(HandleRef p0,string p1){}
internal static void DordeRo_Converters_PdfToWordConverterBase_AddSourceFileSwigExplicitPdfToWordConverterBase__SWIG_1(HandleRef p0,HandleRef p1){}
internal static bool DordeRo_Converters_PdfToWordConverterBase_AverageCharacterScaling_get(HandleRef p0)=>S.G<bool>(p0,"AverageCharacterScaling");
internal static void DordeRo_Converters_PdfToWordConverterBase_AverageCharacterScaling_set(HandleRef p0,bool p1)=>S.Set(p0,"AverageCharacterScaling",p1);
internal static int DordeRo_Converters_PdfToWordConverterBase_CalcMemorySize(HandleRef p0)=>default(int);
internal static int DordeRo_Converters_PdfToWordConverterBase_CalcMemorySizeSwigExplicitPdfToWordConverterBase(HandleRef p0)=>default(int);
internal static void DordeRo_Converters_PdfToWordConverterBase_Close(HandleRef p0){}
internal static void DordeRo_Converters_PdfToWordConverterBase_CloseSwigExplicitPdfToWordConverterBase(HandleRef p0){}
internal static void DordeRo_Converters_PdfToWordConverterBase_Convert__SWIG_0(HandleRef p0){}
internal static int DordeRo_Converters_PdfToWordConverterBase_Convert__SWIG_1(string p0,string p1)=>default(int);
internal static int DordeRo_Converters_PdfToWordConverterBase_Convert__SWIG_2(string p0,string p1,bool p2)=>default(int);
internal static void DordeRo_Converters_PdfToWordConverterBase_ConvertSwigExplicitPdfToWordConverterBase__SWIG_0(HandleRef p0){}
internal static int DordeRo_Converters_PdfToWordConverterBase_ConvertTo(HandleRef p0,string p1,bool p2)=>default(int);
internal static int DordeRo_Converters_PdfToWordConverterBase_ConvertToSwigExplicitPdfToWordConverterBase(HandleRef p0,string p1,bool p2)=>default(int);
internal static bool DordeRo_Converters_PdfToWordConverterBase_DetectLanguage_get(HandleRef p0)=>S.G<bool>(p0,"DetectLanguage");
internal static void DordeRo_Converters_PdfToWordConverterBase_DetectLanguage_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectLanguage",p1);
internal static bool DordeRo_Converters_PdfToWordConverterBase_DetectLists_get(HandleRef p0)=>S.G<bool>(p0,"DetectLists");
internal static void DordeRo_Converters_PdfToWordConverterBase_DetectLists_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectLists",p1);
internal static bool DordeRo_Converters_PdfToWordConverterBase_DetectStyles_get(HandleRef p0)=>S.G<bool>(p0,"DetectStyles");
internal static void DordeRo_Converters_PdfToWordConverterBase_DetectStyles_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectStyles",p1);
internal static bool DordeRo_Converters_PdfToWordConverterBase_DetectTables_get(HandleRef p0)=>S.G<bool>(p0,"DetectTables");
internal static void DordeRo_Converters_PdfToWordConverterBase_DetectTables_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectTables",p1);
internal static bool DordeRo_Converters_PdfToWordConverterBase_DetectToc_get(HandleRef p0)=>S.G<bool>(p0,"DetectToc");
internal static void DordeRo_Converters_PdfToWordConverterBase_DetectToc_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectToc",p1);
internal static void DordeRo_Converters_PdfToWordConverterBase_director_connect(HandleRef p0,global::DordeRo.Converters.PdfToWordConverterBase.SwigDelegatePdfToWordConverterBase_0 p1,global::DordeRo.Converters.PdfToWordConverterBase.SwigDelegatePdfToWordConverterBase_1 p2,global::DordeRo.Converters.PdfToWordConverterBase.SwigDelegatePdfToWordConverterBase_2 p3,global::DordeRo.Converters.PdfToWordConverterBase.SwigDelegatePdfToWordConverterBase_3 p4,global::DordeRo.Converters.PdfToWordConverterBase.SwigDelegatePdfToWordConverterBase_4 p5,global::DordeRo.Converters.PdfToWordConverterBase.SwigDelegatePdfToWordConverterBase_5 p6,global::DordeRo.Converters.PdfToWordConverterBase.SwigDelegatePdfToWordConverterBase_6 p7,global::DordeRo.Converters.PdfToWordConverterBase.SwigDelegatePdfToWordConverterBase_7 p8,global::DordeRo.Converters.PdfToWordConverterBase.SwigDelegatePdfToWordConverterBase_8 p9,global::DordeRo.Converters.PdfToWordConverterBase.SwigDelegatePdfToWordConverterBase_9 p10,global::DordeRo.Converters.PdfToWordConverterBase.SwigDelegatePdfToWordConverterBase_10 p11)=>S.Dir(p0,p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11);
internal static IntPtr DordeRo_Converters_PdfToWordConverterBase_DoConversion(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToWordConverterBase_DoConversionSwigExplicitPdfToWordConverterBase(HandleRef p0,HandleRef p1)=>S.New("IConversionResult");
internal static IntPtr DordeRo_Converters_PdfToWordConverterBase_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfToWordConverterBase");
internal static string DordeRo_Converters_PdfToWordConverterBase_GetOutputFileExtension(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToWordConverterBase_GetOutputFileExtensionSwigExplicitPdfToWordConverterBase(HandleRef p0)=>S.G<string>(p0,"OutputFileExtension");
internal static string DordeRo_Converters_PdfToWordConverterBase_GetSourceFileExtension(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static string DordeRo_Converters_PdfToWordConverterBase_GetSourceFileExtensionSwigExplicitPdfToWordConverterBase(HandleRef p0)=>S.G<string>(p0,"SourceFileExtension");
internal static int DordeRo_Converters_PdfToWordConverterBase_HeaderAndFooterMode_get(HandleRef p0)=>S.G<int>(p0,"HeaderAndFooterMode");
internal static void DordeRo_Converters_PdfToWordConverterBase_HeaderAndFooterMode_set(HandleRef p0,int p1)=>S.Set(p0,"HeaderAndFooterMode",p1);
internal static int DordeRo_Converters_PdfToWordConverterBase_ImageAnchoringMode_get(HandleRef p0)=>S.G<int>(p0,"ImageAnchoringMode");
internal static void DordeRo_Converters_PdfToWordConverterBase_ImageAnchoringMode_set(HandleRef p0,int p1)=>S.Set(p0,"ImageAnchoringMode",p1);
internal static bool DordeRo_Converters_PdfToWordConverterBase_KeepCharacterSpacing_get(HandleRef p0)=>S.G<bool>(p0,"KeepCharacterSpacing");
internal static void DordeRo_Converters_PdfToWordConverterBase_KeepCharacterSpacing_set(HandleRef p0,bool p1)=>S.Set(p0,"KeepCharacterSpacing",p1);
internal static int DordeRo_Converters_PdfToWordConverterBase_MarkupAnnotConversionType_get(HandleRef p0)=>S.G<int>(p0,"MarkupAnnotConversionType");
internal static void DordeRo_Converters_PdfToWordConverterBase_MarkupAnnotConversionType_set(HandleRef p0,int p1)=>S.Set(p0,"MarkupAnnotConversionType",p1);
internal static bool DordeRo_Converters_PdfToWordConverterBase_MergeParagraphIndents_get(HandleRef p0)=>S.G<bool>(p0,"MergeParagraphIndents");
internal static void DordeRo_Converters_PdfToWordConverterBase_MergeParagraphIndents_set(HandleRef p0,bool p1)=>S.Set(p0,"MergeParagraphIndents",p1);
internal static int DordeRo_Converters_PdfToWordConverterBase_OutputType_get(HandleRef p0)=>S.G<int>(p0,"OutputType");
internal static void DordeRo_Converters_PdfToWordConverterBase_OutputType_set(HandleRef p0,int p1)=>S.Set(p0,"OutputType",p1);
internal static int DordeRo_Converters_PdfToWordConverterBase_ReconstructionMode_get(HandleRef p0)=>S.G<int>(p0,"ReconstructionMode");
internal static void DordeRo_Converters_PdfToWordConverterBase_ReconstructionMode_set(HandleRef p0,int p1)=>S.Set(p0,"ReconstructionMode",p1);
internal static bool DordeRo_Converters_PdfToWordConverterBase_SupportRightToLeftWritingDirection_get(HandleRef p0)=>S.G<bool>(p0,"SupportRightToLeftWritingDirection");
internal static void DordeRo_Converters_PdfToWordConverterBase_SupportRightToLeftWritingDirection_set(HandleRef p0,bool p1)=>S.Set(p0,"SupportRightToLeftWritingDirection",p1);
internal static IntPtr DordeRo_Converters_PdfToWordConverterBase_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static bool DordeRo_Converters_PdfToWordConverterBase_WordInstalled_get(HandleRef p0)=>S.G<bool>(p0,"WordInstalled");
internal static void DordeRo_Converters_Plumbing_ConversionResult_AddResultFolder(HandleRef p0,string p1,bool p2){}
internal static IntPtr DordeRo_Converters_Plumbing_ConversionResult_DynamicCast(HandleRef p0)=>S.Cast(p0,"ConversionResult");
internal static IntPtr DordeRo_Converters_Plumbing_ConversionResult_GetOcrStepResults(HandleRef p0)=>S.G<IntPtr>(p0,"OcrStepResults","OCRTransformationResult");
internal static IntPtr DordeRo_Converters_Plumbing_ConversionResult_GetPaths(HandleRef p0)=>S.G<IntPtr>(p0,"Paths","StringsArray");
internal static string DordeRo_Converters_Plumbing_ConversionResult_GetSource(HandleRef p0)=>S.G<string>(p0,"Source");
internal static int DordeRo_Converters_Plumbing_ConversionResult_GetStatus(HandleRef p0)=>S.G<int>(p0,"Status");
internal static void DordeRo_Converters_Plumbing_ConversionResult_SetOcrStepResults(HandleRef p0,HandleRef p1)=>S.Set(p0,"OcrStepResults",p1);
internal static void DordeRo_Converters_Plumbing_ConversionResult_SetPaths(HandleRef p0,HandleRef p1)=>S.Set(p0,"Paths",p1);
internal static void DordeRo_Converters_Plumbing_ConversionResult_SetSource(HandleRef p0,string p1)=>S.Set(p0,"Source",p1);
internal static void DordeRo_Converters_Plumbing_ConversionResult_SetStatus(HandleRef p0,int p1)=>S.Set(p0,"Status",p1);
internal static IntPtr DordeRo_Converters_Plumbing_ConversionResult_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static void DordeRo_Converters_Plumbing_IConversionResult_AddResultFolder(HandleRef p0,string p1,bool p2){}
internal static int DordeRo_Converters_Plumbing_IConversionResult_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Converters_Plumbing_IConversionResult_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static int DordeRo_Converters_Plumbing_IConversionResult_GetObjectType(HandleRef p0)=>S.Kind(p0,typeof(global::DordeRo.Converters.Plumbing.ConversionResultType));
internal static IntPtr DordeRo_Converters_Plumbing_IConversionResult_GetPaths(HandleRef p0)=>S.G<IntPtr>(p0,"Paths","StringsArray");
internal static string DordeRo_Converters_Plumbing_IConversionResult_GetSource(HandleRef p0)=>S.G<string>(p0,"Source");
internal static int DordeRo_Converters_Plumbing_IConversionResult_GetStatus(HandleRef p0)=>S.G<int>(p0,"Status");
internal static bool DordeRo_Converters_Plumbing_IConversionResult_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static void DordeRo_Converters_Plumbing_IConversionResult_OnMemorySizeChanged(HandleRef p0){}
internal static void DordeRo_Converters_Plumbing_IConversionResult_SetPaths(HandleRef p0,HandleRef p1)=>S.Set(p0,"Paths",p1);
internal static void DordeRo_Converters_Plumbing_IConversionResult_SetSource(HandleRef p0,string p1)=>S.Set(p0,"Source",p1);
internal static void DordeRo_Converters_Plumbing_IConversionResult_SetStatus(HandleRef p0,int p1)=>S.Set(p0,"Status",p1);
internal static void DordeRo_Converters_Plumbing_IConversionResultsCollection_Add(HandleRef p0,HandleRef p1)=>S.Add(p0,p1);
internal static void DordeRo_Converters_Plumbing_IConversionResultsCollection_AddRange(HandleRef p0,HandleRef p1)=>S.InsertRange(p0,-1,p1);
internal static uint DordeRo_Converters_Plumbing_IConversionResultsCollection_capacity(HandleRef p0)=>(uint)S.Count(p0);
internal static void DordeRo_Converters_Plumbing_IConversionResultsCollection_Clear(HandleRef p0)=>S.Clear(p0);
internal static bool DordeRo_Converters_Plumbing_IConversionResultsCollection_Contains(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,false)>=0;
internal static IntPtr DordeRo_Converters_Plumbing_IConversionResultsCollection_getitem(HandleRef p0,int p1)=>S.Item<IntPtr>(p0,p1);
internal static IntPtr DordeRo_Converters_Plumbing_IConversionResultsCollection_getitemcopy(HandleRef p0,int p1)=>S.Item<IntPtr>(p0,p1);
internal static IntPtr DordeRo_Converters_Plumbing_IConversionResultsCollection_GetRange(HandleRef p0,int p1,int p2)=>S.GetRange(p0,p1,p2);
internal static int DordeRo_Converters_Plumbing_IConversionResultsCollection_IndexOf(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,false);
internal static void DordeRo_Converters_Plumbing_IConversionResultsCollection_Insert(HandleRef p0,int p1,HandleRef p2)=>S.Insert(p0,p1,p2);
internal static void DordeRo_Converters_Plumbing_IConversionResultsCollection_InsertRange(HandleRef p0,int p1,HandleRef p2)=>S.InsertRange(p0,p1,p2);
internal static int DordeRo_Converters_Plumbing_IConversionResultsCollection_LastIndexOf(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,true);
internal static bool DordeRo_Converters_Plumbing_IConversionResultsCollection_Remove(HandleRef p0,HandleRef p1)=>S.Remove(p0,p1);
internal static void DordeRo_Converters_Plumbing_IConversionResultsCollection_RemoveAt(HandleRef p0,int p1)=>S.RemoveRange(p0,p1,1);
internal static void DordeRo_Converters_Plumbing_IConversionResultsCollection_RemoveRange(HandleRef p0,int p1,int p2)=>S.RemoveRange(p0,p1,p2);
internal static IntPtr DordeRo_Converters_Plumbing_IConversionResultsCollection_Repeat(HandleRef p0,int p1)=>S.Repeat("IConversionResultsCollection",p0,p1);
internal static void DordeRo_Converters_Plumbing_IConversionResultsCollection_reserve(HandleRef p0,uint p1){}
internal static void DordeRo_Converters_Plumbing_IConversionResultsCollection_Reverse__SWIG_0(HandleRef p0)=>S.Reverse(p0,0,-1);
internal static void DordeRo_Converters_Plumbing_IConversionResultsCollection_Reverse__SWIG_1(HandleRef p0,int p1,int p2)=>S.Reverse(p0,p1,p2);
internal static void DordeRo_Converters_Plumbing_IConversionResultsCollection_setitem(HandleRef p0,int p1,HandleRef p2)=>S.SetItem(p0,p1,p2);
internal static void DordeRo_Converters_Plumbing_IConversionResultsCollection_SetRange(HandleRef p0,int p1,HandleRef p2)=>S.SetRange(p0,p1,p2);
internal static uint DordeRo_Converters_Plumbing_IConversionResultsCollection_size(HandleRef p0)=>(uint)S.Count(p0);
internal static int DordeRo_Converters_Plumbing_ImageWatermark_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Converters_Plumbing_ImageWatermark_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static string DordeRo_Converters_Plumbing_ImageWatermark_GetPath(HandleRef p0)=>S.G<string>(p0,"Path");
internal static bool DordeRo_Converters_Plumbing_ImageWatermark_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static void DordeRo_Converters_Plumbing_ImageWatermark_OnMemorySizeChanged(HandleRef p0){}
internal static void DordeRo_Converters_Plumbing_ImageWatermark_SetPath(HandleRef p0,string p1)=>S.Set(p0,"Path",p1);
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_AddSourceFile(HandleRef p0,string p1){}
internal static bool DordeRo_Converters_Plumbing_IPdfToWordConverter_AutoRotate_get(HandleRef p0)=>S.G<bool>(p0,"AutoRotate");
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_AutoRotate_set(HandleRef p0,bool p1)=>S.Set(p0,"AutoRotate",p1);
internal static bool DordeRo_Converters_Plumbing_IPdfToWordConverter_AverageCharacterScaling_get(HandleRef p0)=>S.G<bool>(p0,"AverageCharacterScaling");
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_AverageCharacterScaling_set(HandleRef p0,bool p1)=>S.Set(p0,"AverageCharacterScaling",p1);
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_Convert(HandleRef p0){}
internal static bool DordeRo_Converters_Plumbing_IPdfToWordConverter_DetectLists_get(HandleRef p0)=>S.G<bool>(p0,"DetectLists");
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_DetectLists_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectLists",p1);
internal static bool DordeRo_Converters_Plumbing_IPdfToWordConverter_DetectStyles_get(HandleRef p0)=>S.G<bool>(p0,"DetectStyles");
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_DetectStyles_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectStyles",p1);
internal static bool DordeRo_Converters_Plumbing_IPdfToWordConverter_DetectTables_get(HandleRef p0)=>S.G<bool>(p0,"DetectTables");
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_DetectTables_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectTables",p1);
internal static bool DordeRo_Converters_Plumbing_IPdfToWordConverter_DetectToc_get(HandleRef p0)=>S.G<bool>(p0,"DetectToc");
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_DetectToc_set(HandleRef p0,bool p1)=>S.Set(p0,"DetectToc",p1);
internal static IntPtr DordeRo_Converters_Plumbing_IPdfToWordConverter_DynamicCast(HandleRef p0)=>S.Cast(p0,"IPdfToWordConverter");
internal static int DordeRo_Converters_Plumbing_IPdfToWordConverter_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static IntPtr DordeRo_Converters_Plumbing_IPdfToWordConverter_GetPageRange(HandleRef p0)=>S.G<IntPtr>(p0,"PageRange","PageRange");
internal static string DordeRo_Converters_Plumbing_IPdfToWordConverter_GetPassword(HandleRef p0)=>S.G<string>(p0,"Password");
internal static IntPtr DordeRo_Converters_Plumbing_IPdfToWordConverter_GetResults(HandleRef p0)=>S.G<IntPtr>(p0,"Results","IConversionResultsCollection");
internal static string DordeRo_Converters_Plumbing_IPdfToWordConverter_GetTextRecoveryLanguage(HandleRef p0)=>S.G<string>(p0,"TextRecoveryLanguage");
internal static int DordeRo_Converters_Plumbing_IPdfToWordConverter_HeaderAndFooterMode_get(HandleRef p0)=>S.G<int>(p0,"HeaderAndFooterMode");
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_HeaderAndFooterMode_set(HandleRef p0,int p1)=>S.Set(p0,"HeaderAndFooterMode",p1);
internal static int DordeRo_Converters_Plumbing_IPdfToWordConverter_ImageAnchoringMode_get(HandleRef p0)=>S.G<int>(p0,"ImageAnchoringMode");
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_ImageAnchoringMode_set(HandleRef p0,int p1)=>S.Set(p0,"ImageAnchoringMode",p1);
internal static bool DordeRo_Converters_Plumbing_IPdfToWordConverter_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static bool DordeRo_Converters_Plumbing_IPdfToWordConverter_KeepCharacterSpacing_get(HandleRef p0)=>S.G<bool>(p0,"KeepCharacterSpacing");
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_KeepCharacterSpacing_set(HandleRef p0,bool p1)=>S.Set(p0,"KeepCharacterSpacing",p1);
internal static int DordeRo_Converters_Plumbing_IPdfToWordConverter_MarkupAnnotConversionType_get(HandleRef p0)=>S.G<int>(p0,"MarkupAnnotConversionType");
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_MarkupAnnotConversionType_set(HandleRef p0,int p1)=>S.Set(p0,"MarkupAnnotConversionType",p1);
internal static int DordeRo_Converters_Plumbing_IPdfToWordConverter_OutputType_get(HandleRef p0)=>S.G<int>(p0,"OutputType");
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_OutputType_set(HandleRef p0,int p1)=>S.Set(p0,"OutputType",p1);
internal static int DordeRo_Converters_Plumbing_IPdfToWordConverter_ReconstructionMode_get(HandleRef p0)=>S.G<int>(p0,"ReconstructionMode");
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_ReconstructionMode_set(HandleRef p0,int p1)=>S.Set(p0,"ReconstructionMode",p1);
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_SetPageRange(HandleRef p0,HandleRef p1)=>S.Set(p0,"PageRange",p1);
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_SetPassword(HandleRef p0,string p1)=>S.Set(p0,"Password",p1);
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_SetTextRecoveryLanguage(HandleRef p0,string p1)=>S.Set(p0,"TextRecoveryLanguage",p1);
internal static int DordeRo_Converters_Plumbing_IPdfToWordConverter_TextRecoveryEngine_get(HandleRef p0)=>S.G<int>(p0,"TextRecoveryEngine");
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_TextRecoveryEngine_set(HandleRef p0,int p1)=>S.Set(p0,"TextRecoveryEngine",p1);
internal static int DordeRo_Converters_Plumbing_IPdfToWordConverter_TextRecoveryEngineNse_get(HandleRef p0)=>S.G<int>(p0,"TextRecoveryEngineNse");
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_TextRecoveryEngineNse_set(HandleRef p0,int p1)=>S.Set(p0,"TextRecoveryEngineNse",p1);
internal static int DordeRo_Converters_Plumbing_IPdfToWordConverter_TextRecoveryNseType_get(HandleRef p0)=>S.G<int>(p0,"TextRecoveryNseType");
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_TextRecoveryNseType_set(HandleRef p0,int p1)=>S.Set(p0,"TextRecoveryNseType",p1);
internal static int DordeRo_Converters_Plumbing_IPdfToWordConverter_TextRecoveryType_get(HandleRef p0)=>S.G<int>(p0,"TextRecoveryType");
internal static void DordeRo_Converters_Plumbing_IPdfToWordConverter_TextRecoveryType_set(HandleRef p0,int p1)=>S.Set(p0,"TextRecoveryType",p1);
internal static IntPtr DordeRo_Converters_Plumbing_PdfAConversionResult_DynamicCast(HandleRef p0)=>S.Cast(p0,"PdfAConversionResult");
internal static int DordeRo_Converters_Plumbing_PdfAConversionResult_PdfAStatus_get(HandleRef p0)=>S.G<int>(p0,"PdfAStatus");
internal static int DordeRo_Converters_Plumbing_PdfAConversionResult_PdfType_get(HandleRef p0)=>S.G<int>(p0,"PdfType");
internal static IntPtr DordeRo_Converters_Plumbing_PdfAConversionResult_SWIGSmartPtrUpcast(IntPtr p0)=>S.Up(p0);
internal static IntPtr DordeRo_Converters_Plumbing_SelectedArea_GetArea(HandleRef p0)=>S.G<IntPtr>(p0,"Area","Rectangle");
internal static IntPtr DordeRo_Converters_Plumbing_SelectedArea_GetLocation(HandleRef p0)=>S.G<IntPtr>(p0,"Location","Point");
internal static int DordeRo_Converters_Plumbing_SelectedArea_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Converters_Plumbing_SelectedArea_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static int DordeRo_Converters_Plumbing_SelectedArea_Height_get(HandleRef p0)=>S.G<int>(p0,"Height");
internal static bool DordeRo_Converters_Plumbing_SelectedArea_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static void DordeRo_Converters_Plumbing_SelectedArea_OnMemorySizeChanged(HandleRef p0){}
internal static int DordeRo_Converters_Plumbing_SelectedArea_Page_get(HandleRef p0)=>S.G<int>(p0,"Page");
internal static void DordeRo_Converters_Plumbing_SelectedArea_Page_set(HandleRef p0,int p1)=>S.Set(p0,"Page",p1);
internal static IntPtr DordeRo_Converters_Plumbing_SelectedArea_Parse(string p0)=>default(IntPtr);
internal static void DordeRo_Converters_Plumbing_SelectedArea_SetArea(HandleRef p0,HandleRef p1)=>S.Set(p0,"Area",p1);
internal static string DordeRo_Converters_Plumbing_SelectedArea_ToString(HandleRef p0)=>default(string);
internal static int DordeRo_Converters_Plumbing_SelectedArea_Width_get(HandleRef p0)=>S.G<int>(p0,"Width");
internal static void DordeRo_Converters_Plumbing_SelectedAreas_Add(HandleRef p0,HandleRef p1){}
internal static int DordeRo_Converters_Plumbing_SelectedAreas_Count_get(HandleRef p0)=>S.G<int>(p0,"Count");
internal static int DordeRo_Converters_Plumbing_SelectedAreas_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Converters_Plumbing_SelectedAreas_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static IntPtr DordeRo_Converters_Plumbing_SelectedAreas_GetSelectedAreas(HandleRef p0)=>S.G<IntPtr>(p0,"SelectedAreas","SelectedAreasCollection");
internal static bool DordeRo_Converters_Plumbing_SelectedAreas_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static void DordeRo_Converters_Plumbing_SelectedAreas_OnMemorySizeChanged(HandleRef p0){}
internal static IntPtr DordeRo_Converters_Plumbing_SelectedAreas_Parse(string p0)=>default(IntPtr);
internal static string DordeRo_Converters_Plumbing_SelectedAreas_ToString(HandleRef p0)=>default(string);
internal static void DordeRo_Converters_Plumbing_SelectedAreasCollection_Add(HandleRef p0,HandleRef p1)=>S.Add(p0,p1);
internal static void DordeRo_Converters_Plumbing_SelectedAreasCollection_AddRange(HandleRef p0,HandleRef p1)=>S.InsertRange(p0,-1,p1);
internal static uint DordeRo_Converters_Plumbing_SelectedAreasCollection_capacity(HandleRef p0)=>(uint)S.Count(p0);
internal static void DordeRo_Converters_Plumbing_SelectedAreasCollection_Clear(HandleRef p0)=>S.Clear(p0);
internal static bool DordeRo_Converters_Plumbing_SelectedAreasCollection_Contains(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,false)>=0;
internal static IntPtr DordeRo_Converters_Plumbing_SelectedAreasCollection_getitem(HandleRef p0,int p1)=>S.Item<IntPtr>(p0,p1);
internal static IntPtr DordeRo_Converters_Plumbing_SelectedAreasCollection_getitemcopy(HandleRef p0,int p1)=>S.Item<IntPtr>(p0,p1);
internal static IntPtr DordeRo_Converters_Plumbing_SelectedAreasCollection_GetRange(HandleRef p0,int p1,int p2)=>S.GetRange(p0,p1,p2);
internal static int DordeRo_Converters_Plumbing_SelectedAreasCollection_IndexOf(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,false);
internal static void DordeRo_Converters_Plumbing_SelectedAreasCollection_Insert(HandleRef p0,int p1,HandleRef p2)=>S.Insert(p0,p1,p2);
internal static void DordeRo_Converters_Plumbing_SelectedAreasCollection_InsertRange(HandleRef p0,int p1,HandleRef p2)=>S.InsertRange(p0,p1,p2);
internal static int DordeRo_Converters_Plumbing_SelectedAreasCollection_LastIndexOf(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,true);
internal static bool DordeRo_Converters_Plumbing_SelectedAreasCollection_Remove(HandleRef p0,HandleRef p1)=>S.Remove(p0,p1);
internal static void DordeRo_Converters_Plumbing_SelectedAreasCollection_RemoveAt(HandleRef p0,int p1)=>S.RemoveRange(p0,p1,1);
internal static void DordeRo_Converters_Plumbing_SelectedAreasCollection_RemoveRange(HandleRef p0,int p1,int p2)=>S.RemoveRange(p0,p1,p2);
internal static IntPtr DordeRo_Converters_Plumbing_SelectedAreasCollection_Repeat(HandleRef p0,int p1)=>S.Repeat("SelectedAreasCollection",p0,p1);
internal static void DordeRo_Converters_Plumbing_SelectedAreasCollection_reserve(HandleRef p0,uint p1){}
internal static void DordeRo_Converters_Plumbing_SelectedAreasCollection_Reverse__SWIG_0(HandleRef p0)=>S.Reverse(p0,0,-1);
internal static void DordeRo_Converters_Plumbing_SelectedAreasCollection_Reverse__SWIG_1(HandleRef p0,int p1,int p2)=>S.Reverse(p0,p1,p2);
internal static void DordeRo_Converters_Plumbing_SelectedAreasCollection_setitem(HandleRef p0,int p1,HandleRef p2)=>S.SetItem(p0,p1,p2);
internal static void DordeRo_Converters_Plumbing_SelectedAreasCollection_SetRange(HandleRef p0,int p1,HandleRef p2)=>S.SetRange(p0,p1,p2);
internal static uint DordeRo_Converters_Plumbing_SelectedAreasCollection_size(HandleRef p0)=>(uint)S.Count(p0);
internal static int DordeRo_Converters_Plumbing_TextWatermark_Angle_get(HandleRef p0)=>S.G<int>(p0,"Angle");
internal static void DordeRo_Converters_Plumbing_TextWatermark_Angle_set(HandleRef p0,int p1)=>S.Set(p0,"Angle",p1);
internal static bool DordeRo_Converters_Plumbing_TextWatermark_Background_get(HandleRef p0)=>S.G<bool>(p0,"Background");
internal static void DordeRo_Converters_Plumbing_TextWatermark_Background_set(HandleRef p0,bool p1)=>S.Set(p0,"Background",p1);
internal static bool DordeRo_Converters_Plumbing_TextWatermark_Fill_get(HandleRef p0)=>S.G<bool>(p0,"Fill");
internal static void DordeRo_Converters_Plumbing_TextWatermark_Fill_set(HandleRef p0,bool p1)=>S.Set(p0,"Fill",p1);
internal static IntPtr DordeRo_Converters_Plumbing_TextWatermark_GetColor(HandleRef p0)=>S.G<IntPtr>(p0,"Color","Color");
internal static int DordeRo_Converters_Plumbing_TextWatermark_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Converters_Plumbing_TextWatermark_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static string DordeRo_Converters_Plumbing_TextWatermark_GetText(HandleRef p0)=>S.G<string>(p0,"Text");
internal static string DordeRo_Converters_Plumbing_TextWatermark_GetUrl(HandleRef p0)=>S.G<string>(p0,"Url");
internal static bool DordeRo_Converters_Plumbing_TextWatermark_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static float DordeRo_Converters_Plumbing_TextWatermark_LineWeight_get(HandleRef p0)=>S.G<float>(p0,"LineWeight");
internal static void DordeRo_Converters_Plumbing_TextWatermark_LineWeight_set(HandleRef p0,float p1)=>S.Set(p0,"LineWeight",p1);
internal static void DordeRo_Converters_Plumbing_TextWatermark_OnMemorySizeChanged(HandleRef p0){}
internal static IntPtr DordeRo_Converters_Plumbing_TextWatermark_Parse(string p0)=>S.New("TextWatermark");
internal static bool DordeRo_Converters_Plumbing_TextWatermark_SerifFont_get(HandleRef p0)=>S.G<bool>(p0,"SerifFont");
internal static void DordeRo_Converters_Plumbing_TextWatermark_SerifFont_set(HandleRef p0,bool p1)=>S.Set(p0,"SerifFont",p1);
internal static void DordeRo_Converters_Plumbing_TextWatermark_SetColor(HandleRef p0,HandleRef p1)=>S.Set(p0,"Color",p1);
internal static void DordeRo_Converters_Plumbing_TextWatermark_SetText(HandleRef p0,string p1)=>S.Set(p0,"Text",p1);
internal static void DordeRo_Converters_Plumbing_TextWatermark_SetUrl(HandleRef p0,string p1)=>S.Set(p0,"Url",p1);
internal static bool DordeRo_Converters_Plumbing_TextWatermark_Stroke_get(HandleRef p0)=>S.G<bool>(p0,"Stroke");
internal static void DordeRo_Converters_Plumbing_TextWatermark_Stroke_set(HandleRef p0,bool p1)=>S.Set(p0,"Stroke",p1);
internal static string DordeRo_Converters_Plumbing_TextWatermark_ToString(HandleRef p0)=>default(string);
internal static IntPtr new_DordeRo_Converters_PdfToDataConverter()=>S.New("PdfToDataConverter");
internal static IntPtr new_DordeRo_Converters_PdfToDataConverterBase()=>S.New("PdfToDataConverterBase");
internal static IntPtr new_DordeRo_Converters_PdfToExcelConverter()=>S.Ref(new DordeRo.NativeStandIn.Obj("PdfToExcelConverter"){Props={["OutputType"]=1}});
internal static IntPtr new_DordeRo_Converters_PdfToExcelConverterBase()=>S.New("PdfToExcelConverterBase");
internal static IntPtr new_DordeRo_Converters_PdfToHtmlConverter()=>S.New("PdfToHtmlConverter");
internal static IntPtr new_DordeRo_Converters_PdfToHtmlConverterBase()=>S.New("PdfToHtmlConverterBase");
internal static IntPtr new_DordeRo_Converters_PdfToImageConverter()=>S.New("PdfToImageConverter");
internal static IntPtr new_DordeRo_Converters_PdfToImageConverterBase()=>S.New("PdfToImageConverterBase");
internal static IntPtr new_DordeRo_Converters_PdfToJsonConverter()=>S.New("PdfToJsonConverter");
internal static IntPtr new_DordeRo_Converters_PdfToMarkdownConverter()=>S.New("PdfToMarkdownConverter");
internal static IntPtr new_DordeRo_Converters_PdfToPdfAConverter()=>S.New("PdfToPdfAConverter");
internal static IntPtr new_DordeRo_Converters_PdfToPdfAConverterBase()=>S.New("PdfToPdfAConverterBase");
internal static IntPtr new_DordeRo_Converters_PdfToPdfConverter()=>S.New("PdfToPdfConverter");
internal static IntPtr new_DordeRo_Converters_PdfToPdfConverterBase()=>S.New("PdfToPdfConverterBase");
internal static IntPtr new_DordeRo_Converters_PdfToPowerPointConverter()=>S.New("PdfToPowerPointConverter");
internal static IntPtr new_DordeRo_Converters_PdfToPowerPointConverterBase()=>S.New("PdfToPowerPointConverterBase");
internal static IntPtr new_DordeRo_Converters_PdfToTextConverter()=>S.New("PdfToTextConverter");
internal static IntPtr new_DordeRo_Converters_PdfToTextConverterBase()=>S.New("PdfToTextConverterBase");
internal static IntPtr new_DordeRo_Converters_PdfToWordConverter()=>S.New("PdfToWordConverter");
internal static IntPtr new_DordeRo_Converters_PdfToWordConverterBase()=>S.New("PdfToWordConverterBase");
internal static IntPtr new_DordeRo_Converters_Plumbing_IConversionResult()=>S.New("IConversionResult");
internal static IntPtr new_DordeRo_Converters_Plumbing_IConversionResultsCollection__SWIG_0()=>S.New("IConversionResultsCollection");
internal static IntPtr new_DordeRo_Converters_Plumbing_IConversionResultsCollection__SWIG_1(HandleRef p0)=>S.Copy("IConversionResultsCollection",p0);
internal static IntPtr new_DordeRo_Converters_Plumbing_IConversionResultsCollection__SWIG_2(int p0)=>S.New("IConversionResultsCollection");
internal static IntPtr new_DordeRo_Converters_Plumbing_ImageWatermark()=>S.New("ImageWatermark");
internal static IntPtr new_DordeRo_Converters_Plumbing_IPdfToWordConverter()=>S.New("IPdfToWordConverter");
internal static IntPtr new_DordeRo_Converters_Plumbing_PdfAConversionResult(string p0,int p1,int p2,int p3)=>S.New("PdfAConversionResult");
internal static IntPtr new_DordeRo_Converters_Plumbing_SelectedArea__SWIG_0(int p0,int p1,int p2,int p3,int p4)=>S.New("SelectedArea");
internal static IntPtr new_DordeRo_Converters_Plumbing_SelectedArea__SWIG_1(int p0,HandleRef p1,int p2,int p3)=>S.New("SelectedArea");
internal static IntPtr new_DordeRo_Converters_Plumbing_SelectedArea__SWIG_2(int p0,HandleRef p1)=>S.New("SelectedArea");
internal static IntPtr new_DordeRo_Converters_Plumbing_SelectedAreas()=>S.New("SelectedAreas");
internal static IntPtr new_DordeRo_Converters_Plumbing_SelectedAreasCollection__SWIG_0()=>S.New("SelectedAreasCollection");
internal static IntPtr new_DordeRo_Converters_Plumbing_SelectedAreasCollection__SWIG_1(HandleRef p0)=>S.Copy("SelectedAreasCollection",p0);
internal static IntPtr new_DordeRo_Converters_Plumbing_SelectedAreasCollection__SWIG_2(int p0)=>S.New("SelectedAreasCollection");
internal static IntPtr new_DordeRo_Converters_Plumbing_TextWatermark()=>S.New("TextWatermark");
}
