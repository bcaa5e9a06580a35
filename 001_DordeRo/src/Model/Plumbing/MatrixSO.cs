/*
 * Wraps a native matrix object behind a handle and exposes its transform values (skew, the two
 * scales, the two offsets and rotation) as read-only properties that are fetched from native code
 * on every read. The constructor records the pointer and whether this wrapper owns it, and it can
 * report the native object's size to the garbage collector. Dispose and the finalizer free the
 * native object only when it is owned, then withdraw that size. Equality and hashing are both
 * decided by native calls. Each getter and helper rethrows any exception the native side left
 * pending.
 */
namespace DordeRo.Model.Plumbing {
  using System;
  using System.Runtime.InteropServices;
  
  public class MatrixSO : IEquatable<MatrixSO>, IDisposable {
    
    /// <summary>
    /// Holding the handle with this wrapper as its owner keeps the wrapper alive while a native
    /// call runs. It is reset to a zero handle on dispose.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True while this wrapper must delete the native object. It is cleared before the delete call,
    /// so a second Dispose cannot delete twice.
    /// </summary>
    private bool swigCMemOwnBase;

    /// <summary>
    /// Bytes reported through AddMemoryPressure. It is reset to 0 after removal so the same amount
    /// is never withdrawn twice.
    /// </summary>
    private int nativeSize;

    /// <summary>
    /// Zero means not yet computed. A native hash that is itself 0 is therefore fetched again on
    /// every call.
    /// </summary>
    private int hashCode = 0;

    /// <summary>
    /// With calcMemSize false, or with a zero pointer, nativeSize stays 0 and no pressure is added.
    /// </summary>
    internal MatrixSO(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);

      if (IntPtr.Zero != cPtr) {
        if (calcMemSize) {
          if ((nativeSize = this.GetMemorySize()) > 0)
            GC.AddMemoryPressure(nativeSize);
        }
      }
    }

    internal static HandleRef getCPtr(MatrixSO obj) {
      // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
      // failing in managed code.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }


    ~MatrixSO() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
            // The lock keeps an explicit Dispose and the finalizer path from both deleting or both
            // withdrawing pressure.
            lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_MatrixSO(swigCPtr);
          }
          // The handle is cleared even when the object is not owned. A borrowed wrapper becomes
          // unusable, but the native object stays alive.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }

        // This runs even if the handle was already zero, so pressure added earlier is still
        // withdrawn.
        if (nativeSize > 0) {
          GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
        }
      }
    }

    public bool Equals(MatrixSO other) {
      if (ReferenceEquals(other, null))
          return false;
      if (ReferenceEquals(this, other))
        return true;
      // This uses the overloaded operator, which ends in a native IsEqual, not a reference
      // comparison.
      return this == other;
    }

    public override bool Equals(Object obj) {
      if (obj == null)
        return false;
      if (ReferenceEquals(this, obj))
        return true;
      // Requiring the exact type means a subclass instance never equals a base instance through
      // this overload.
      if (obj.GetType() != GetType())
        return false;
      return Equals((MatrixSO)obj);
    }

    public override int GetHashCode() {
      if (hashCode == 0)
        hashCode = GetNativeHashCode();
      return hashCode;
    }

    /// <summary>
    /// Two nulls are equal, and one null is never equal. Only two non-null wrappers reach native
    /// code.
    /// </summary>
    public static bool operator==(MatrixSO obj1, MatrixSO obj2) {
      if (ReferenceEquals(obj1, null))
        return ReferenceEquals(obj2, null);
      if (ReferenceEquals(obj2, null))
        return false;
      return obj1.IsEqual(obj2);
    }

    public static bool operator!=(MatrixSO obj1, MatrixSO obj2) {
      return !(obj1 == obj2);
    }

			private bool IsEqual(MatrixSO value) {
				bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_MatrixSO_IsEqual(swigCPtr, MatrixSO.getCPtr(value));
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}

			internal int GetNativeHashCode() {
				int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_MatrixSO_GetNativeHashCode(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}

			internal int GetMemorySize() {
				int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_MatrixSO_GetMemorySize(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}

			internal void OnMemorySizeChanged() {
				DordeRoNativePINVOKE.DordeRo_Model_Plumbing_MatrixSO_OnMemorySizeChanged(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}

    /// <summary>
    /// There is no managed cache, so each read crosses into native code and reflects the current
    /// native state.
    /// </summary>
    public double Skew {
			get {
				double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_MatrixSO_Skew_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
		}

    public double XScale {
			get {
				double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_MatrixSO_XScale_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
		}

    public double YScale {
			get {
				double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_MatrixSO_YScale_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
		}

    public double XOffset {
			get {
				double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_MatrixSO_XOffset_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
		}

    public double YOffset {
			get {
				double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_MatrixSO_YOffset_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
		}

    public double Rotation {
			get {
				double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_MatrixSO_Rotation_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
		}
  }
}
