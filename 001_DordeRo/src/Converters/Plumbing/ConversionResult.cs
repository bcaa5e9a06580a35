/*
 * Provides a concrete conversion result over a native object, built on IConversionResult. Each
 * override forwards to its own native entry point using this class's pointer and rethrows any
 * pending native exception. The result records a source, a status, output paths and folders,
 * temporary files and folders, and optional OCR step results. On disposal this class deletes the
 * native object it owns and then lets the base dispose. Only this class's nativeSize carries
 * memory pressure, because the base is constructed without measuring.
 */
namespace DordeRo.Converters.Plumbing {

using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

[DataContract]
public class ConversionResult : IConversionResult {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base gets the upcast pointer with ownership true and calcMemSize false, so the base's
  /// nativeSize stays 0 and pressure is added once, here. GetMemorySize runs after the base
  /// constructor has stored its pointer, so it has a pointer to measure.
  /// </summary>
  internal ConversionResult(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ConversionResult_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr)
    {
      if (calcMemSize)
      {
        if ((nativeSize = GetMemorySize()) > 0)
        {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(ConversionResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes only while owned and zeroes the pointer afterwards, so a repeated call skips the
  /// delete. Pressure is removed after base disposal and nativeSize is reset to 0, so the same
  /// amount is never removed twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_Plumbing_ConversionResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (nativeSize > 0)
      {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates the native result from source and the status's int value; the chained constructor
  /// takes ownership of it and measures its size.
  /// </summary>
  public ConversionResult(string source, ConversionStatus status) : this(DordeRoNativePINVOKE.new_DordeRo_Converters_Plumbing_ConversionResult(source, (int)status), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void AddTemporaryFolder(string path)  {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ConversionResult_AddTemporaryFolder(swigCPtr, path);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void AddTemporaryFile(string path)  {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ConversionResult_AddTemporaryFile(swigCPtr, path);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool RemoveTemporary(string path)  {
    bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ConversionResult_RemoveTemporary(swigCPtr, path);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void AddResult(string path, bool temporary)  {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ConversionResult_AddResult(swigCPtr, path, temporary);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void AddResultFolder(string path, bool temporary)  {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ConversionResult_AddResultFolder(swigCPtr, path, temporary);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  public override string Source {
    get {
      return GetSource();
    } 
    set {
      SetSource(value);
    } 
  }

  private string GetSource() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ConversionResult_GetSource(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetSource(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ConversionResult_SetSource(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private StringsArray stringsArray = null;
  /// <summary>
  /// The first read wraps the native path list, stores that wrapper, and sets the array's owner to
  /// this result. Later reads return the same cached wrapper without asking native code again. The
  /// setter hands the given array's pointer to native code.
  /// </summary>
  public override StringsArray Paths {
    get {
      if (stringsArray == null) {
	stringsArray = Native_GetPaths();
	stringsArray.owner = this;
      }
      return stringsArray;
    } 
    set {
      SetPaths(value);
    } 
  }

  private StringsArray Native_GetPaths() {
    // The array wrapper is built with the flag false around the pointer that native code returns.
    StringsArray ret = new StringsArray(DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ConversionResult_GetPaths(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetPaths(StringsArray value) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ConversionResult_SetPaths(swigCPtr, StringsArray.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override ConversionStatus Status {
    get {
      return GetStatus();
    } 
    set {
      SetStatus(value);
    } 
  }

  private ConversionStatus GetStatus() {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ConversionResult_GetStatus(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (ConversionStatus)ret;
  }

  private void SetStatus(ConversionStatus value) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ConversionResult_SetStatus(swigCPtr, (int)value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when the native call yields a zero pointer; otherwise builds a new wrapper on
  /// each call.
  /// </summary>
  public DordeRo.Pdf.Transformers.OCRTransformationResult GetOcrStepResults() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ConversionResult_GetOcrStepResults(swigCPtr);
    DordeRo.Pdf.Transformers.OCRTransformationResult ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Pdf.Transformers.OCRTransformationResult(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOcrStepResults(DordeRo.Pdf.Transformers.OCRTransformationResult OCRStepResults) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ConversionResult_SetOcrStepResults(swigCPtr, DordeRo.Pdf.Transformers.OCRTransformationResult.getCPtr(OCRStepResults));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Clears this class's ownership flag so its Dispose will not delete the native object, and
  /// returns the raw pointer held by this class. The pointer itself is not zeroed, so the wrapper
  /// stays usable afterwards.
  /// </summary>
  public override IntPtr DetachNativeHandle() {
    swigCMemOwnDerived = false;
    return getCPtr(this).Handle;
  }

  /// <summary>
  /// Casts at the native level from the base pointer; the result is wrapped by makeConversionResult
  /// with the flag false.
  /// </summary>
  internal static ConversionResult DynamicCast(IConversionResult value) {
    ConversionResult ret = DordeRoNativePINVOKE.makeConversionResult(DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ConversionResult_DynamicCast(IConversionResult.getCPtr(value)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
