// Stand-in for the native engine (libDordeRoNative): xref repair, the transformers (watermarks,
// password and certificate security, OCR), the image-to-PDF creator, image files and the platform settings, done
// through PDFsharp and PdfPig, and the value objects (colours, points, rectangles, matrices) that keep their values.
// OCR is an engine that is not rebuilt: it recognises nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using DordeRo.NativeStandIn;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;
using X = PdfSharp.Pdf;
using S = DordeRo.NativeStandIn.Store;
using D = DordeRo.NativeStandIn.Doc;

namespace DordeRo.NativeStandIn {
  internal static class Tools {
    public static bool IsPdf(string path) {
      if (path == null || !File.Exists(path)) return false;
      var b = new byte[1024]; int n;
      using (var f = File.OpenRead(path)) n = f.Read(b, 0, b.Length);
      return System.Text.Encoding.ASCII.GetString(b, 0, n).Contains("%PDF-");
    }

    /// <summary>RepairResult: Repaired after rewriting the file read by PDFsharp (or, failing that, by PdfPig leniently); NotPDF, NoPages.</summary>
    public static int Rebuild(string src, string dst, bool overwrite) {
      if (src == null || !File.Exists(src)) { S.Fail(3, src ?? ""); return 0; }
      if (!IsPdf(src)) return 4;
      if (File.Exists(dst) && !overwrite) { S.Fail(1, "FileAlreadyExists"); return 0; }
      try {
        var p = PdfReader.Open(src, PdfDocumentOpenMode.Modify);
        if (p.PageCount == 0) return 2;
        p.Save(dst);
        return 1;
      } catch (Exception) { }
      try {
        using (var pig = UglyToad.PdfPig.PdfDocument.Open(src, new UglyToad.PdfPig.ParsingOptions { UseLenientParsing = true })) {
          if (pig.NumberOfPages == 0) return 2;
          var w = new UglyToad.PdfPig.Writer.PdfDocumentBuilder();
          for (int i = 1; i <= pig.NumberOfPages; i++) w.AddPage(pig, i);
          File.WriteAllBytes(dst, w.Build());
          return 1;
        }
      } catch (Exception) { return 3; }
    }

    /// <summary>One page per image, each the image's size, drawn through PDFsharp.</summary>
    public static X.PdfDocument FromImages(HandleRef paths) {
      var p = new X.PdfDocument();
      for (int i = 0; i < S.Count(paths); i++) {
        var path = S.Item<string>(paths, i);
        if (!File.Exists(path)) { S.Fail(3, path ?? ""); return null; }
        using (var img = XImage.FromFile(path)) {
          var pg = p.AddPage(); pg.Width = XUnit.FromPoint(img.PointWidth); pg.Height = XUnit.FromPoint(img.PointHeight);
          using (var g = XGraphics.FromPdfPage(pg)) g.DrawImage(img, 0, 0, img.PointWidth, img.PointHeight);
        }
      }
      return p;
    }
    public static Obj NewDoc(byte[] b, string path) {
      var d = new Obj("PdfDocument"); d.Props["#bytes"] = b; d.Props["Path"] = path; d.Props["Extension"] = ".pdf"; d.Props["IsLoaded"] = true;
      d.Props["Permissions"] = 0xF3C; D.Sync(d); return d;
    }

    /// <summary>Applies a transformer to a document and gives its result (OCR finds no words).</summary>
    public static Obj Transform(Obj d, Obj t) {
      var r = new Obj(t.Cls == "OcrTransformer" ? "OCRTransformationResult" : "TransformationResult"); r.Props["Document"] = d; r.Props["Status"] = 0;
      if (d == null || D.P(d, "#bytes") == null) { r.Props["Status"] = 1; return r; }
      var w = D.P(t, t.Cls == "TextWatermarkTransformer" ? "TextWatermark" : "ImageWatermark") as Obj;
      switch (t.Cls) {
        case "TextWatermarkTransformer":
          if (w != null) D.Edit(d, p => D.Watermark(p, S.Out<string>(D.P(w, "Text")), S.Out<bool>(D.P(w, "SerifFont")), S.Out<int>(D.P(w, "Angle")),
            D.P(w, "Fill") == null || S.Out<bool>(D.P(w, "Fill")), Rgb(D.P(w, "Color") as Obj), S.Out<bool>(D.P(w, "Stroke")), S.Out<float>(D.P(w, "LineWeight")), S.Out<bool>(D.P(w, "Background"))));
          break;
        case "ImageWatermarkTransformer":
          var path = w == null ? null : S.Out<string>(D.P(w, "Path"));
          if (path == null || !File.Exists(path)) { S.Fail(3, path ?? ""); break; }
          D.Edit(d, p => { using (var img = XImage.FromFile(path)) foreach (var pg in p.Pages) using (var g = XGraphics.FromPdfPage(pg))
            g.DrawImage(img, (pg.Width.Point - img.PointWidth) / 2, (pg.Height.Point - img.PointHeight) / 2, img.PointWidth, img.PointHeight); });
          break;
        case "PasswordSecurityTransformer":
        case "CertificateSecurityTransformer":
          var s = new Obj("PdfPasswordSecurityHandler"); d.Props["#protect"] = s;
          s.Props["OpenPassword"] = D.P(t, "UserPassword"); s.Props["OwnerPassword"] = D.P(t, "OwnerPassword");
          s.Props["Permissions"] = D.P(t, "Permission") ?? 0xF3C; s.Props["EncryptionAlgorithm"] = D.P(t, "EncryptionAlgorithm");
          break;
        default: r.Props["DocumentWordCount"] = 0; r.Props["OCRPageDetailsPageCount"] = S.Out<int>(D.P(d, "PageCount")); break;
      }
      var dir = S.Out<string>(D.P(t, "OutputFolder")); var src = S.Out<string>(D.P(d, "Path"));
      if (!string.IsNullOrEmpty(dir) && src != null) {
        var h = new HandleRef(null, S.Ref(d));
        D.Save(h, Path.Combine(dir, Path.GetFileName(src)), S.Out<int>(D.P(t, "OverwriteMode")));
      }
      return r;
    }

