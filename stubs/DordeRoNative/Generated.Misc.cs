// Stand-in for the native engine (libDordeRoNative): its entry points, generated from their call sites.
// Each line delegates to the object store in Store.cs; a member declared by hand in another file of this
// folder is left out here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using S = DordeRo.NativeStandIn.Store;

partial class DordeRoNativePINVOKE {
internal static IntPtr Converter_SourceFile_GetDataBase(HandleRef p0)=>S.G<IntPtr>(p0,"DataBase");
internal static IntPtr Converter_SourceFile_GetDocument(HandleRef p0)=>S.G<IntPtr>(p0,"Document","Document");
internal static int Converter_SourceFile_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static string Converter_SourceFile_GetPath(HandleRef p0)=>S.G<string>(p0,"Path");
internal static void Converter_SourceFile_OnMemorySizeChanged(HandleRef p0){}
internal static void delete_Converter_SourceFile(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_BytesArray(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_FloatsArray(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Language_Language(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_PageRange(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_PagesArray(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Plumbing_Document(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Plumbing_ICatalog(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Plumbing_IPagesCollection(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_ProgressEventArgs(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_StringsArray(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_WarningEventArgs(HandleRef p0)=>S.Del(p0);
internal static void DordeRo_BytesArray_Add(HandleRef p0,byte p1)=>S.Add(p0,p1);
internal static void DordeRo_BytesArray_AddRange(HandleRef p0,HandleRef p1)=>S.InsertRange(p0,-1,p1);
internal static uint DordeRo_BytesArray_capacity(HandleRef p0)=>(uint)S.Count(p0);
internal static void DordeRo_BytesArray_Clear(HandleRef p0)=>S.Clear(p0);
internal static bool DordeRo_BytesArray_Contains(HandleRef p0,byte p1)=>S.IndexOf(p0,p1,false)>=0;
internal static byte DordeRo_BytesArray_getitem(HandleRef p0,int p1)=>S.Item<byte>(p0,p1);
internal static byte DordeRo_BytesArray_getitemcopy(HandleRef p0,int p1)=>S.Item<byte>(p0,p1);
internal static IntPtr DordeRo_BytesArray_GetRange(HandleRef p0,int p1,int p2)=>S.GetRange(p0,p1,p2);
internal static int DordeRo_BytesArray_IndexOf(HandleRef p0,byte p1)=>S.IndexOf(p0,p1,false);
internal static void DordeRo_BytesArray_Insert(HandleRef p0,int p1,byte p2)=>S.Insert(p0,p1,p2);
internal static void DordeRo_BytesArray_InsertRange(HandleRef p0,int p1,HandleRef p2)=>S.InsertRange(p0,p1,p2);
internal static int DordeRo_BytesArray_LastIndexOf(HandleRef p0,byte p1)=>S.IndexOf(p0,p1,true);
internal static bool DordeRo_BytesArray_Remove(HandleRef p0,byte p1)=>S.Remove(p0,p1);
internal static void DordeRo_BytesArray_RemoveAt(HandleRef p0,int p1)=>S.RemoveRange(p0,p1,1);
internal static void DordeRo_BytesArray_RemoveRange(HandleRef p0,int p1,int p2)=>S.RemoveRange(p0,p1,p2);
internal static IntPtr DordeRo_BytesArray_Repeat(byte p0,int p1)=>S.Repeat("BytesArray",p0,p1);
internal static void DordeRo_BytesArray_reserve(HandleRef p0,uint p1){}
internal static void DordeRo_BytesArray_Reverse__SWIG_0(HandleRef p0)=>S.Reverse(p0,0,-1);
internal static void DordeRo_BytesArray_Reverse__SWIG_1(HandleRef p0,int p1,int p2)=>S.Reverse(p0,p1,p2);
internal static void DordeRo_BytesArray_setitem(HandleRef p0,int p1,byte p2)=>S.SetItem(p0,p1,p2);
internal static void DordeRo_BytesArray_SetRange(HandleRef p0,int p1,HandleRef p2)=>S.SetRange(p0,p1,p2);
internal static uint DordeRo_BytesArray_size(HandleRef p0)=>(uint)S.Count(p0);
internal static void DordeRo_FloatsArray_Add(HandleRef p0,float p1)=>S.Add(p0,p1);
internal static void DordeRo_FloatsArray_AddRange(HandleRef p0,HandleRef p1)=>S.InsertRange(p0,-1,p1);
internal static uint DordeRo_FloatsArray_capacity(HandleRef p0)=>(uint)S.Count(p0);
internal static void DordeRo_FloatsArray_Clear(HandleRef p0)=>S.Clear(p0);
internal static bool DordeRo_FloatsArray_Contains(HandleRef p0,float p1)=>S.IndexOf(p0,p1,false)>=0;
internal static float DordeRo_FloatsArray_getitem(HandleRef p0,int p1)=>S.Item<float>(p0,p1);
internal static float DordeRo_FloatsArray_getitemcopy(HandleRef p0,int p1)=>S.Item<float>(p0,p1);
internal static IntPtr DordeRo_FloatsArray_GetRange(HandleRef p0,int p1,int p2)=>S.GetRange(p0,p1,p2);
internal static int DordeRo_FloatsArray_IndexOf(HandleRef p0,float p1)=>S.IndexOf(p0,p1,false);
internal static void DordeRo_FloatsArray_Insert(HandleRef p0,int p1,float p2)=>S.Insert(p0,p1,p2);
internal static void DordeRo_FloatsArray_InsertRange(HandleRef p0,int p1,HandleRef p2)=>S.InsertRange(p0,p1,p2);
internal static int DordeRo_FloatsArray_LastIndexOf(HandleRef p0,float p1)=>S.IndexOf(p0,p1,true);
internal static bool DordeRo_FloatsArray_Remove(HandleRef p0,float p1)=>S.Remove(p0,p1);
internal static void DordeRo_FloatsArray_RemoveAt(HandleRef p0,int p1)=>S.RemoveRange(p0,p1,1);
internal static void DordeRo_FloatsArray_RemoveRange(HandleRef p0,int p1,int p2)=>S.RemoveRange(p0,p1,p2);
internal static IntPtr DordeRo_FloatsArray_Repeat(float p0,int p1)=>S.Repeat("FloatsArray",p0,p1);
internal static void DordeRo_FloatsArray_reserve(HandleRef p0,uint p1){}
internal static void DordeRo_FloatsArray_Reverse__SWIG_0(HandleRef p0)=>S.Reverse(p0,0,-1);
internal static void DordeRo_FloatsArray_Reverse__SWIG_1(HandleRef p0,int p1,int p2)=>S.Reverse(p0,p1,p2);
internal static void DordeRo_FloatsArray_setitem(HandleRef p0,int p1,float p2)=>S.SetItem(p0,p1,p2);
internal static void DordeRo_FloatsArray_SetRange(HandleRef p0,int p1,HandleRef p2)=>S.SetRange(p0,p1,p2);
internal static uint DordeRo_FloatsArray_size(HandleRef p0)=>(uint)S.Count(p0);
// Language detection, a plain stand-in: each language scores the share of the text's words (its first 256 characters unless useEntireText) that are among its most common words.
static readonly Dictionary<string,string[]> CommonWords=new Dictionary<string,string[]>{
{"en","the of and to in is it that was for on are with as be at by this not have from or an they you he she we his her but".Split(' ')},
{"de","der die das und ist nicht ein eine zu den von mit sich des auf im dem es auch als an wie er sie ich wir aber noch wird sind".Split(' ')},
{"fr","le la les de des et est un une du en que qui dans pour pas sur ne au il elle avec ce se plus par je nous vous sont".Split(' ')},
{"es","el la los las de del y es en un una que no por con para se su al lo como pero sus le ya o este son muy".Split(' ')},
{"it","il la le di che e un una per non in del della con sono si lo gli da al ma come anche ho nel questo".Split(' ')},
{"nl","de het een en van is dat niet in op te zijn met voor er die maar ook als aan bij ze hij wij nog wordt".Split(' ')}};
static List<KeyValuePair<string,float>> LanguageScores(string t,bool all){t=t??"";var w=System.Text.RegularExpressions.Regex.Matches(all||t.Length<=256?t:t.Substring(0,256),@"\p{L}+").Cast<System.Text.RegularExpressions.Match>().Select(m=>m.Value.ToLowerInvariant()).ToList();
  return CommonWords.Select(c=>new KeyValuePair<string,float>(c.Key,w.Count==0?0:(float)w.Count(c.Value.Contains)/w.Count)).Where(c=>c.Value>0).OrderByDescending(c=>c.Value).ToList();}
internal static string DordeRo_Language_Language_Detect__SWIG_0(HandleRef p0,string p1,bool p2)=>LanguageScores(p1,p2).Select(c=>c.Key).FirstOrDefault();
internal static string DordeRo_Language_Language_Detect__SWIG_1(HandleRef p0,string p1)=>DordeRo_Language_Language_Detect__SWIG_0(p0,p1,true);
internal static void DordeRo_Language_Language_DetectLanguages(HandleRef p0,string p1,bool p2,HandleRef p3,HandleRef p4){S.Clear(p3);S.Clear(p4);foreach(var c in LanguageScores(p1,p2)){S.Add(p3,c.Key);S.Add(p4,c.Value);}}
internal static int DordeRo_Language_Language_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Language_Language_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static bool DordeRo_Language_Language_HarvestWords(HandleRef p0,string p1,string p2)=>default(bool);
internal static bool DordeRo_Language_Language_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static bool DordeRo_Language_Language_IsSoftHyphen(HandleRef p0,string p1,string p2,string p3)=>default(bool);
internal static bool DordeRo_Language_Language_IsWord(HandleRef p0,string p1,string p2)=>default(bool);
internal static void DordeRo_Language_Language_OnMemorySizeChanged(HandleRef p0){}
internal static int DordeRo_PageRange_Count_get(HandleRef p0)=>S.G<int>(p0,"Count");
internal static int DordeRo_PageRange_First_get(HandleRef p0)=>S.G<int>(p0,"First");
internal static int DordeRo_PageRange_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_PageRange_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static bool DordeRo_PageRange_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static int DordeRo_PageRange_Last_get(HandleRef p0)=>S.G<int>(p0,"Last");
internal static void DordeRo_PageRange_OnMemorySizeChanged(HandleRef p0){}
internal static void DordeRo_PagesArray_Add(HandleRef p0,int p1)=>S.Add(p0,p1);
internal static int DordeRo_PagesArray_getitem(HandleRef p0,int p1)=>S.Item<int>(p0,p1);
internal static void DordeRo_PagesArray_setitem(HandleRef p0,int p1,int p2)=>S.SetItem(p0,p1,p2);
internal static int DordeRo_PagesArray_size(HandleRef p0)=>S.Count(p0);
internal static bool DordeRo_Platform_Directory_CreateDirectory(string p0)=>default(bool);
internal static bool DordeRo_Platform_Directory_Delete__SWIG_0(string p0,bool p1)=>default(bool);
internal static bool DordeRo_Platform_Directory_Delete__SWIG_1(string p0)=>default(bool);
internal static bool DordeRo_Platform_Directory_Exists(string p0)=>default(bool);
internal static IntPtr DordeRo_Platform_Directory_GetContents(string p0,bool p1)=>S.New("StringsArray");
internal static string DordeRo_Platform_Directory_GetCurrentDirectory()=>default(string);
internal static IntPtr DordeRo_Platform_Directory_GetFiles(string p0,bool p1)=>S.New("StringsArray");
internal static IntPtr DordeRo_Platform_Directory_GetFolders(string p0,bool p1)=>S.New("StringsArray");
internal static bool DordeRo_Platform_File_Copy__SWIG_0(string p0,string p1,bool p2)=>default(bool);
internal static bool DordeRo_Platform_File_Copy__SWIG_1(string p0,string p1)=>default(bool);
internal static bool DordeRo_Platform_File_Delete(string p0)=>default(bool);
internal static bool DordeRo_Platform_File_Exists(string p0)=>default(bool);
internal static bool DordeRo_Platform_File_Move__SWIG_0(string p0,string p1,bool p2)=>default(bool);
internal static bool DordeRo_Platform_File_Move__SWIG_1(string p0,string p1)=>default(bool);
internal static string DordeRo_Platform_File_ReadAllText(string p0)=>default(string);
internal static bool DordeRo_Platform_File_WriteAllText(string p0,string p1)=>default(bool);
internal static string DordeRo_Platform_Path_ChangeExtension(string p0,string p1)=>default(string);
internal static string DordeRo_Platform_Path_ChangeFileName(string p0,string p1)=>default(string);
internal static string DordeRo_Platform_Path_Combine(string p0,string p1)=>default(string);
internal static string DordeRo_Platform_Path_GetDirectoryName(string p0)=>default(string);
internal static string DordeRo_Platform_Path_GetExecutablePath()=>default(string);
internal static string DordeRo_Platform_Path_GetExtension(string p0)=>default(string);
internal static string DordeRo_Platform_Path_GetFileName(string p0)=>default(string);
internal static string DordeRo_Platform_Path_GetFileNameWithoutExtension(string p0)=>default(string);
internal static string DordeRo_Platform_Path_GetFullPath(string p0)=>default(string);
internal static bool DordeRo_Platform_Path_IsRooted(string p0)=>default(bool);
internal static string DordeRo_Platform_Path_RemoveBackslash(string p0)=>default(string);
internal static string DordeRo_Platform_Platform_GetBuild()=>default(string);
internal static string DordeRo_Platform_Platform_GetFullVersion()=>default(string);
internal static string DordeRo_Platform_Platform_GetLogFilename()=>DordeRo.NativeStandIn.Tools.Get("LogFilename",null);
internal static string DordeRo_Platform_Platform_GetSupportDirectory()=>default(string);
internal static string DordeRo_Platform_Platform_GetVersion()=>default(string);
internal static int DordeRo_Platform_Platform_GetWarningLevel()=>int.Parse(DordeRo.NativeStandIn.Tools.Get("WarningLevel","0"));
internal static void DordeRo_Platform_Platform_SetLogFilename(string p0)=>DordeRo.NativeStandIn.Tools.Set("LogFilename",p0);
internal static void DordeRo_Platform_Platform_SetNativeTempFileIsAboutToBeCreatedCallback(global::DordeRo.Platform.Platform.TempFileIsAboutToBeCreatedCallback p0){}
internal static bool DordeRo_Platform_Platform_SetWarningLevel(int p0){DordeRo.NativeStandIn.Tools.Set("WarningLevel",p0.ToString());return true;}
internal static void DordeRo_Platform_Platform_SupportPlatformIndependentPaths(bool p0){}
internal static void DordeRo_Platform_Platform_Terminate(){}
internal static void DordeRo_Platform_Platform_WriteToLog(string p0){var f=DordeRo_Platform_Platform_GetLogFilename();if(string.IsNullOrEmpty(f))return;System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(f)));lock(DordeRo.NativeStandIn.Tools.Settings)System.IO.File.AppendAllText(f,p0+Environment.NewLine);}
internal static bool DordeRo_Plumbing_Document_Dirty_get(HandleRef p0)=>S.G<bool>(p0,"Dirty");
internal static void DordeRo_Plumbing_Document_Dirty_set(HandleRef p0,bool p1)=>S.Set(p0,"Dirty",p1);
internal static IntPtr DordeRo_Plumbing_Document_GetCatalog(HandleRef p0)=>S.G<IntPtr>(p0,"Catalog","ICatalog");
internal static string DordeRo_Plumbing_Document_GetExtension(HandleRef p0)=>S.G<string>(p0,"Extension");
internal static int DordeRo_Plumbing_Document_GetLastError(HandleRef p0)=>S.G<int>(p0,"LastError");
internal static int DordeRo_Plumbing_Document_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Plumbing_Document_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static int DordeRo_Plumbing_Document_GetObjectType(HandleRef p0)=>S.Kind(p0,typeof(global::DordeRo.Plumbing.DocumentType));
internal static string DordeRo_Plumbing_Document_GetPath(HandleRef p0)=>S.G<string>(p0,"Path");
internal static bool DordeRo_Plumbing_Document_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static bool DordeRo_Plumbing_Document_IsLoaded_get(HandleRef p0)=>S.G<bool>(p0,"IsLoaded");
internal static void DordeRo_Plumbing_Document_OnMemorySizeChanged(HandleRef p0){}
internal static int DordeRo_Plumbing_Document_OverwriteMode_get(HandleRef p0)=>S.G<int>(p0,"OverwriteMode");
internal static void DordeRo_Plumbing_Document_OverwriteMode_set(HandleRef p0,int p1)=>S.Set(p0,"OverwriteMode",p1);
internal static bool DordeRo_Plumbing_Document_RequiresOptimization_get(HandleRef p0)=>S.G<bool>(p0,"RequiresOptimization");
internal static void DordeRo_Plumbing_Document_RequiresOptimization_set(HandleRef p0,bool p1)=>S.Set(p0,"RequiresOptimization",p1);
internal static void DordeRo_Plumbing_Document_SetPath(HandleRef p0,string p1)=>S.Set(p0,"Path",p1);
internal static void DordeRo_Plumbing_Document_SetTemporaryPath(HandleRef p0,string p1)=>S.Set(p0,"TemporaryPath",p1);
internal static int DordeRo_Plumbing_ICatalog_GetCurrentPage(HandleRef p0)=>S.G<int>(p0,"CurrentPage");
internal static int DordeRo_Plumbing_ICatalog_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Plumbing_ICatalog_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static int DordeRo_Plumbing_ICatalog_GetObjectType(HandleRef p0)=>S.Kind(p0,typeof(global::DordeRo.Plumbing.CatalogType));
internal static IntPtr DordeRo_Plumbing_ICatalog_GetPages(HandleRef p0)=>S.G<IntPtr>(p0,"Pages","IPagesCollection");
internal static bool DordeRo_Plumbing_ICatalog_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static void DordeRo_Plumbing_ICatalog_OnMemorySizeChanged(HandleRef p0){}
internal static IntPtr DordeRo_Plumbing_IPagesCollection_DynamicCast(HandleRef p0)=>S.Cast(p0,"IPagesCollection");
internal static int DordeRo_Plumbing_IPagesCollection_GetNativeHashCode(HandleRef p0)=>S.Hash(p0);
internal static bool DordeRo_Plumbing_IPagesCollection_IsEqual(HandleRef p0,HandleRef p1)=>S.Eq(p0,p1);
internal static int DordeRo_Plumbing_IPagesCollection_PageCount_get(HandleRef p0)=>S.G<int>(p0,"PageCount");
internal static int DordeRo_ProgressEventArgs_MaxProgress_get(HandleRef p0)=>S.G<int>(p0,"MaxProgress");
internal static int DordeRo_ProgressEventArgs_Progress_get(HandleRef p0)=>S.G<int>(p0,"Progress");
internal static string DordeRo_ProgressEventArgs_StatusDescription_get(HandleRef p0)=>S.G<string>(p0,"StatusDescription");
internal static void DordeRo_StringsArray_Add(HandleRef p0,string p1)=>S.Add(p0,p1);
internal static string DordeRo_StringsArray_getitem(HandleRef p0,int p1)=>S.Item<string>(p0,p1);
internal static int DordeRo_StringsArray_size(HandleRef p0)=>S.Count(p0);
internal static IntPtr new_Converter_SourceFile__SWIG_0()=>S.New("SourceFile");
internal static IntPtr new_Converter_SourceFile__SWIG_1(string p0)=>S.New("SourceFile");
internal static IntPtr new_Converter_SourceFile__SWIG_2(HandleRef p0)=>S.New("SourceFile");
internal static IntPtr new_DordeRo_BytesArray__SWIG_0()=>S.New("BytesArray");
internal static IntPtr new_DordeRo_BytesArray__SWIG_1(HandleRef p0)=>S.Copy("BytesArray",p0);
internal static IntPtr new_DordeRo_BytesArray__SWIG_2(int p0)=>S.New("BytesArray");
internal static IntPtr new_DordeRo_FloatsArray__SWIG_0()=>S.New("FloatsArray");
internal static IntPtr new_DordeRo_FloatsArray__SWIG_1(HandleRef p0)=>S.Copy("FloatsArray",p0);
internal static IntPtr new_DordeRo_FloatsArray__SWIG_2(int p0)=>S.New("FloatsArray");
internal static IntPtr new_DordeRo_Language_Language()=>S.New("Language");
internal static IntPtr new_DordeRo_PagesArray__SWIG_0()=>S.New("PagesArray");
internal static IntPtr new_DordeRo_Plumbing_ICatalog()=>S.New("ICatalog");
internal static IntPtr new_DordeRo_Plumbing_IPagesCollection()=>S.New("IPagesCollection");
internal static IntPtr new_DordeRo_StringsArray__SWIG_0()=>S.New("StringsArray");
}
