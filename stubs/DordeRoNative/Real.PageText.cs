// Stand-in for the native engine (libDordeRoNative): a page's text, words and positions, search and
// selection, read with PdfPig from the document's current PDF. Rectangles are in PDF page space
// (left, top, right, bottom with top > bottom). Rendering is not rebuilt: a page draws as a blank
// bitmap of the page's size.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DordeRo.NativeStandIn;
using S = DordeRo.NativeStandIn.Store;
using D = DordeRo.NativeStandIn.Doc;

namespace DordeRo.NativeStandIn {
  internal sealed class Word { public string Text; public double L, B, R, T; }

  internal static class PageText {
    /// <summary>The words of a page (cached per document until its PDF changes), and how many images it has.</summary>
    public static List<Word> Words(Obj page, out int images) {
      images = 0;
      var d = D.P(page, "#doc") as Obj; int i = S.Out<int>(D.P(page, "#i"));
      var b = d == null ? null : D.P(d, "#bytes") as byte[];
      if (b == null) return new List<Word>();
      lock (d) {
        if (!(D.P(d, "#pig") is List<Tuple<List<Word>, int>> all)) {
          all = new List<Tuple<List<Word>, int>>();
          using (var pig = UglyToad.PdfPig.PdfDocument.Open(b))
            foreach (var pg in pig.GetPages())
              all.Add(Tuple.Create(pg.GetWords().Select(w => new Word { Text = w.Text, L = w.BoundingBox.Left, B = w.BoundingBox.Bottom, R = w.BoundingBox.Right, T = w.BoundingBox.Top }).ToList(), pg.NumberOfImages));
          d.Props["#pig"] = all;
        }
        if (i < 0 || i >= all.Count) return new List<Word>();
        images = all[i].Item2;
        return all[i].Item1;
      }
    }
    public static List<Word> Words(HandleRef h) => Words(S.O(h), out _);

    static bool Hits(Word w, HandleRef r) {
      double l = S.G<double>(r, "L"), t = S.G<double>(r, "T"), rr = S.G<double>(r, "R"), b = S.G<double>(r, "B");
      return w.R >= Math.Min(l, rr) && w.L <= Math.Max(l, rr) && w.T >= Math.Min(t, b) && w.B <= Math.Max(t, b);
    }

    /// <summary>Finds the text on the page; each hit keeps its words, for SetTextSelection.</summary>
    public static int Search(HandleRef h, string s, bool matchCase, bool whole) {
      var words = Words(h); var hits = new List<List<Word>>();
      if (!string.IsNullOrEmpty(s)) {
        var text = new System.Text.StringBuilder(); var owner = new List<int>();
        for (int k = 0; k < words.Count; k++) { if (k > 0) { text.Append(' '); owner.Add(-1); } text.Append(words[k].Text); owner.AddRange(Enumerable.Repeat(k, words[k].Text.Length)); }
        var all = text.ToString(); var cmp = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
        for (int at = all.IndexOf(s, cmp); at >= 0; at = all.IndexOf(s, at + 1, cmp)) {
          int end = at + s.Length;
          if (whole && ((at > 0 && char.IsLetterOrDigit(all[at - 1])) || (end < all.Length && char.IsLetterOrDigit(all[end])))) continue;
          hits.Add(owner.Skip(at).Take(s.Length).Where(k => k >= 0).Distinct().Select(k => words[k]).ToList());
        }
      }
      S.O(h).Props["#hits"] = hits;
      return hits.Count;
    }

    public static IntPtr Hit(HandleRef h, int i) {
      var hits = D.P(S.O(h), "#hits") as List<List<Word>>;
      if (hits == null || i < 0 || i >= hits.Count) { Select(h, new List<Word>(), true); return S.New("RectangleF"); } // -1 clears
      Select(h, hits[i], true);
      var ws = hits[i];
      return S.Ref(D.RectF(ws.Min(w => w.L), ws.Max(w => w.T), ws.Max(w => w.R), ws.Min(w => w.B)));
    }

    static void Select(HandleRef h, List<Word> ws, bool reset) {
      var o = S.O(h);
      var sel = reset || !(D.P(o, "#sel") is List<Word> old) ? new List<Word>() : old;
      sel.AddRange(ws.Where(w => !sel.Contains(w)));
      o.Props["#sel"] = sel; o.Props["SelectedText"] = string.Join(" ", sel.Select(w => w.Text));
    }
    public static bool Select(HandleRef h, HandleRef r, bool reset) {
      var ws = Words(h).Where(w => Hits(w, r)).ToList();
      Select(h, ws, reset);
      return ws.Count > 0;
    }
    public static bool CanSelect(HandleRef h, HandleRef r) => Words(h).Any(w => Hits(w, r));

    /// <summary>A blank white bitmap of the page's size at dpi.</summary>
    public static IntPtr Blank(HandleRef h, int dpi) {
      var box = D.P(S.O(h), "MediaBox") as Obj; if (dpi <= 0) dpi = 72;
      double w = box == null ? 612 : S.Out<double>(D.P(box, "Right")) - S.Out<double>(D.P(box, "Left"));
      double ht = box == null ? 792 : S.Out<double>(D.P(box, "Top")) - S.Out<double>(D.P(box, "Bottom"));
      if (S.G<int>(h, "Rotation") % 180 != 0) { var t = w; w = ht; ht = t; }
      return Bitmaps.New(Math.Max(1, (int)Math.Round(Math.Abs(w) * dpi / 72)), Math.Max(1, (int)Math.Round(Math.Abs(ht) * dpi / 72)), 4, dpi);
    }
  }