    // value objects: a Color keeps Red/Green/Blue/Alpha, a Point or Size X/Y, a Rectangle Left/Top/Right/Bottom (edges),
    // a Matrix A/B/C/D/Tx/Ty (a point maps to x*A + y*C + Tx, x*B + y*D + Ty), a TimeSpan its Seconds, a Uri its text.
    /// <summary>A new object of class cls holding the values under the comma-separated names.</summary>
    public static Obj Val(string cls, string names, params object[] v) { var o = new Obj(cls); var n = names.Split(','); for (int i = 0; i < n.Length; i++) o.Props[n[i]] = v[i]; return o; }
    /// <summary>Copies src's values (only the named ones, when names are given) into o; gives o.</summary>
    public static Obj Put(Obj o, HandleRef src, string names = null) {
      var s = S.O(src);
      if (o != null && s != null) lock (s) foreach (var kv in s.Props.ToList()) if (names == null || names.Split(',').Contains(kv.Key)) o.Props[kv.Key] = kv.Value;
      return o;
    }
    /// <summary>Orders two value objects by the named values in turn; a null one comes first.</summary>
    public static int Cmp(HandleRef a, HandleRef b, string names) {
      if (S.O(a) == null || S.O(b) == null) return (S.O(a) != null ? 1 : 0) - (S.O(b) != null ? 1 : 0);
      foreach (var n in names.Split(',')) { int c = S.G<double>(a, n).CompareTo(S.G<double>(b, n)); if (c != 0) return c; }
      return 0;
    }
    static readonly string[] Mx = { "A", "B", "C", "D", "Tx", "Ty" };
    static double[] M(HandleRef h) => Mx.Select(n => S.G<double>(h, n)).ToArray();
    /// <summary>Matrix h becomes l x r: a point goes through l, then r (Concat puts the given matrix first, ConcatRight after).</summary>
    public static void Mul(HandleRef h, HandleRef l, HandleRef r) {
      double[] a = M(l), b = M(r), m = { a[0] * b[0] + a[1] * b[2], a[0] * b[1] + a[1] * b[3], a[2] * b[0] + a[3] * b[2], a[2] * b[1] + a[3] * b[3], a[4] * b[0] + a[5] * b[2] + b[4], a[4] * b[1] + a[5] * b[3] + b[5] };
      for (int i = 0; i < 6; i++) S.Set(h, Mx[i], m[i]);
    }
    /// <summary>Scales the matrix's A, B, C and D by the factors given.</summary>
    public static void Scale(HandleRef h, params double[] f) { for (int i = 0; i < 4; i++) S.Set(h, Mx[i], S.G<double>(h, Mx[i]) * f[i]); }
    /// <summary>A text watermark's colour until one is set: opaque grey.</summary>
    public static Obj Grey() => Val("Color", "Red,Green,Blue,Alpha", (byte)128, (byte)128, (byte)128, (byte)255);
    /// <summary>A Color (grey when none is set) as the 0x00BBGGRR value that the drawing takes.</summary>
    static int Rgb(Obj c) { c = c ?? Grey(); return S.Out<int>(D.P(c, "Red")) | S.Out<int>(D.P(c, "Green")) << 8 | S.Out<int>(D.P(c, "Blue")) << 16; }

    public static readonly Dictionary<string, string> Settings = new Dictionary<string, string>();
    public static string Get(string k, string dflt) { lock (Settings) return Settings.TryGetValue(k, out var v) ? v : dflt; }
    public static void Set(string k, string v) { lock (Settings) Settings[k] = v; }
  }
}

