/*
 * Read-only view of a native list style set, derived from StyleSet. Every property calls into
 * native code, and then rethrows any exception the native side left pending before the value is
 * used. Most settings come in pairs: a Has flag, and a getter for the value itself. Colours are
 * converted to System.Drawing.Color, and enum-typed values are cast from native integers. Like
 * StyleSet, it holds its own derived handle alongside the base's upcast handle and disposes both.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Model.Plumbing
{
	public class ListStyleSet : StyleSet {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always owns the upcast pointer. The derived pointer is deleted only if cMemoryOwn was
  /// true.
  /// </summary>
  internal ListStyleSet(global::System.IntPtr cPtr, bool cMemoryOwn) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ListStyleSet obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ListStyleSet() {
    Dispose();
  }

  /// <summary>
  /// The derived pointer is deleted and zeroed before base.Dispose releases the upcast pointer.
  /// Repeated calls therefore find a zero handle and do nothing more.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_ListStyleSet(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public string Template {
    get {
      return GetTemplate();
    }
  }

  /// <summary>
  /// Native errors are recorded rather than thrown across the boundary. The Pending check must come
  /// straight after the call, or the error would surface on some later, unrelated call.
  /// </summary>
  private string GetTemplate() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_GetTemplate(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public System.Drawing.Color TextColor {
    get {
      return GetTextColor();
    }
  }

  /// <summary>
  /// The native colour is wrapped with ownership true, then its four channels are copied into
  /// FromArgb in alpha, red, green, blue order. This getter does not consult HasTextColor, so
  /// callers check that flag to tell a set colour from whatever native returns.
  /// </summary>
  private System.Drawing.Color GetTextColor() {
    DordeRo.Interop.Color tmp = new DordeRo.Interop.Color(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_GetTextColor(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return System.Drawing.Color.FromArgb(tmp.getAlpha(), tmp.getRed(), tmp.getGreen(), tmp.getBlue());}

  public System.Drawing.Color HighlightColor {
    get {
      return GetHighlightColor();
    }
  }

  /// <summary>
  /// Same conversion path as TextColor. HasHighlightColor tells whether this value was actually
  /// set.
  /// </summary>
  private System.Drawing.Color GetHighlightColor() {
    DordeRo.Interop.Color tmp = new DordeRo.Interop.Color(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_GetHighlightColor(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return System.Drawing.Color.FromArgb(tmp.getAlpha(), tmp.getRed(), tmp.getGreen(), tmp.getBlue());}

  public System.Drawing.Color UnderlineColor {
    get {
      return GetUnderlineColor();
    }
  }

  /// <summary>
  /// No Has flag in this class is named for the underline colour itself. Use HasUnderline to learn
  /// whether underline settings are present at all.
  /// </summary>
  private System.Drawing.Color GetUnderlineColor() {
    DordeRo.Interop.Color tmp = new DordeRo.Interop.Color(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_GetUnderlineColor(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return System.Drawing.Color.FromArgb(tmp.getAlpha(), tmp.getRed(), tmp.getGreen(), tmp.getBlue());}

  /// <summary>
  /// Takes a StyleSet and returns null when the native object is not a list style set. A non-null
  /// result owns its native pointer.
  /// </summary>
  internal static ListStyleSet DynamicCast(StyleSet value) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_DynamicCast(StyleSet.getCPtr(value));
    ListStyleSet ret = (cPtr == global::System.IntPtr.Zero) ? null : new ListStyleSet(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The native integer is cast to ListFormat with no range check. A value outside the named
  /// members becomes an unnamed ListFormat rather than raising an error.
  /// </summary>
  public ListFormat Format {
    get {
      ListFormat ret = (ListFormat)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_Format_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// No Has flag guards this value, so it is returned as native supplies it.
  /// </summary>
  public int StartValue {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_StartValue_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Read HasItalic first. Italic on its own cannot tell "not italic" apart from "not specified".
  /// </summary>
  public bool HasItalic {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasItalic_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool Italic {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_Italic_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool HasFontWeight {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasFontWeight_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// This getter does not check HasFontWeight. Callers pair the two to avoid treating an unset
  /// weight as a real one.
  /// </summary>
  public int FontWeight {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_FontWeight_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool HasFontSize {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasFontSize_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Returned as a double exactly as native gives it, with no unit conversion on this side.
  /// </summary>
  public double FontSize {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_FontSize_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// This flag is the guard for the TextColor property above.
  /// </summary>
  public bool HasTextColor {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasTextColor_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool HasAfterSpacing {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasAfterSpacing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Meaningful only when HasAfterSpacing is true; the getter itself never checks the flag.
  /// </summary>
  public double AfterSpacing {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_AfterSpacing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool HasBeforeSpacing {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasBeforeSpacing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public double BeforeSpacing {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_BeforeSpacing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool HasLineSpacing {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasLineSpacing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// LineSpacing is a bare double. How to read it depends on LineSpacingType, which has its own
  /// HasLineSpacingType flag.
  /// </summary>
  public double LineSpacing {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_LineSpacing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// The native integer is cast straight to LineSpacingType, so unknown values pass through as
  /// unnamed members.
  /// </summary>
  public LineSpacingType LineSpacingType {
    get {
      LineSpacingType ret = (LineSpacingType)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_LineSpacingType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool HasFirstLineIndent {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasFirstLineIndent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Pair with HasFirstLineIndent; nothing here substitutes a default when the indent is unset.
  /// </summary>
  public double FirstLineIndent {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_FirstLineIndent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool HasLeftIndent {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasLeftIndent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public double LeftIndent {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_LeftIndent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool HasRightIndent {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasRightIndent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public double RightIndent {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_RightIndent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool HasAlignment {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasAlignment_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Cast from the native integer without validation. Check HasAlignment before relying on the
  /// value.
  /// </summary>
  public Alignment Alignment {
    get {
      Alignment ret = (Alignment)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_Alignment_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool HasCharSpacing {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasCharSpacing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Guarded by HasCharSpacing. WordSpacing, at the end of the class, follows the same pattern.
  /// </summary>
  public double CharSpacing {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_CharSpacing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool HasHighlightColor {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasHighlightColor_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// This flag lives apart from HasLineSpacing, so a spacing value can be present without its type,
  /// or the other way round.
  /// </summary>
  public bool HasLineSpacingType {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasLineSpacingType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool HasOutlineLevel {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasOutlineLevel_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// An int with its own HasOutlineLevel guard. No bounds are applied here.
  /// </summary>
  public int OutlineLevel {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_OutlineLevel_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool HasTextRising {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasTextRising_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Read it together with HasTextRising; the getter does not look at the flag.
  /// </summary>
  public double TextRising {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_TextRising_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool HasTextScale {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasTextScale_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Returned unmodified from native. HasTextScale says whether it was specified.
  /// </summary>
  public double TextScale {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_TextScale_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool HasUnderline {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasUnderline_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// The native integer is cast to BorderLineType without a range check. HasUnderline is the
  /// related guard.
  /// </summary>
  public BorderLineType UnderlineType {
    get {
      BorderLineType ret = (BorderLineType)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_UnderlineType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool HasWordSpacing {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_HasWordSpacing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Pair with HasWordSpacing; like the other doubles, it is passed through untouched.
  /// </summary>
  public double WordSpacing {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyleSet_WordSpacing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
}
