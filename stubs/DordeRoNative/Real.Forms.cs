// Stand-in for the native engine (libDordeRoNative): the values the forms show and read back: dates
// (Interop DateTime keeps a System.DateTime, "#v"; PdfDate holds one, filled from the PDF's Info by
// Doc.Sync) and ProgressEventArgs, which keeps what its constructor was given.
using System;
using System.Runtime.InteropServices;
using DordeRo.NativeStandIn;
using S = DordeRo.NativeStandIn.Store;

namespace DordeRo.NativeStandIn {
  internal static class Dates {
    public static Obj New(DateTime t) { var o = new Obj("DateTime"); o.Props["#v"] = t; return o; }
    public static Obj Pdf(DateTime t) { var o = new Obj("PdfDate"); o.Props["DateTime"] = New(t); o.Props["IsValid"] = true; return o; }
    /// <summary>The stored time; an object made without one holds DateTime's own default.</summary>
    public static DateTime V(HandleRef h) => S.G<object>(h, "#v") is DateTime t ? t : default(DateTime);
  }
}

partial class DordeRoNativePINVOKE {
  internal static IntPtr new_DordeRo_Interop_DateTime__SWIG_0() => S.Ref(Dates.New(default(DateTime)));
  internal static IntPtr new_DordeRo_Interop_DateTime__SWIG_1(int p0, int p1, int p2, int p3, int p4, int p5, bool p6) => S.Ref(Dates.New(new DateTime(p0, p1, p2, p3, p4, p5, p6 ? DateTimeKind.Local : DateTimeKind.Unspecified)));
  internal static IntPtr new_DordeRo_Interop_DateTime__SWIG_2(int p0, int p1, int p2, int p3, int p4, int p5) => S.Ref(Dates.New(new DateTime(p0, p1, p2, p3, p4, p5)));
  internal static int DordeRo_Interop_DateTime_getYear(HandleRef p0) => Dates.V(p0).Year;
  internal static int DordeRo_Interop_DateTime_getMonth(HandleRef p0) => Dates.V(p0).Month;
  internal static int DordeRo_Interop_DateTime_getDay(HandleRef p0) => Dates.V(p0).Day;
  internal static int DordeRo_Interop_DateTime_getHour(HandleRef p0) => Dates.V(p0).Hour;
  internal static int DordeRo_Interop_DateTime_getMinute(HandleRef p0) => Dates.V(p0).Minute;
  internal static int DordeRo_Interop_DateTime_getSecond(HandleRef p0) => Dates.V(p0).Second;
  internal static bool DordeRo_Interop_DateTime_isLocalTime(HandleRef p0) => Dates.V(p0).Kind == DateTimeKind.Local;
  internal static void DordeRo_Interop_DateTime_setIsLocalTime(HandleRef p0, bool p1) => S.Set(p0, "#v", DateTime.SpecifyKind(Dates.V(p0), p1 ? DateTimeKind.Local : DateTimeKind.Unspecified));
  internal static string DordeRo_Interop_DateTime_ToISOString(HandleRef p0) => Dates.V(p0).ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
  internal static string DordeRo_Interop_DateTime_ToSortableString(HandleRef p0) => Dates.V(p0).ToString("s", System.Globalization.CultureInfo.InvariantCulture);
  internal static IntPtr new_DordeRo_Pdf_Plumbing_PdfDate__SWIG_1(HandleRef p0) => S.Ref(Dates.Pdf(Dates.V(p0)));
  internal static IntPtr DordeRo_Pdf_Info_GetCreationDate(HandleRef p0) => S.G<IntPtr>(p0, "CreationDate");
  internal static IntPtr DordeRo_Pdf_Info_GetModificationDate(HandleRef p0) => S.G<IntPtr>(p0, "ModificationDate");

  internal static IntPtr new_DordeRo_ProgressEventArgs(int p0, int p1, int p2, string p3, IntPtr p4) {
    var o = new Obj("ProgressEventArgs"); o.Props["Progress"] = p0; o.Props["MaxProgress"] = p1; o.Props["StatusCode"] = p2; o.Props["StatusDescription"] = p3; o.Props["CustomData"] = p4;
    return S.Ref(o);
  }
}
