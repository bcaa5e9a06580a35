/*
 * Wraps a native parameter that pairs an int position with either one IPageSource or a collection
 * of them. The two constructors call two different native constructors. Only Position can be read
 * back from managed code. A private handle and ownership flag track the native object, and its
 * size is reported to the garbage collector from construction until Dispose.
 */
namespace DordeRo.Model.Pdf.Pages.Operations {

using System;
using System.Runtime.InteropServices;

public class InsertParameter : Parameter {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base is told not to count memory, so pressure is added once, here, and only for a non-zero
  /// pointer with calcMemSize true.
  /// </summary>
  internal InsertParameter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_InsertParameter_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr)
    {
        if (calcMemSize)
        {
            nativeSize = GetMemorySize();
			
            if (nativeSize > 0)
            {
                GC.AddMemoryPressure(nativeSize);
            }
        }
    }
  }

  internal static HandleRef getCPtr(InsertParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

   protected override void Dispose(bool disposing) {
    // Ownership, handle and nativeSize are all reset inside the lock, so calling Dispose again is
    // harmless for this class's state.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Operations_InsertParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);

      if(nativeSize > 0)
      {
          GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// The position is passed unchanged with no managed range check, so a negative value reaches
  /// native code as it is.
  /// </summary>
  public InsertParameter(int position, IPageSource source) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Operations_InsertParameter__SWIG_0(position, IPageSource.getCPtr(source)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the single-source form but passes the handle of the whole collection; a null
  /// collection becomes a zero pointer.
  /// </summary>
  public InsertParameter(int position, IPageSourcesCollection sources) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Operations_InsertParameter__SWIG_1(position, IPageSourcesCollection.getCPtr(sources)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static InsertParameter DynamicCast(Parameter value) {
    IntPtr tmp = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_InsertParameter_DynamicCast(Parameter.getCPtr(value));
    // A zero pointer from the native cast means value is not an InsertParameter and yields null.
    InsertParameter ret = (tmp == IntPtr.Zero ? null : new InsertParameter(tmp, true, true));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public int Position {
    get {
      // Read from native code on every access, so it reflects the native object's current value.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_InsertParameter_Position_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}

}
