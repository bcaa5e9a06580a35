/*
 * Wraps a native text box as a Shape and exposes its child solid objects through an indexer and
 * enumeration. The constructor converts its pointer with a native upcast for the Shape base, while
 * this class tracks ownership of its own pointer separately. The child collection is fetched from
 * native code on first use and cached. It is wrapped without ownership and given a reference back
 * to this TextBox. Dispose deletes the derived native object if owned, then runs the base Dispose,
 * then removes the memory pressure this wrapper added.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace DordeRo.Model.Plumbing {

public class TextBox : Shape, IEnumerable, IEnumerable<SolidObject> {
  private HandleRef swigCPtr;
  private Boolean swigCMemOwnDerived;
  private int nativeSize = 0;
  private SolidObjectsCollection childrenCollection;

  /// <summary>
  /// The base class receives the pointer returned by the native upcast, while this object keeps the
  /// original pointer in its own handle.
  /// </summary>
  internal TextBox(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize=true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextBox_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cPtr != IntPtr.Zero && calcMemSize)
      if ((this.nativeSize = GetMemorySize()) > 0)
        System.GC.AddMemoryPressure(this.nativeSize);
  }

  internal static HandleRef getCPtr(TextBox obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// All three steps run under one lock on this object. The derived native delete happens before
  /// base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_TextBox(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (this.nativeSize > 0)
      {
        System.GC.RemoveMemoryPressure(this.nativeSize);
        this.nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Both enumerators walk the cached child collection, so they read the same native children as
  /// the indexer.
  /// </summary>
  System.Collections.Generic.IEnumerator<SolidObject> System.Collections.Generic.IEnumerable<SolidObject>.GetEnumerator() {
    return GetSolidObjects().GetEnumerator();
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetSolidObjects().GetEnumerator();
  }

  public SolidObject this[int index]  {
    get {
      return GetSolidObjects()[index];
    }
    set {
      GetSolidObjects()[index] = value;
    }
  }

  /// <summary>
  /// The first call wraps the native child list with ownership set to false, so disposing that
  /// wrapper does not delete it. Setting owner makes the collection hold a reference to this
  /// TextBox, keeping it from being collected while the collection is reachable. Later calls return
  /// the same cached object.
  /// </summary>
  public SolidObjectsCollection GetSolidObjects() {
    if (childrenCollection == null) {
      childrenCollection = Native_GetSolidObjects();
      childrenCollection.owner = this;
    }
    return childrenCollection;
  }

  private SolidObjectsCollection Native_GetSolidObjects() {
    SolidObjectsCollection ret = new SolidObjectsCollection(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextBox_GetSolidObjects(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call creates a new owning Margins wrapper, or returns null when native code returns a
  /// zero pointer.
  /// </summary>
  public Margins GetMargins() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextBox_GetMargins(swigCPtr);
    Margins ret = (cPtr == IntPtr.Zero) ? null : new Margins(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero result from the native cast becomes null. Otherwise the caller gets a new TextBox that
  /// owns its pointer.
  /// </summary>
  internal static TextBox DynamicCast(SolidObject value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextBox_DynamicCast(SolidObject.getCPtr(value));
    TextBox ret = (cPtr == IntPtr.Zero) ? null : new TextBox(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAnnotation { get { bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextBox_IsAnnotation_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

  public TextDirection TextDirection { get { TextDirection ret = (TextDirection)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextBox_TextDirection_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

  public int Rotation { get { int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextBox_Rotation_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

  /// <summary>
  /// Read directly from native code on every access, independent of the cached child collection.
  /// </summary>
  public int Count { get { int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextBox_Count_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

}

}
