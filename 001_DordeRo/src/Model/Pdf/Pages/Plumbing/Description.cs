/*
 * Wraps a native document description whose title, author, keywords and subject are each read and
 * written through native calls, together with a Modified flag. Equality goes through operator== to
 * a native IsEqual comparison, and the hash code comes from native code and is cached on first
 * use. The constructor registers the native memory size as garbage collector pressure, and Dispose
 * deletes the native object only when this wrapper owns it, then removes that pressure.
 */
namespace DordeRo.Model.Pdf.Pages.Plumbing {
    using DordeRo;
    using System;
    using System.Runtime.InteropServices;

    public class Description : IEquatable<Description>, IDisposable {
      private HandleRef swigCPtr;
      private bool swigCMemOwnBase;
      private int nativeSize;
      /// <summary>
      /// Zero means the hash has not been computed yet, so a native hash of 0 is fetched again on
      /// each call.
      /// </summary>
      private int hashCode;

      internal Description(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize=true) {
        swigCMemOwnBase = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
        // The size is queried only for a non-null pointer when calcMemSize is true; otherwise
        // nativeSize stays 0 and Dispose removes nothing.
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

      internal static HandleRef getCPtr(Description obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      ~Description() {
        Dispose(false);
      }

      public void Dispose() {
        Dispose(true);
        System.GC.SuppressFinalize(this);
      }

      protected virtual void Dispose(bool disposing) {
        // The ownership flag is cleared before the delete and nativeSize reset afterward, so
        // neither the deletion nor the pressure removal can happen twice.
        lock(this) {
          if (swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwnBase) {
              swigCMemOwnBase = false;
              DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_Description(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }

          if (nativeSize > 0) {
              GC.RemoveMemoryPressure(nativeSize);
              nativeSize = 0;
          }
        }
      }

      /// <summary>
      /// Creates a new native description owned by this wrapper.
      /// </summary>
      public Description() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_Description(), true) {
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public string Title {
        get {
          return GetTitle();
        }
        set {
          // The value goes straight to native code; no managed copy is kept, so each read of Title
          // calls native code again.
          SetTitle(value);
        }
      }

      private string GetTitle() {
        string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Description_GetTitle(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      private void SetTitle(string value) {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Description_SetTitle(swigCPtr, value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public string Author {
        get {
          return GetAuthor();
        }
        set {
          SetAuthor(value);
        }
      }

      private string GetAuthor() {
        string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Description_GetAuthor(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      private void SetAuthor(string returns) {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Description_SetAuthor(swigCPtr, returns);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public string Keywords {
        get {
          return GetKeywords();
        }
        set {
          SetKeywords(value);
        }
      }

      private string GetKeywords() {
        string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Description_GetKeywords(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      private void SetKeywords(string value) {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Description_SetKeywords(swigCPtr, value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public string Subject {
        get {
          return GetSubject();
        }
        set {
          SetSubject(value);
        }
      }

      private string GetSubject() {
        string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Description_GetSubject(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      private void SetSubject(string value) {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Description_SetSubject(swigCPtr, value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public bool Equals(Description other) {
        // A null other is false and the same reference is true; otherwise the native comparison
        // decides.
        if ((object)other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return this == other;
      }

      public override bool Equals(System.Object obj) {
        if (obj == null) return false;
        if (ReferenceEquals(this, obj)) return true;
        // Types must match exactly, so a derived instance never equals a plain Description through
        // this overload.
        if (obj.GetType() != GetType()) return false;
        return Equals((Description)obj);
      }

      public override int GetHashCode() {
        // The first nonzero value is kept for the object's lifetime, so later changes to Title or
        // other properties do not change the result.
        if (hashCode == 0) {
            hashCode = GetNativeHashCode();
        }
        return hashCode;
      }

      public static bool operator==(Description obj1, Description obj2) {
        // Two nulls are equal and one null is unequal; only two non-null operands reach native
        // code.
        if ((object)obj1 == null) return (object)obj2 == null;
        if ((object)obj2 == null) return false;
        return obj1.IsEqual(obj2);
      }

      public static bool operator!=(Description obj1, Description obj2) {
        return !(obj1 == obj2);
      }

      private bool IsEqual(Description value) {
        // Compares this handle with the handle of value, so equality is decided by native data and
        // not by reference.
        bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Description_IsEqual(swigCPtr, getCPtr(value));
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      internal int GetNativeHashCode() {
        int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Description_GetNativeHashCode(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      internal int GetMemorySize() {
        // Supplies the byte count the constructor adds as memory pressure and Dispose later
        // removes.
        int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Description_GetMemorySize(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      internal void OnMemorySizeChanged() {
        // Forwards to native code only; the nativeSize value registered in the constructor is left
        // unchanged.
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Description_OnMemorySizeChanged(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public bool Modified {
        // Read and written directly on the native object, with no managed caching.
        set {
          DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Description_Modified_set(swigCPtr, value);
          if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        } 
        get { bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Description_Modified_get(swigCPtr);
          if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
          return ret;}
      }

    }

}
