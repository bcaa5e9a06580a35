namespace DordeRo.Model.Plumbing {

using System;
using System.Runtime.InteropServices;
using DordeRo;


/// <summary>
/// <para>Logical content class.</para>
/// <para>Represents the content of any container: DocX document, table, etc.</para>
/// </summary>

public class Content : ContainerCollection {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base constructor gets the upcast pointer with ownership true; whether this wrapper deletes
  /// cPtr depends on cMemoryOwn.
  /// </summary>
  internal Content(IntPtr cPtr, bool cMemoryOwn) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Content_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Content obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Content() {
    Dispose();
  }

  /// <summary>
  /// <para>The object cleanup method.</para>
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_Content(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The derived pointer is released first, then the base chain releases its own pointers.
      base.Dispose();
    }
  }

  /// <summary>
  /// <para>The cast method.</para>
  /// </summary>
  /// <param name="value">The object pointer.</param>
  /// <returns>The wrapper.</returns>

  internal static Content DynamicCast(SolidObject value) {
    IntPtr tmp__ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Content_DynamicCast(SolidObject.getCPtr(value));
    // A zero pointer becomes null; any other pointer is owned by the new wrapper.
    Content ret = (tmp__ret == IntPtr.Zero) ? null : new Content(tmp__ret, true);
    return ret;
  }
}

}