partial class DordeRoNativePINVOKE {
  internal static bool DordeRo_Pdf_Repair_RepairXRef_IsPDF(string p0) => Tools.IsPdf(p0);
  internal static int DordeRo_Pdf_Repair_RepairXRef_Rebuild__SWIG_0(string p0, string p1) => Tools.Rebuild(p0, p1, false);
  internal static int DordeRo_Pdf_Repair_RepairXRef_Rebuild__SWIG_1(string p0, string p1, bool p2) => Tools.Rebuild(p0, p1, p2);

  // Loads the image file (System.Drawing): its size, resolution and pixel format; a missing or unreadable file fails the engine's way.
  internal static IntPtr DordeRo_Imaging_Image_Create__SWIG_1(string p0) {
    if (p0 == null || !File.Exists(p0)) { S.Fail(3, p0 ?? ""); return IntPtr.Zero; }
    try {
      using (var b = new System.Drawing.Bitmap(p0)) {
        var h = new HandleRef(null, S.New("Image")); var f = b.PixelFormat; bool ix = (f & System.Drawing.Imaging.PixelFormat.Indexed) != 0; int bits = System.Drawing.Image.GetPixelFormatSize(f);
        S.Set(h, "Width", b.Width); S.Set(h, "Height", b.Height); S.Set(h, "DpiX", (int)Math.Round(b.HorizontalResolution)); S.Set(h, "DpiY", (int)Math.Round(b.VerticalResolution));
        S.Set(h, "ImageType", (int)(bits == 1 ? DordeRo.Imaging.ImageType.Monochrome : f == System.Drawing.Imaging.PixelFormat.Format16bppGrayScale ? DordeRo.Imaging.ImageType.Grayscale : DordeRo.Imaging.ImageType.Color));
        S.Set(h, "BitsPerComponent", ix ? bits : bits >= 48 ? 16 : 8); S.Set(h, "IsPaletteUsed", ix); S.Set(h, "PaletteSize", ix ? b.Palette.Entries.Length : 0); S.Set(h, "IsAlphaUsed", System.Drawing.Image.IsAlphaPixelFormat(f));
        return h.Handle;
      }
    }
    catch (ArgumentException) { S.Fail(1, "BadDataOpeningFile"); return IntPtr.Zero; }
  }
  internal static IntPtr DordeRo_Pdf_Creators_PdfCreatorFromImages_CreatePdfDocument(HandleRef p0, HandleRef p1) {
    var p = Tools.FromImages(p1); return p == null ? IntPtr.Zero : S.Ref(Tools.NewDoc(D.Bytes(p), null));
  }
  internal static string DordeRo_Pdf_Creators_PdfCreatorFromImages_CreatePdfFile__SWIG_0(HandleRef p0, HandleRef p1) {
    var path = Path.Combine(Tools.Get("TempDirectory", Path.GetTempPath()), Guid.NewGuid().ToString("N") + ".pdf");
    return DordeRo_Pdf_Creators_PdfCreatorFromImages_CreatePdfFile__SWIG_1(p0, p1, path) ? path : null;
  }
  internal static bool DordeRo_Pdf_Creators_PdfCreatorFromImages_CreatePdfFile__SWIG_1(HandleRef p0, HandleRef p1, string p2) {
    var p = Tools.FromImages(p1); if (p == null) return false;
    p.Save(p2); return true;
  }

