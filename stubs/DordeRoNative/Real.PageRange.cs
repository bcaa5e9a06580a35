// Stand-in for the native engine (libDordeRoNative): page ranges. A range is kept as its text and the
// ascending page numbers (1-based) it names; "a-b" runs to b, "a-" to the document's last page.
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
  internal static IntPtr DordeRo_PageRange_Parse(string p0) { var o = PR(p0); if (o == null) S.Fail(1, "InvalidPageRangeFormat"); return S.Ref(o); }
  internal static IntPtr DordeRo_PageRange_SafeParse(string p0) => S.Ref(PR(p0));
  internal static IntPtr DordeRo_PageRange_ToArray(HandleRef p0, int p1) { var a = new Obj("PagesArray"); a.Items.AddRange(Pages(p0, p1).Cast<object>()); return S.Ref(a); }
  internal static bool DordeRo_PageRange_ContainsPage__SWIG_0(HandleRef p0, int p1, int p2) => Pages(p0, p2).Contains(p1);
  internal static bool DordeRo_PageRange_ContainsPage__SWIG_1(HandleRef p0, int p1) => Pages(p0, p1).Contains(p1);
  internal static string DordeRo_PageRange_ToString(HandleRef p0) => S.G<string>(p0, "Text");
}
