/*
 * Wraps a native PdfA conversion result and exposes its PDF type and PdfA status, each read from
 * native code on every access. The base wrapper is given an upcast pointer with ownership set to
 * true and memory sizing turned off, while this class keeps its own handle, ownership flag and
 * memory-pressure size. Instances come from the internal constructor or from DynamicCast.
 */
namespace DordeRo.Converters.Plumbing {
using System;
using System.Runtime.InteropServices;

/// <summary>
///Result of a PdfA conversion.
/// </summary>
public class PdfAConversionResult : ConversionResult {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

	/// <summary>
	/// Memory sizing is off for the base so that GC pressure is added only here and not twice for
	/// the same native object.
	/// </summary>
	internal PdfAConversionResult(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_PdfAConversionResult_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr)
    {
      if (calcMemSize)
      {
        // GetMemorySize runs through the handle assigned just above, so that assignment must come
        // first; a size of zero or less adds no pressure.
        if ((nativeSize = GetMemorySize()) > 0)
        {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static new HandleRef getCPtr(PdfAConversionResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// <strong>PROTECTED</strong>: Releases unmanaged resources and performs other cleanup operations before the
  /// <see cref="PdfAConversionResult"/> is reclaimed by garbage collection.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_Plumbing_PdfAConversionResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The derived handle is released before the base runs its own cleanup, and pressure is
      // removed only once because nativeSize is reset to zero.
      base.Dispose(disposing);

      if (nativeSize > 0)
      {
        GC.RemoveMemoryPressure(nativeSize);

        nativeSize = 0;
      }
    }
  }
  
	/// <summary>
	/// The enums are passed to native code as ints, and the new wrapper owns the native object.
	/// </summary>
	internal PdfAConversionResult(string source, ConversionStatus status, PdfAConversionStatus pdfAstatus, DordeRo.Plumbing.ValidationMode pdfType) : this(DordeRoNativePINVOKE.new_DordeRo_Converters_Plumbing_PdfAConversionResult(source, (int)status, (int)pdfAstatus, (int)pdfType), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static PdfAConversionResult DynamicCast(IConversionResult value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_PdfAConversionResult_DynamicCast(IConversionResult.getCPtr(value));
    // A zero pointer from the native cast means the value is not a PdfA result, so null is
    // returned instead of a wrapper.
    PdfAConversionResult ret = (cPtr == IntPtr.Zero) ? null : new PdfAConversionResult(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

	//- Any additional code goes below.
  /// <summary>
  /// The type of PDF that the source was examined for.
  /// </summary>
  public DordeRo.Plumbing.ValidationMode PdfType
  {
          get
          {
                  int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_PdfAConversionResult_PdfType_get(swigCPtr);
                  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
                  // The int is cast without a range check, so an unnamed value passes through
                  // unchanged.
                  return (DordeRo.Plumbing.ValidationMode)ret;
          }
  }

  /// <summary>
  /// The conversion status of the PdfA conversion.
  /// </summary>
  public PdfAConversionStatus PdfAStatus
  {
          get
          {
                  int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_PdfAConversionResult_PdfAStatus_get(swigCPtr);
                  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
                  return (PdfAConversionStatus)ret;
          }
  }
	//- End of additional code block
}
} //namespace DordeRo.Converters.Plumbing