  // transformers
  internal static void DordeRo_Pdf_Transformers_PdfTransformer_AddDocument(HandleRef p0, HandleRef p1) => S.Add(p0, p1);
  internal static void DordeRo_Pdf_Transformers_PdfTransformer_Clear(HandleRef p0) => S.Clear(p0);
  internal static void DordeRo_Pdf_Transformers_PdfTransformer_ImportFromFile(HandleRef p0, string p1) {
    if (p1 == null || !File.Exists(p1)) { S.Fail(3, p1 ?? ""); return; }
    var d = new Obj("PdfDocument"); d.Props["Path"] = p1; var h = new HandleRef(null, S.Ref(d));
    D.Open(h, null);
    if (!SWIGPendingException.Pending) S.Add(p0, h);
  }
  internal static void DordeRo_Pdf_Transformers_PdfTransformer_ImportFromFolder(HandleRef p0, string p1) {
    if (p1 == null || !Directory.Exists(p1)) { S.Fail(1, "SourceDirectoryNotFound"); return; }
    foreach (var f in Directory.GetFiles(p1, "*.pdf")) DordeRo_Pdf_Transformers_PdfTransformer_ImportFromFile(p0, f);
  }
  internal static void DordeRo_Pdf_Transformers_PdfTransformer_Transform__SWIG_0(HandleRef p0) {
    var t = S.O(p0); if (t == null) return;
    var res = D.Sub(t, "Results", "ITransformationResultsCollection");
    foreach (var d in t.Items.OfType<Obj>().ToList()) res.Items.Add(Tools.Transform(d, t));
  }
  internal static IntPtr DordeRo_Pdf_Transformers_PdfTransformer_Transform__SWIG_1(HandleRef p0, HandleRef p1) {
    var t = S.O(p1); return t == null ? IntPtr.Zero : S.Ref(Tools.Transform(S.O(p0), t));
  }
  internal static IntPtr DordeRo_Pdf_Transformers_PdfTransformerExtensions_Transform(HandleRef p0, HandleRef p1) => DordeRo_Pdf_Transformers_PdfTransformer_Transform__SWIG_1(p0, p1);
  internal static IntPtr new_DordeRo_Pdf_Transformers_PasswordSecurityTransformer__SWIG_1(string p0, int p1) {
    var o = new Obj("PasswordSecurityTransformer"); o.Props["OwnerPassword"] = p0; o.Props["EncryptionAlgorithm"] = p1; return S.Ref(o);
  }
  internal static IntPtr new_DordeRo_Pdf_Transformers_PasswordSecurityTransformer__SWIG_2(string p0, string p1, int p2, int p3) {
    var o = new Obj("PasswordSecurityTransformer"); o.Props["OwnerPassword"] = p0; o.Props["UserPassword"] = p1; o.Props["EncryptionAlgorithm"] = p2; o.Props["Permission"] = p3; return S.Ref(o);
  }
  internal static IntPtr new_DordeRo_Pdf_Transformers_CertificateSecurityTransformer__SWIG_1(int p0) { var o = new Obj("CertificateSecurityTransformer"); o.Props["EncryptionAlgorithm"] = p0; return S.Ref(o); }
  internal static IntPtr new_DordeRo_Pdf_Transformers_CertificateSecurityTransformer__SWIG_2(int p0, int p1) {
    var o = new Obj("CertificateSecurityTransformer"); o.Props["EncryptionAlgorithm"] = p0; o.Props["Permission"] = p1; return S.Ref(o);
  }
  internal static IntPtr new_DordeRo_Pdf_Transformers_TextWatermarkTransformer__SWIG_1(HandleRef p0) { var o = new Obj("TextWatermarkTransformer"); o.Props["TextWatermark"] = S.O(p0); return S.Ref(o); }
  internal static IntPtr new_DordeRo_Pdf_Transformers_ImageWatermarkTransformer__SWIG_1(HandleRef p0) { var o = new Obj("ImageWatermarkTransformer"); o.Props["ImageWatermark"] = S.O(p0); return S.Ref(o); }
  internal static int DordeRo_Pdf_Transformers_OcrTransformer_Recognize(HandleRef p0) => 0;
  internal static int DordeRo_Pdf_Transformers_IRecognize_Recognize(HandleRef p0) => 0;
  internal static int DordeRo_Pdf_PdfDocument_RecognizeDocument(HandleRef p0, string p1, int p2, int p3, bool p4, int p5) => 0;

  // platform settings
  internal static string DordeRo_Platform_Platform_GetTempDirectory() => Tools.Get("TempDirectory", Path.GetTempPath());
  internal static void DordeRo_Platform_Platform_SetConfigurationVariable(string p0, string p1) => Tools.Set(p0, p1);
  internal static string DordeRo_Platform_Platform_GetFontDirectory() => Tools.Get("FontDirectory", "/usr/share/fonts");
  internal static void DordeRo_Platform_Platform_SetFontDirectory(string p0) => Tools.Set("FontDirectory", p0);
  internal static string DordeRo_Platform_Platform_GetFontsDataBaseFile() => Tools.Get("FontsDataBaseFile", null);
  internal static void DordeRo_Platform_Platform_SetFontsDataBaseFile(string p0) => Tools.Set("FontsDataBaseFile", p0);
  internal static string DordeRo_Platform_Platform_GetAppDataDirectory() => Tools.Get("AppDataDirectory", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
  internal static void DordeRo_Platform_Platform_SetAppDataDirectory(string p0) => Tools.Set("AppDataDirectory", p0);
  internal static string DordeRo_Platform_Platform_GetCMapDirectory() => Tools.Get("CMapDirectory", null);
  internal static void DordeRo_Platform_Platform_SetCMapDirectory(string p0) => Tools.Set("CMapDirectory", p0);
  internal static string DordeRo_Platform_Platform_GetColorProfileDirectory() => Tools.Get("ColorProfileDirectory", null);
  internal static void DordeRo_Platform_Platform_SetColorProfileDirectory(string p0) => Tools.Set("ColorProfileDirectory", p0);
}
