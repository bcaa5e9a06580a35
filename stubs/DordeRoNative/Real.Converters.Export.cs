// Stand-in for the native engine (libDordeRoNative): CoreModel.Create and Export. The model keeps the
// PDF it was made from; Export writes that PDF's text (PdfPig) in the format the options' type names
// (WordOptions docx/rtf/txt, ExcelOptions xlsx, PowerPointOptions pptx, HtmlOptions html, TxtOptions
// txt, MarkdownOptions md), else the one the target's extension names, through the converters' writers.
using System;
using System.IO;
using System.Runtime.InteropServices;
using S = DordeRo.NativeStandIn.Store;
using DordeRo.NativeStandIn;

partial class DordeRoNativePINVOKE {
  internal static IntPtr DordeRo_Model_CoreModel_Create__SWIG_0(string p0) => CoreModelCreate(p0);
  internal static IntPtr DordeRo_Model_CoreModel_Create__SWIG_1(string p0, bool p1) => CoreModelCreate(p0);
  internal static IntPtr DordeRo_Model_CoreModel_Create__SWIG_2(string p0, HandleRef p1) => CoreModelCreate(p0, S.O(p1));
  internal static IntPtr DordeRo_Model_CoreModel_Create__SWIG_3(string p0, HandleRef p1, bool p2) => CoreModelCreate(p0, S.O(p1));
  internal static IntPtr DordeRo_Model_CoreModel_Create__SWIG_4(string p0, HandleRef p1, bool p2, bool p3) => CoreModelCreate(p0, S.O(p1));
  internal static void DordeRo_Model_CoreModel_Export__SWIG_0(HandleRef p0, string p1) => CoreModelExport(S.O(p0), p1, false, null);
  internal static void DordeRo_Model_CoreModel_Export__SWIG_1(HandleRef p0, string p1, bool p2) => CoreModelExport(S.O(p0), p1, p2, null);
  internal static void DordeRo_Model_CoreModel_Export__SWIG_2(HandleRef p0, string p1, HandleRef p2) => CoreModelExport(S.O(p0), p1, S.G<int>(p2, "OverwriteMode") == 1, S.O(p2));

  /// <summary>The model holds the pages of the options' PageRange (else all), opened with their Password.</summary>
  static IntPtr CoreModelCreate(string path, Obj options = null) {
    if (path == null || !File.Exists(path)) { S.Fail(3, path ?? ""); return IntPtr.Zero; }
    var o = new Obj("CoreModel"); o.Props["#bytes"] = File.ReadAllBytes(path); o.Props["#path"] = path;
    try { var t = new PdfText((byte[])o.Props["#bytes"], Conv.P<string>(options, "Password"), n => Conv.Range(options, n)); o.Props["#text"] = t; o.Props["PageCount"] = t.Text.Count; }
    catch (Exception) { S.Fail(1, "BadDataOpeningFile"); return IntPtr.Zero; }
    return S.Ref(o);
  }

  static void CoreModelExport(Obj m, string path, bool overwrite, Obj options) {
    if (m == null || !m.Props.ContainsKey("#text")) return;
    if (string.IsNullOrEmpty(path)) { S.Fail(6, "path", "path"); return; }
    if (File.Exists(path) && !overwrite) { S.Fail(1, "FileAlreadyExists"); return; }
    var t = (PdfText)m.Props["#text"]; var ext = Path.GetExtension(path).TrimStart('.').ToLowerInvariant();
    int wt = Conv.P<int>(options, "WordDocumentType");
    var k = options?.Cls == "WordOptions" ? (wt == 1 ? "rtf" : wt == 2 ? "txt" : wt == 5 ? "json" : "docx") : options?.Cls == "ExcelOptions" ? "xlsx" : options?.Cls == "PowerPointOptions" ? "pptx"
      : options?.Cls == "HtmlOptions" ? "html" : options?.Cls == "TxtOptions" ? "txt" : options?.Cls == "MarkdownOptions" ? "md"
      : ext == "doc" ? "docx" : ext == "htm" ? "html" : ext == "xls" ? "xlsx" : ext == "ppt" ? "pptx" : ext == "markdown" ? "md" : ext;
    try {
      Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
      if (k == "docx") Conv.Docx(t.Lines(), path);
      else if (k == "xlsx") Conv.Xlsx(t.Lines(), path);
      else if (k == "pptx") Conv.Pptx(t.Lines(), t.Size, path);
      else File.WriteAllText(path, Conv.TextOf(k == "html" || k == "md" || k == "json" || k == "rtf" || k == "csv" ? k : "txt", t.Lines(), t.Size,
        Path.GetFileNameWithoutExtension(path), new[] { Environment.NewLine, "\r\n", "\n" }[Conv.P<int>(options, "LineTerminator") % 3]), new System.Text.UTF8Encoding(false));
    } catch (IOException e) { S.Fail(3, path + ": " + e.Message); }
  }
}
