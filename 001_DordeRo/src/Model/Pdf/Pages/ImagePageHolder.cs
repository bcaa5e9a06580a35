/*
 * Wraps a native image page holder behind the IPageHolder interface and forwards thumbnail
 * generation, cloning, rotation and path lookups to DordeRoNativePINVOKE through a stored handle.
 * After each forwarding call it checks for a pending native exception and rethrows it in .NET. The
 * constructor and Dispose keep the garbage collector's memory pressure in step with the native
 * object's measured size. GenerateThumbnail measures that size again after its native call.
 */
namespace DordeRo.Model.Pdf.Pages {
using System;
using System.Runtime.InteropServices;
using DordeRo;
using DordeRo.Model.Plumbing;

/// <summary>
/// Page holder for images.
/// </summary>
public class ImagePageHolder : IPageHolder {
  /// <summary>
  /// Native handle; Dispose replaces it with a zero handle, so any later call passes a null
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; it is cleared before the delete, so a
  /// second Dispose never deletes twice.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes currently reported to GC.AddMemoryPressure; zero means nothing is reported and nothing
  /// will be removed.
  /// </summary>
  private int nativeSize;

  internal ImagePageHolder(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHolder_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cPtr != IntPtr.Zero) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
      }
    }
  }

	internal static new HandleRef getCPtr(ImagePageHolder obj) {
    return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this instance, and a non-owning wrapper only drops its handle. Example:
  /// with nativeSize 4096, the first call removes 4096 bytes of pressure and zeroes the field, so a
  /// repeat call removes nothing.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived=false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_ImagePageHolder(swigCPtr);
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
  /// Replaces the reported pressure with the size measured after the native call. Old 4096 and new
  /// 10000 removes 4096 and adds 10000; a new size of 0 leaves nothing reported.
  /// </summary>
  public override void GenerateThumbnail() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHolder_GenerateThumbnail(swigCPtr);
    if (nativeSize > 0) {
      GC.RemoveMemoryPressure(nativeSize);
    }
    if ((nativeSize = GetMemorySize()) > 0) {
      GC.AddMemoryPressure(nativeSize);
    }
		if(DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override IPageHolder Clone() {
    IPageHolder ret = DordeRoNativePINVOKE.makeIPageHolder(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHolder_Clone(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int Rotation {
  	get {
  		return GetRotation();
  	} 
  	set {
  		SetRotation(value);
  	} 
  }
  private int GetRotation() {
    int ret = (int) DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHolder_GetRotation(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetRotation(int value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHolder_SetRotation(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Image file path associated with holder.
  /// </summary>
	public string Path {
		get {
			return GetPath();
		}
	}

  private string GetPath() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHolder_GetPath(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

	/// <summary>
	/// Dynamically cast an object to an ImagePageHolder.
	/// </summary>
	/// <param name="value">
	/// An <code>ImagePageHolder</code> instance. This argument must not be null.
	/// </param>
	/// <returns>
	/// An instance of <code>ImagePageHolder</code>, or null if the value cannot be cast.
	/// </returns>	  
  internal static new ImagePageHolder DynamicCast(IPageHolder value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHolder_DynamicCast(IPageHolder.getCPtr(value));
    // A zero pointer means the native cast failed and gives null; otherwise the new wrapper owns
    // the pointer and reports its size.
    ImagePageHolder ret = (cPtr == System.IntPtr.Zero) ? null : new ImagePageHolder(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
