/*
 * Shrinks a PDF, opened with a password, by splitting it into one-page files in a per-call
 * temporary folder, optimizing each page with one shared OptimizationOptions object, and merging
 * the pages back into the output path. OptimizeDocument collects the page files in order in a
 * list, and MergeDocuments reads that list. If the merged file is not smaller than the input, the
 * original document is optimized whole and saved instead. Each one-line static wrapper casts its
 * object arguments and makes a single framework or Aspose call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace PdfOptimizer{internal partial class PdfOptimizer2{[MethodImpl(MethodImplOptions.NoInlining)]public static int OptimizeDocument(object inputPath,object password,object outputPath,int width,int height,int imageQuality,int maxResolution){int result=0;
// The scratch folder is the directory named by an environment variable plus a name formatted
// around a fresh GUID, so concurrent runs do not share page files.
string tempDirectory=(string)CombinePaths(ReadEnvironmentVariable(GetLocalizedText(10220)),FormatString(GetLocalizedText(10232),(object)CreateGuid()));
if(!DirectoryExists(tempDirectory)){CreateDirectory(tempDirectory);}
List<string>pageFiles=new List<string>();
// Start ticks are taken here so the final log can report elapsed time in 100-nanosecond ticks.
try{long startTicks;DateTime time=GetCurrentTime();startTicks=time.Ticks;
Aspose.Pdf.Document document=new Aspose.Pdf.Document((string)inputPath,(string)password);
Aspose.Pdf.Optimization.OptimizationOptions options=new Aspose.Pdf.Optimization.OptimizationOptions();
SetAllowReusePageContent(options,true);
SetCompressImages(GetImageCompressionOptions(options),true);
SetImageQuality(GetImageCompressionOptions(options),imageQuality);
SetResizeImages(GetImageCompressionOptions(options),true);
SetMaxResolution(GetImageCompressionOptions(options),maxResolution);
// Floors the resolution limit at 75: a requested maxResolution of 50 becomes 75, while 150 is
// kept.
if(GetMaxResolution(GetImageCompressionOptions(options))<75){SetMaxResolution(GetImageCompressionOptions(options),75);}
SetImageCompressionVersion(GetImageCompressionOptions(options),(Aspose.Pdf.Optimization.ImageCompressionVersion)3);
SetRemoveUnusedObjects(options,true);
SetRemoveUnusedStreams(options,true);
SetLinkDuplicateStreams(options,true);
SetAllowReusePageContent(options,true);
// Aspose pages are 1-based, and the page count is re-read from the source document on each pass.
for(int pageNumber=1;pageNumber<=GetPageCount(GetPages(document));pageNumber++){
// Only the first page keeps its fonts embedded. Because options is a single object changed on each
// pass, every later page is optimized with UnembedFonts on.
if(pageNumber!=1){SetUnembedFonts(options,true);}else{SetUnembedFonts(options,false);}
// Copies the page into a new one-page document and saves it to a file named from the scratch
// folder and the page number. The path is appended to pageFiles, so the list order sets the page
// order of the merged output.
Aspose.Pdf.Document pageDocument=new Aspose.Pdf.Document();AddPage(GetPages(pageDocument),GetPage(GetPages(document),pageNumber));string pageFile=(string)FormatThreeArgs(GetLocalizedText(10246),tempDirectory,(object)pageNumber);SaveDocumentTo(pageDocument,pageFile);pageFiles.Add(pageFile);FreeDocumentMemory(pageDocument);DisposeDocument(pageDocument);
// Reopens the saved page, optimizes it with the current options and overwrites the same file.
Aspose.Pdf.Document optimizedPage=new Aspose.Pdf.Document(pageFile);OptimizeResources3(optimizedPage,options);SaveDocumentTo(optimizedPage,pageFile);FreeDocumentMemory(optimizedPage);DisposeDocument(optimizedPage);
// Forces a collection after each page so the disposed per-page documents are reclaimed before the
// next page is built.
CollectGarbage();}
// MergeDocuments returns 1 on success. On 0, no size check or fallback runs and result stays 0.
if(MergeDocuments(outputPath,pageFiles)==1){FileInfo inputInfo=new FileInfo((string)inputPath);
// The result is 1 only if the merged file is strictly smaller: a 5,000,000-byte input merged to
// 3,200,000 bytes gives 1. An equal or larger size takes the else branch, which deletes the merged
// file, turns font unembedding off and saves the whole optimized original, returning 2 without
// comparing sizes again.
if(GetFileLength(new FileInfo((string)outputPath))<GetFileSize(inputInfo)){result=1;}
else{DeleteFile(outputPath);SetUnembedFonts(options,false);OptimizeResources3(document,options);SaveDocumentTo(document,outputPath);result=2;}}
// The source document stays open for the fallback branch, so it is freed and disposed only here.
CollectGarbage();FreeDocumentMemory(document);DisposeDocument(document);
// An exception from opening, optimizing or saving is shown in a message box and on the console and
// gives -1. The scratch folder and its page files are then removed recursively on both paths.
object message=GetLocalizedText(10272);time=GetCurrentTime();LogFormatted(message,(object)(time.Ticks-startTicks));}catch(Exception exception){ShowMessageBox(GetExceptionMessage(exception));LogMessage(GetExceptionMessage(exception));result=-1;}DeleteDirectory(tempDirectory,true);
return result;
}
/// <summary>
/// Merges entries, each a file path optionally followed by '|' and a password and by '|' and a page
/// list, into one document saved at outputPath. Returns 1 on success; if anything throws, it prints
/// the message and stack trace and returns 0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]public static int MergeDocuments(object outputPath,List<string>files){try{Aspose.Pdf.Document merged=new Aspose.Pdf.Document();
// An entry with no '|' gets an empty password and an empty page-list string. When the parser
// returns null or an empty list, every page from 1 to the source's count is taken. Pages are
// appended in entry order, then in list order.
foreach(string entry in files){char[]separators=new char[]{'|'};string[]parts=entry.Split(separators);string filePath=parts[0];string filePassword=parts.Length>1?parts[1]:"";Aspose.Pdf.Document source=new Aspose.Pdf.Document(filePath,String.IsNullOrEmpty(filePassword)?"":filePassword);List<int>pageNumbers=RangeParsing.IntSequenceParser.ParsePageList(parts.Length>2?parts[2]:"",source.Pages.Count);if(pageNumbers==null||pageNumbers.Count<1){pageNumbers=new List<int>();for(int pageNumber=1;pageNumber<=source.Pages.Count;pageNumber++){pageNumbers.Add(pageNumber);}}foreach(int pageNumber in pageNumbers){merged.Pages.Add(source.Pages[pageNumber]);}}merged.Save((string)outputPath);merged.FreeMemory();merged.Dispose();return 1;}catch(Exception exception){Console.WriteLine(LocalizedStrings.StringTable.iG7R3X4dwu(10296)+exception.Message+exception.StackTrace);return 0;}}
[MethodImpl(MethodImplOptions.NoInlining)]public PdfOptimizer2(){InitializeRuntime();InitializeInstance(this);}
/// <summary>
/// Looks up text by numeric id in the shared string table; OptimizeDocument uses it for the
/// variable name, file-name formats and the timing message.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetLocalizedText(int id){return LocalizedStrings.StringTable.iG7R3X4dwu(id);}
/// <summary>
/// Returns null when the variable is not set; Path.Combine then throws ArgumentNullException,
/// outside OptimizeDocument's try block.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object ReadEnvironmentVariable(object name){return Environment.GetEnvironmentVariable((string)name);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static Guid CreateGuid(){return Guid.NewGuid();}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object FormatString(object format,object arg){return String.Format((string)format,arg);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object CombinePaths(object first,object second){return Path.Combine((string)first,(string)second);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static bool DirectoryExists(object path){return Directory.Exists((string)path);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object CreateDirectory(object path){return Directory.CreateDirectory((string)path);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static DateTime GetCurrentTime(){return DateTime.Now;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetAllowReusePageContent(object options,bool value){((Aspose.Pdf.Optimization.OptimizationOptions)options).AllowReusePageContent=value;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetImageCompressionOptions(object options){return((Aspose.Pdf.Optimization.OptimizationOptions)options).ImageCompressionOptions;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetCompressImages(object options,bool value){((Aspose.Pdf.Optimization.ImageCompressionOptions)options).CompressImages=value;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetImageQuality(object options,int value){((Aspose.Pdf.Optimization.ImageCompressionOptions)options).ImageQuality=value;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetResizeImages(object options,bool value){((Aspose.Pdf.Optimization.ImageCompressionOptions)options).ResizeImages=value;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetMaxResolution(object options,int value){((Aspose.Pdf.Optimization.ImageCompressionOptions)options).MaxResolution=value;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetMaxResolution(object options){return((Aspose.Pdf.Optimization.ImageCompressionOptions)options).MaxResolution;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetImageCompressionVersion(object options,Aspose.Pdf.Optimization.ImageCompressionVersion value){((Aspose.Pdf.Optimization.ImageCompressionOptions)options).Version=value;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetRemoveUnusedObjects(object options,bool value){((Aspose.Pdf.Optimization.OptimizationOptions)options).RemoveUnusedObjects=value;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetRemoveUnusedStreams(object options,bool value){((Aspose.Pdf.Optimization.OptimizationOptions)options).RemoveUnusedStreams=value;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetLinkDuplicateStreams(object options,bool value){((Aspose.Pdf.Optimization.OptimizationOptions)options).LinkDuplcateStreams=value;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetUnembedFonts(object options,bool value){((Aspose.Pdf.Optimization.OptimizationOptions)options).UnembedFonts=value;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetPages(object document){return((Aspose.Pdf.Document)document).Pages;}
/// <summary>
/// The index is 1-based, matching the loop in OptimizeDocument.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetPage(object pages,int index){return((Aspose.Pdf.PageCollection)pages)[index];}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object AddPage(object pages,object page){return((Aspose.Pdf.PageCollection)pages).Add((Aspose.Pdf.Page)page);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object FormatThreeArgs(object format,object first,object second){return String.Format((string)format,first,second);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SaveDocumentTo(object document,object path){((Aspose.Pdf.Document)document).Save((string)path);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void FreeDocumentMemory(object document){((Aspose.Pdf.Document)document).FreeMemory();}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void DisposeDocument(object document){((Aspose.Pdf.Document)document).Dispose();}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void OptimizeResources3(object document,object options){((Aspose.Pdf.Document)document).OptimizeResources((Aspose.Pdf.Optimization.OptimizationOptions)options);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void CollectGarbage(){GC.Collect();}
[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetPageCount(object pages){return((Aspose.Pdf.PageCollection)pages).Count;}
/// <summary>
/// GetFileLength and GetFileSize both return FileInfo.Length in bytes; it is read from disk, so the
/// file must exist when it is called.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static long GetFileLength(object file){return((FileInfo)file).Length;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static long GetFileSize(object file){return((FileInfo)file).Length;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void DeleteFile(object path){File.Delete((string)path);}
/// <summary>
/// Treats the looked-up message as a composite format string filled with the single argument.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static void LogFormatted(object format,object arg){Console.WriteLine((string)format,arg);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetExceptionMessage(object exception){return((Exception)exception).Message;}
/// <summary>
/// MessageBox.Show is modal, so the console log and folder cleanup wait until the user closes the
/// box.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static System.Windows.Forms.DialogResult ShowMessageBox(object text){return System.Windows.Forms.MessageBox.Show((string)text);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void LogMessage(object message){Console.WriteLine((string)message);}
/// <summary>
/// With recursive set to true, the folder is removed together with every page file in it.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static void DeleteDirectory(object path,bool recursive){Directory.Delete((string)path,recursive);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void InitializeRuntime(){Core.Stubs.Placeholder.Initialize();}
}}
