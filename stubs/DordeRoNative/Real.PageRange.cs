// Stand-in for the native engine (libDordeRoNative): page ranges. A range is kept as its text and the
// ascending page numbers (1-based) it names; "a-b" runs to b, "a-" to the document's last page. A range
// made from pages writes each run of consecutive pages as "a-b" ({1,2,4} is "1-2,4"); no pages make an
// empty range ("").
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DordeRo.NativeStandIn;
using S = DordeRo.NativeStandIn.Store;

partial class DordeRoNativePINVOKE {
  static Obj PR(string s) {
    var parts = new List<int[]>();
    foreach (var p in (s ?? "").Split(',')) {
      var ab = p.Trim().Split('-');
      if (ab.Length > 2 || !int.TryParse(ab[0], out var a) || a < 1) return null;
      int b = a;
      if (ab.Length == 2 && !(ab[1].Trim() == "" ? (b = int.MaxValue) > 0 : int.TryParse(ab[1], out b) && b >= a)) return null;
      parts.Add(new[] { a, b });
    }
    var o = new Obj("PageRange"); o.Props["Text"] = s.Trim(); o.Props["Parts"] = parts;
    o.Props["First"] = parts.Min(x => x[0]); o.Props["Last"] = parts.Max(x => x[1]);
    o.Props["Count"] = (int)Math.Min(int.MaxValue, parts.Sum(x => (long)x[1] - x[0] + 1));
    return o;
  }
  static IEnumerable<int> Pages(HandleRef h, int max) =>
    ((S.O(h)?.Props.TryGetValue("Parts", out var v) ?? false) ? (List<int[]>)v : new List<int[]>())
      .SelectMany(x => Enumerable.Range(x[0], Math.Max(0, Math.Min(x[1], max > 0 ? max : 100000) - x[0] + 1))).Distinct().OrderBy(i => i);
  /// <summary>The range naming the given pages (1-based), in runs; an empty range for none.</summary>
  internal static IntPtr PRof(IEnumerable<int> pages) {
    var l = pages.Where(p => p > 0).Distinct().OrderBy(p => p).ToList(); var runs = new List<string>();
    for (int i = 0, j; i < l.Count; i = j) { for (j = i + 1; j < l.Count && l[j] == l[j - 1] + 1; j++) { } runs.Add(j - 1 == i ? "" + l[i] : l[i] + "-" + l[j - 1]); }
    return S.Ref(PR(string.Join(",", runs)) ?? new Obj("PageRange") { Props = { ["Text"] = "", ["Parts"] = new List<int[]>() } });
  }
  /// <summary>A document's pages (1-based) with the PageRanges flags: odd and/or even, and portrait or landscape as shown (neither: both).</summary>
  static IEnumerable<int> DocPages(HandleRef d, int set) {
    var pages = Doc.P(S.O(d), "Pages") as Obj;
    for (int i = 0; i < (pages?.Items.Count ?? 0); i++) {
      var pg = (Obj)pages.Items[i]; var b = Doc.P(pg, "MediaBox") as Obj;
      bool wide = Math.Abs(S.Out<double>(Doc.P(b, "Right")) - S.Out<double>(Doc.P(b, "Left"))) > Math.Abs(S.Out<double>(Doc.P(b, "Top")) - S.Out<double>(Doc.P(b, "Bottom")));
      if (S.Out<int>(Doc.P(pg, "Rotation")) % 180 != 0) wide = !wide;
      if ((set & (i % 2 == 0 ? 1 : 2)) != 0 && ((set & 12) == 0 || (set & (wide ? 8 : 4)) != 0)) yield return i + 1;
    }
  }
  internal static IntPtr new_DordeRo_PageRange__SWIG_3(HandleRef p0) => PRof(S.O(p0)?.Items.Select(System.Convert.ToInt32) ?? Enumerable.Empty<int>());
  internal static IntPtr new_DordeRo_PageRange__SWIG_4(HandleRef p0) => PRof(DocPages(p0, 3));
  internal static IntPtr new_DordeRo_PageRange__SWIG_5(HandleRef p0, int p1) => PRof(DocPages(p0, p1));
  /// <summary>True when the range's parts join into one run of pages.</summary>
  internal static bool DordeRo_PageRange_VerifyContinuous(HandleRef p0) {
    long end = 0; var parts = (S.O(p0)?.Props.TryGetValue("Parts", out var v) ?? false) ? (List<int[]>)v : new List<int[]>();
    foreach (var x in parts.OrderBy(x => x[0])) { if (end > 0 && x[0] > end + 1) return false; end = Math.Max(end, x[1]); }
    return end > 0;
  }
  internal static IntPtr DordeRo_PageRange_Parse(string p0) { var o = PR(p0); if (o == null) S.Fail(1, "InvalidPageRangeFormat"); return S.Ref(o); }
  internal static IntPtr DordeRo_PageRange_SafeParse(string p0) => S.Ref(PR(p0));
  internal static IntPtr DordeRo_PageRange_ToArray(HandleRef p0, int p1) { var a = new Obj("PagesArray"); a.Items.AddRange(Pages(p0, p1).Cast<object>()); return S.Ref(a); }
  internal static bool DordeRo_PageRange_ContainsPage__SWIG_0(HandleRef p0, int p1, int p2) => Pages(p0, p2).Contains(p1);
  internal static bool DordeRo_PageRange_ContainsPage__SWIG_1(HandleRef p0, int p1) => Pages(p0, p1).Contains(p1);
  internal static string DordeRo_PageRange_ToString(HandleRef p0) => S.G<string>(p0, "Text");
}
