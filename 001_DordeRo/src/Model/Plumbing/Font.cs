/*
 * Wraps a native font as a subclass of SolidObject and reads its name, bold, italic and East Asian
 * flags, and glyph widths through native calls. It can also convert text through the font's
 * private-to-Unicode mapping. It keeps its own handle and ownership flag beside the base class's
 * handle. Dispose frees the derived native object, then calls the base Dispose, then withdraws any
 * memory pressure added at construction.
 */
using System;
using System.Runtime.InteropServices;
using DordeRo.Interop;
using DordeRo.Model.Plumbing;

namespace DordeRo.Model.Plumbing {

using System;
using System.Runtime.InteropServices;

public class Font : SolidObject {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize = 0;

  /// <summary>
  /// The base receives the natively upcast pointer, with true and false as its other arguments;
  /// this constructor adds memory pressure for a nonzero pointer only when calcMemSize is set and
  /// the size is positive.
  /// </summary>
  internal Font(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Font_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr)
    {
      if (calcMemSize)
      {
        if ((nativeSize = GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  /// <summary>
  /// Hides the base getCPtr, so calls typed as Font pass the derived handle.
  /// </summary>
  internal static new HandleRef getCPtr(Font obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees the owned derived object before calling the base Dispose, then removes the pressure once
  /// and resets nativeSize to zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_Font(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if(nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public string Name { get { return GetName(); } }
  private string GetName() {
    // Every read of Name makes a new native call; nothing is cached.
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Font_GetName(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetGlyphWidth(int cid) {
    // The cid is passed to native code unchanged, and any error comes back through the pending
    // exception.
    double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Font_GetGlyphWidth(swigCPtr, cid);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string TransformPrivateToUnicode(string text) {
    // The text is marshalled to native code and the converted string is returned.
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Font_TransformPrivateToUnicode(swigCPtr, text);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static new Font DynamicCast(SolidObject value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Font_DynamicCast(SolidObject.getCPtr(value));
    // Returns null when the native cast yields a zero pointer; otherwise the new Font owns the
    // pointer it receives.
    Font ret = (cPtr == IntPtr.Zero) ? null : new Font(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Bold { 
    get { 
      // Bold, Italic and EastAsiaFont are read-only, and each read makes a native call.
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Font_Bold_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  public bool Italic { 
    get { 
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Font_Italic_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  public bool EastAsiaFont {
    get { 
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Font_EastAsiaFont_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
