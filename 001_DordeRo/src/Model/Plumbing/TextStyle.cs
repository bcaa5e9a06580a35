/*
 * Exposes a native text style as read-only .NET properties: colors, font, weight, size, scaling,
 * spacing, position, rise and underline settings. Each getter calls one DordeRoNativePINVOKE
 * function with the stored handle, rethrows any pending native exception, then converts the raw
 * result. Color getters copy the channels from a temporary Color wrapper into System.Drawing.Color
 * and then dispose the wrapper. Integer codes are cast to CharacterPosition and BorderLineType.
 * The constructor adds memory pressure for the native size, and Dispose removes it once.
 */
namespace DordeRo.Model.Plumbing {
using System;
using System.Runtime.InteropServices;
using DordeRo;
using DordeRo.Interop;

/**
 Text style

 \copydoc page_Properties
 */
public class TextStyle : Style {
  /// <summary>
  /// Native handle; Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether this wrapper deletes the native style; it is cleared before deletion, so repeated
  /// Dispose calls delete at most once.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Size passed to GC.AddMemoryPressure, kept so that Dispose removes exactly the same amount.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The upcast pointer goes to the base class. Pressure is added here only for a non-null pointer,
  /// only when calcMemSize is true, and only when the measured size is positive.
  /// </summary>
  internal TextStyle(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cPtr != IntPtr.Zero) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
      }
    }
  }

	/// <summary>
	/// A null wrapper maps to a zero HandleRef, so it can still be passed to native functions.
	/// </summary>
	internal static new HandleRef getCPtr(TextStyle obj) {
    return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under a lock on this instance, it deletes the native style only when owned and zeroes a
  /// non-zero handle. It then disposes the base and removes the recorded pressure.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived=false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_TextStyle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Returns the style which this style is based on
  /// </summary>
  public StyleTemplate BasedOn {
  	get {
  		return GetBasedOn();
  	}
  }

	private new StyleTemplate GetBasedOn() {
    StyleTemplate ret = DordeRoNativePINVOKE.makeStyleTemplate(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_GetBasedOn(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns Text Color
  /// </summary>
  public System.Drawing.Color TextColor {
  	get {
  		return GetTextColor();
  	}
  }

  private new System.Drawing.Color GetTextColor() {

		// The native color is wrapped only briefly. Its channels are copied into the value-type
		// System.Drawing.Color before the wrapper is disposed, so the returned value no longer
		// depends on the native object.
		Color color = new Color(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_GetTextColor(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		// Channels are cast to int in alpha, red, green, blue order, as FromArgb expects; 255, 0,
		// 128, 255 gives an opaque color. FromArgb throws ArgumentException if any channel lies
		// outside 0 to 255.
		System.Drawing.Color clr = System.Drawing.Color.FromArgb((int)color.getAlpha(), (int)color.getRed(), (int)color.getGreen(), (int)color.getBlue());
		color.Dispose();
		return clr;
	}

  /// <summary>
  /// Returns Highlighting Color
  /// </summary>
  public System.Drawing.Color HighlightColor {
  	get {
  		return GetHighlightColor();
  	}
  }

  private new System.Drawing.Color GetHighlightColor() {

		// Same conversion as TextColor. Check HasHighlightColor first, because this getter returns
		// a color without consulting it.
		Color color = new Color(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_GetHighlightColor(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		System.Drawing.Color clr = System.Drawing.Color.FromArgb((int)color.getAlpha(), (int)color.getRed(), (int)color.getGreen(), (int)color.getBlue());
		color.Dispose();
		return clr;
	}

  /// <summary>
  /// Returns underline color
  /// </summary>
  public System.Drawing.Color UnderlineColor {
  	get {
  		return GetUnderlineColor();
  	}
  }

  private new System.Drawing.Color GetUnderlineColor() {

		// Same conversion as TextColor; HasUnderlineColor reports whether the style defines this
		// color, and this getter does not check it.
		Color color = new Color(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_GetUnderlineColor(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		System.Drawing.Color clr = System.Drawing.Color.FromArgb((int)color.getAlpha(), (int)color.getRed(), (int)color.getGreen(), (int)color.getBlue());
		color.Dispose();
		return clr;
	}

  /// <summary>
  /// True if text is striked through.
  /// </summary>
  public new bool GetStrikeThrough() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_GetStrikeThrough(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns text font.
  /// </summary>
  public Font Font {
  	get {
  		return GetFont();
  	}
  }

  private Font GetFont() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_GetFont(swigCPtr);
    // A zero pointer yields null, so callers must handle a missing font; otherwise a new Font
    // wrapper is built around the pointer with both flags set.
    Font ret = (cPtr == System.IntPtr.Zero) ? null : new Font(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

	internal static new TextStyle DynamicCast(Style value) {
		// The explicit cast passes a null result through as null. It throws InvalidCastException
		// if makeStyle returns a wrapper of some other Style type.
		Style result = DordeRoNativePINVOKE.makeStyle(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_DynamicCast(Style.getCPtr(value)), false); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return (TextStyle)result;
	}

  /// <summary>
  /// Returns true if text is italic, false otherwise.
  /// </summary>
  public bool Italic {
  	get {
  		bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_Italic_get(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  	}
  }

  /// <summary>
  /// Returns true if text appears in smallcaps, false otherwise.
  /// </summary>
  public bool SmallCaps {
  	get {
  		bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_SmallCaps_get(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  	}
  }

  /// <summary>
  /// Returns true if text runs right-to-left, false otherwise.
  /// </summary>
  public bool RightToLeft {
  	get {
  		bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_RightToLeft_get(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  	}
  }

  /// <summary>
  /// Returns Font weight 0-900
  /// </summary>
  public int FontWeight {
  	get {
  		// The native value is cast to int. The 0 to 900 range in the summary is not enforced here.
  		int ret = (int) DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_FontWeight_get(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  	}
  }

  /// <summary>
  /// Returns font size
  /// </summary>
  public double FontSize {
  	get {
  		double ret = (double) DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_FontSize_get(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  	}
  }

  /// <summary>
  /// Returns text scaling (percents)
  /// </summary>
  public double TextScale {
  	get {
  		double ret = (double) DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_TextScale_get(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  	}
  }

  /// <summary>
  /// Returns char spacing
  /// </summary>
  public double CharSpacing {
  	get {
  		double ret = (double) DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_CharSpacing_get(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  	}
  }

  /// <summary>
  /// Returns space between words
  /// </summary>
  public double WordSpacing {
  	get {
  		double ret = (double) DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_WordSpacing_get(swigCPtr);
		if(DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
  	}
  }

	/**
    Returns character position normal | subsript | superscript
	 */
  public CharacterPosition CharacterPosition {
  	get {
  		// The native integer is cast straight to the enum, and C# accepts values outside the named
  		// members without error. An unexpected code therefore shows up as an unnamed enum value.
  		int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_CharacterPosition_get(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (CharacterPosition)ret;
  	}
  }

	/**
    Returns text rise (positive | negative) in points
	 */
  public double TextRise {
  	get {
  		double ret = (double) DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_TextRise_get(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
  	}
  }

	/// <summary>
	/// Returns true if text color is defined
	/// </summary> 
  public bool HasTextColor {
  	get {
  		// Only reports the flag; TextColor itself never consults it.
  		bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_HasTextColor_get(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  	}
  }

  /// <summary>
  /// Returns true if highlight color is defined in the style.
  /// </summary>
  public bool HasHighlightColor {
  	get {
  		bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_HasHighlightColor_get(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  	}
  }

  /// <summary>
  /// Returns underline type.
  /// </summary>
  public BorderLineType UnderlineType {
  	get {
  		// As with CharacterPosition, the integer is cast without range checking.
  		int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_UnderlineType_get(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (BorderLineType)ret;
  	}
  }

  /// <summary>
  /// Returns true if underline color is defined,
  /// </summary>
  public bool HasUnderlineColor {
  	get {
  		bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyle_HasUnderlineColor_get(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  	}
  }

}

}
