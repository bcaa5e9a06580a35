/*
 * Wraps a native Word export settings object, letting managed code choose the target Word file
 * type, the Word version to stay compatible with, and how vector graphics are written. Each
 * property reads or writes the native field as an int cast to or from its enum, then rethrows any
 * exception the native side left pending. Construction reports the native size as GC memory
 * pressure; Dispose deletes the native object only when owned, then calls the base Dispose.
 */
namespace DordeRo.Model.Export {
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using DordeRo.Model.Plumbing;
using DordeRo.Language;

/// <summary>
/// Set of detailed options that control DOCX or some other Word format export
/// </summary>
[DataContract]
public class WordOptions : ExportOptions {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// Memory pressure is added only for a non-null pointer with calcMemSize set and a positive
  /// native size.
  /// </summary>
  internal WordOptions(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Export_WordOptions_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr)
      if (calcMemSize)
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
  }

  internal static HandleRef getCPtr(WordOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Holding the lock across the delete, the base Dispose and the pressure removal keeps concurrent
  /// Dispose calls from freeing the native object twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Export_WordOptions(swigCPtr);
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

  ///<summary>
  ///Creates set of options
  ///</summary>
  ///<returns>set of options</returns>
  public WordOptions() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Export_WordOptions(), true) {
    // Native construction errors appear as a pending exception and are thrown here.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal override void Execute(IntPtr hConverter) {
    DordeRoNativePINVOKE.DordeRo_Model_Export_WordOptions_Execute(swigCPtr, hConverter);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static WordOptions DynamicCast(Options value) {
    // The native cast yields zero when value holds other export options, and null is returned; a
    // match returns a wrapper that owns its native object.
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Export_WordOptions_DynamicCast(Options.getCPtr(value));
    WordOptions ret = (cPtr == IntPtr.Zero) ? null : new WordOptions(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Target Word format:  doc, docx, dot, dotx, docm, dotm.
  /// </summary>
  [DataMember]
  public  DordeRo.Converters.Plumbing.WordDocumentType WordDocumentType { 
    get {
      // An int outside the enum's named values is still cast through unchanged.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Export_WordOptions_WordDocumentType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.WordDocumentType)ret;
    } 
    set { 
      DordeRoNativePINVOKE.DordeRo_Model_Export_WordOptions_WordDocumentType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Select a specific version of Word in which saved document will be displayed correctly
  /// </summary>
  [DataMember]
  public  DordeRo.Converters.Plumbing.TargetWordFormat TargetWordFormat { 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Export_WordOptions_TargetWordFormat_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.TargetWordFormat)ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Export_WordOptions_TargetWordFormat_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Strip rendering information from vector graphic objects, such as shapes and charts. This helps make exported document smaller.
  /// </summary>
  [DataMember]
  public  DordeRo.Converters.Plumbing.DocxGraphicObjectWritingMode DocxGraphicObjectWritingMode { 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Export_WordOptions_DocxGraphicObjectWritingMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.DocxGraphicObjectWritingMode)ret;
    } 
    set { 
      // The managed side does no check; the value is passed on as its int code.
      DordeRoNativePINVOKE.DordeRo_Model_Export_WordOptions_DocxGraphicObjectWritingMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

}

}
