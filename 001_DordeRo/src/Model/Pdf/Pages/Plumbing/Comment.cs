/*
 * Wraps a native comment annotation so managed code can read its label, creation date, location
 * points and child annotations. The constructor gives the Annotation base an upcast pointer but
 * keeps its own handle and ownership flag, and reports the native memory size to the garbage
 * collector. Child annotations are fetched once and cached, and enumeration and the indexer both
 * go through that cache. After each native call, any exception the native side left pending is
 * rethrown in managed code.
 */
namespace DordeRo.Model.Pdf.Pages.Plumbing {
    using DordeRo;
    using DordeRo.Interop;
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Enumerating a Comment yields its child annotations in the order of the cached children
    /// collection.
    /// </summary>
    public class Comment : Annotation, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<Annotation> {
      private HandleRef swigCPtr;
      private bool swigCMemOwnDerived;
      private int nativeSize;
      private AnnotationsCollection childrenCollection;

      /// <summary>
      /// The base gets the upcast pointer with its own ownership flag set and size calculation
      /// turned off, so memory pressure for this object is added only here.
      /// </summary>
      internal Comment(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize=true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Comment_SWIGSmartPtrUpcast(cPtr), true, false) {
        swigCMemOwnDerived = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
        // A zero pointer skips the size query, so nativeSize stays 0 and Dispose removes no
        // pressure.
        if (System.IntPtr.Zero != cPtr) {
          if (calcMemSize) {
            nativeSize = GetMemorySize();
            if (nativeSize > 0)
            {
              GC.AddMemoryPressure(nativeSize);
            }
          }
        }
      }

      internal static HandleRef getCPtr(Comment obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      /// <summary>
      /// The ownership flag is cleared before the native delete, so a second Dispose, such as the
      /// finalizer after an explicit call, never deletes twice; nativeSize is reset so the pressure
      /// is removed once.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          if (swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwnDerived) {
              swigCMemOwnDerived = false;
              DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_Comment(swigCPtr);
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

      public string Label {
        get {
          return GetLabel();
        } 
      }

      public System.DateTime CreationDate {
        get {
          return GetCreationDate();
        } 
      }

      /// <summary>
      /// Copies the native date fields into a System.DateTime and disposes the interop object.
      /// Local time maps to DateTimeKind.Local and anything else to Unspecified, and no fraction of
      /// a second is carried. Fields outside DateTime's ranges, such as a month of 0, make the
      /// constructor throw ArgumentOutOfRangeException.
      /// </summary>
      private System.DateTime GetCreationDate() {
        DordeRo.Interop.DateTime ret_cs = new DordeRo.Interop.DateTime(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Comment_GetCreationDate(swigCPtr), true, true);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        System.DateTime ret = new System.DateTime( (int)ret_cs.getYear(), (int)ret_cs.getMonth(), (int)ret_cs.getDay(), (int)ret_cs.getHour(), (int)ret_cs.getMinute(), (int)ret_cs.getSecond(), (System.DateTimeKind)(ret_cs.isLocalTime() ? System.DateTimeKind.Local : System.DateTimeKind.Unspecified) );
        ret_cs.Dispose();
        return ret;
      }

      public DordeRo.Interop.PointFsCollection GetLocation() {
        // The returned collection is created with ownership set, so disposing it deletes its
        // native memory.
        DordeRo.Interop.PointFsCollection ret = new DordeRo.Interop.PointFsCollection(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Comment_GetLocation(swigCPtr), true);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      System.Collections.Generic.IEnumerator<Annotation> System.Collections.Generic.IEnumerable<Annotation>.GetEnumerator() {
        return GetChildren().GetEnumerator();
      }

      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
        return GetChildren().GetEnumerator();
      }

      public Annotation this[int index] {
        get { return GetChildren()[index];}
      }

      /// <summary>
      /// The first call wraps the native list without ownership and stores this comment in its
      /// owner field; every later call returns that same wrapper.
      /// </summary>
      public AnnotationsCollection GetChildren() {
        if (childrenCollection == null) {
          childrenCollection = Native_GetChildren();
          childrenCollection.owner = this;
        }
        return childrenCollection;
      }

      private AnnotationsCollection Native_GetChildren() {
        AnnotationsCollection ret = new AnnotationsCollection(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Comment_GetChildren(swigCPtr), false);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The result is built through makeComment with ownership off, so disposing it does not
      /// delete the native annotation.
      /// </summary>
      internal static Comment DynamicCast(Annotation value) {
        Comment ret = DordeRoNativePINVOKE.makeComment(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Comment_DynamicCast(Annotation.getCPtr(value)), false);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      public int Count {
        // Read straight from native code, not from the cached children collection.
        get { int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Comment_Count_get(swigCPtr);
          if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
          return ret;}
      }

      private string GetLabel() {
        // Checking before the call as well makes an exception left pending by an earlier native
        // call surface here, before the label is read.
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Comment_GetLabel(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

    }

}
