/*
 * Wraps a native RGBA color through a HandleRef, using the same ownership flag and GC
 * memory-pressure accounting as Bitmap. Instances come from a default constructor, four channel
 * bytes, or one packed uint. Each channel has a getter and setter that forward to native code, and
 * Compare and CompareTo leave the ordering to the native side. Every call rethrows an exception
 * the native code left pending.
 */
namespace DordeRo.Interop {
using System;
using System.Runtime.InteropServices;
public class Color : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native color; cleared before the delete so it happens
  /// at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Bytes added as GC memory pressure, kept so the same amount is removed on Dispose.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// Memory size is queried only for a non-null pointer with calcMemSize set, and registered only
  /// when above zero.
  /// </summary>
  internal Color(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        nativeSize = GetMemorySize();
        if (nativeSize > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  /// <summary>
  /// Turns a null Color into a zero pointer, which lets Compare and CompareTo accept null
  /// arguments.
  /// </summary>
  internal static HandleRef getCPtr(Color obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Color() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes concurrent Dispose calls; zeroing the handle and nativeSize makes repeat
  /// calls no-ops.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Interop_Color(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public Color() : this(DordeRoNativePINVOKE.new_DordeRo_Interop_Color__SWIG_0(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Channel bytes are passed in red, green, blue, alpha order.
  /// </summary>
  public Color(byte r, byte g, byte b, byte a) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_Color__SWIG_1(r, g, b, a), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The packed value is handed to native code unchanged.
  /// </summary>
  public Color(uint color) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_Color__SWIG_2(color), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each channel getter reads the native color on every call; nothing is cached here.
  /// </summary>
  public byte getRed() {
    byte ret = DordeRoNativePINVOKE.DordeRo_Interop_Color_getRed(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setRed(byte r) {
    DordeRoNativePINVOKE.DordeRo_Interop_Color_setRed(swigCPtr, r);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte getGreen() {
    byte ret = DordeRoNativePINVOKE.DordeRo_Interop_Color_getGreen(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setGreen(byte g) {
    DordeRoNativePINVOKE.DordeRo_Interop_Color_setGreen(swigCPtr, g);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte getBlue() {
    byte ret = DordeRoNativePINVOKE.DordeRo_Interop_Color_getBlue(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setBlue(byte b) {
    DordeRoNativePINVOKE.DordeRo_Interop_Color_setBlue(swigCPtr, b);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte getAlpha() {
    byte ret = DordeRoNativePINVOKE.DordeRo_Interop_Color_getAlpha(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setAlpha(byte a) {
    DordeRoNativePINVOKE.DordeRo_Interop_Color_setAlpha(swigCPtr, a);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both arguments go through getCPtr, so either may be null; the result comes from native code.
  /// </summary>
  public static int Compare(Color color1, Color color2) {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Color_Compare(Color.getCPtr(color1), Color.getCPtr(color2));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Instance form of Compare, with this color as the first operand.
  /// </summary>
  public int CompareTo(Color color) {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Color_CompareTo(swigCPtr, Color.getCPtr(color));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Used only by the constructor to size the memory pressure.
  /// </summary>
  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Color_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to native code and leaves nativeSize and the registered pressure unchanged.
  /// </summary>
  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Interop_Color_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