  /// <summary>The engine's bitmaps: size, type, resolution and bits (white until written).</summary>
  internal static class Bitmaps {
    public static IntPtr New(int w, int h, int type, int dpi = 96) {
      var o = new Obj("Bitmap"); o.Props["Width"] = w; o.Props["Height"] = h; o.Props["Type"] = type; o.Props["XDpi"] = o.Props["YDpi"] = dpi;
      return S.Ref(o);
    }
    static int Stride(Obj o) { int w = S.Out<int>(D.P(o, "Width")), t = S.Out<int>(D.P(o, "Type")); int bits = t == 1 ? 1 : t == 2 ? 4 : t == 3 ? 8 : t == 5 ? 32 : 24; return (w * bits + 31) / 32 * 4; }
    static byte[] Bits(Obj o) {
      if (!(D.P(o, "#bits") is byte[] b)) { b = new byte[Stride(o) * S.Out<int>(D.P(o, "Height"))]; for (int i = 0; i < b.Length; i++) b[i] = 255; o.Props["#bits"] = b; }
      return b;
    }
    /// <summary>Copies the bitmap's rows to (write) or from (read) memory laid out with the given stride.</summary>
    public static bool Copy(HandleRef h, IntPtr p, int stride, bool write) {
      var o = S.O(h); if (o == null || p == IntPtr.Zero) return false;
      var b = Bits(o); int s = Stride(o), n = Math.Min(s, Math.Abs(stride));
      for (int y = 0; y < S.Out<int>(D.P(o, "Height")); y++) {
        if (write) Marshal.Copy(b, y * s, p + y * stride, n); else Marshal.Copy(p + y * stride, b, y * s, n);
      }
      return true;
    }
  }
}

partial class DordeRoNativePINVOKE {
  internal static int DordeRo_Pdf_Plumbing_PdfPage_SearchText(HandleRef p0, string p1, bool p2, bool p3) => PageText.Search(p0, p1, p2, p3);
  internal static IntPtr DordeRo_Pdf_Plumbing_PdfPage_SetTextSelection(HandleRef p0, int p1) => PageText.Hit(p0, p1);
  internal static bool DordeRo_Pdf_Plumbing_PdfPage_SelectText(HandleRef p0, HandleRef p1, bool p2) => PageText.Select(p0, p1, p2);
  internal static bool DordeRo_Pdf_Plumbing_PdfPage_SelectTextWithRect(HandleRef p0, HandleRef p1, bool p2) => PageText.Select(p0, p1, p2);
  internal static bool DordeRo_Pdf_Plumbing_PdfPage_CanSelectTextWithRect(HandleRef p0, HandleRef p1) => PageText.CanSelect(p0, p1);
  internal static int DordeRo_Pdf_Plumbing_PdfPage_LoadPage(HandleRef p0) { PageText.Words(p0); return 0; }
  internal static int DordeRo_Pdf_Plumbing_PdfPage_BuildLayout(HandleRef p0) { PageText.Words(p0); return 0; }
  internal static int DordeRo_Pdf_Plumbing_PdfPage_GetPageStatistics(HandleRef p0) {
    int n = PageText.Words(S.O(p0), out var img).Count;
    return (n > 0 ? 0x82 : 0) | (img > 0 ? 1 : 0) | (n == 0 && img == 0 ? 0x40 : 0);
  }
  internal static bool DordeRo_Pdf_Plumbing_PdfPage_IsVectorText_get(HandleRef p0) => PageText.Words(p0).Count > 0;
  internal static bool DordeRo_Pdf_Plumbing_PdfPage_IsScanned_get(HandleRef p0) => PageText.Words(S.O(p0), out var img).Count == 0 && img > 0;
  internal static IntPtr DordeRo_Pdf_Plumbing_PdfPage_GetVisibleBox(HandleRef p0) {
    var b = S.O(p0)?.Props.TryGetValue("CropBox", out var c) == true ? c as Obj : null;
    return b == null ? S.New("RectangleF") : S.Ref(D.RectF(S.Out<double>(D.P(b, "Left")), S.Out<double>(D.P(b, "Top")), S.Out<double>(D.P(b, "Right")), S.Out<double>(D.P(b, "Bottom"))));
  }
  internal static IntPtr DordeRo_Pdf_Plumbing_PdfPage_DrawBitmap__SWIG_0(HandleRef p0, int p1) => PageText.Blank(p0, p1);
  internal static IntPtr DordeRo_Pdf_Plumbing_PdfPage_DrawBitmap__SWIG_1(HandleRef p0, int p1, int p2, int p3) => PageText.Blank(p0, p1);
  internal static bool DordeRo_Pdf_Plumbing_PdfPage_DrawToHDC__SWIG_0(HandleRef p0, IntPtr p1) => true;
  internal static bool DordeRo_Pdf_Plumbing_PdfPage_DrawToHDC__SWIG_1(HandleRef p0, int p1, IntPtr p2, int p3) => true;
  internal static bool DordeRo_Pdf_Plumbing_PdfPage_DrawToHDC__SWIG_2(HandleRef p0, int p1, IntPtr p2, double p3, double p4, double p5, double p6, double p7, double p8, HandleRef p9, int p10) => true;

  // bitmaps
  internal static IntPtr new_DordeRo_Interop_Bitmap__SWIG_1(int p0, int p1, int p2) => Bitmaps.New(p0, p1, p2);
  internal static int DordeRo_Interop_Bitmap_BitmapType(HandleRef p0) => S.G<int>(p0, "Type");
  internal static bool DordeRo_Interop_Bitmap_WriteBits(HandleRef p0, IntPtr p1, int p2) => Bitmaps.Copy(p0, p1, p2, true);
  internal static bool DordeRo_Interop_Bitmap_ReadBits(HandleRef p0, IntPtr p1, int p2) => Bitmaps.Copy(p0, p1, p2, false);
}
