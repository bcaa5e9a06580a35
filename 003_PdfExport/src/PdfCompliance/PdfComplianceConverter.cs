/*
 * Opens a PDF with Aspose.Pdf, strips its PDF/A compliance and saves it to the output path.
 * ConvertPdfFile returns 0 on success; if opening, stripping or saving throws, it writes the
 * exception message to the console and returns -1.
 */
using System;
using System.Runtime.CompilerServices;

namespace PdfCompliance{internal partial class PdfComplianceConverter{[MethodImpl(MethodImplOptions.NoInlining)]public static int ConvertPdfFile(object inputPath,object outputPath){int result=0;try{Aspose.Pdf.Document document=new Aspose.Pdf.Document((string)inputPath);RemoveCompliance(document);SaveDocument(document,outputPath);}catch(Exception exception){LogMessage(GetExceptionMessage(exception));result=-1;}return result;}
[MethodImpl(MethodImplOptions.NoInlining)]public PdfComplianceConverter(){InitializeRuntime();InitializeInstance(this);}
/// <summary>
/// Casts the untyped argument back to an Aspose document; any other type throws
/// InvalidCastException, which ConvertPdfFile turns into -1.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]internal static void RemoveCompliance(object document){((Aspose.Pdf.Document)document).RemovePdfaCompliance();}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void SaveDocument(object document,object path){((Aspose.Pdf.Document)document).Save((string)path);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetExceptionMessage(object exception){return((Exception)exception).Message;}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void LogMessage(object message){Console.WriteLine((string)message);}
[MethodImpl(MethodImplOptions.NoInlining)]internal static void InitializeRuntime(){Core.Stubs.Placeholder.Initialize();}
}}
