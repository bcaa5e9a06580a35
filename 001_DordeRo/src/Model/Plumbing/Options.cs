/*
 * Wraps a native options object, marked [DataContract], with the same handle lifecycle: a
 * constructor that records ownership and may report native memory to the garbage collector, and a
 * Dispose and finalizer pair that deletes the object only when it is owned. The public
 * parameterless constructor creates a fresh native object that this wrapper owns. Execute hands a
 * raw converter pointer to native code, and GetObjectType maps the native kind to OptionsType.
 * Equality and hashing are delegated to native calls, and each call rethrows any pending native
 * exception.
 */
namespace DordeRo.Model.Plumbing {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.Serialization;
  
  [DataContract]
  public class Options : IEquatable<Options>, IDisposable {
    
    private HandleRef swigCPtr;
    /// <summary>
    /// Cleared just before deletion so that the delete call happens only once.
    /// </summary>
    private bool swigCMemOwnBase;

    private int nativeSize;

    /// <summary>
    /// A cached native hash. A value of 0 is treated as not computed and is fetched again.
    /// </summary>
    private int hashCode = 0;

    internal Options(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);

      if (IntPtr.Zero != cPtr) {
        if (calcMemSize) {
          if ((nativeSize = this.GetMemorySize()) > 0)
            GC.AddMemoryPressure(nativeSize);
        }
      }
    }

    /// <summary>
    /// Null becomes a zero handle, which is how IsEqual passes a missing argument.
    /// </summary>
    internal static HandleRef getCPtr(Options obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }


    ~Options() {
      Dispose(false);
    }

    public virtual void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
            // The lock serializes concurrent disposal so that deletion and pressure removal each
            // happen at most once.
            lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_Options(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }

        // Pressure is removed independently of the handle, and the size is zeroed to prevent a
        // double removal.
        if (nativeSize > 0) {
          GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
        }
      }
    }

    /// <summary>
    /// The new native object is owned (true) and measured (true). The pending-exception check runs
    /// only after the chained constructor has finished.
    /// </summary>
    public Options() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_Options(), true, true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

		/// <summary>
		/// hConverter is passed through unchanged, and this wrapper neither checks nor frees it.
		/// </summary>
		internal virtual void Execute(IntPtr hConverter) {
			DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Options_Execute(swigCPtr, hConverter);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		internal OptionsType GetObjectType() {
			int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Options_GetObjectType(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			// This is a plain int-to-enum cast, so a native value with no named OptionsType member
			// still converts without error.
			return (OptionsType)ret;
		}

    public bool Equals(Options other) {
      if (ReferenceEquals(other, null))
          return false;
      if (ReferenceEquals(this, other))
        return true;
      // This goes through operator ==, which asks native IsEqual.
      return this == other;
    }

    public override bool Equals(Object obj) {
      if (obj == null)
        return false;
      if (ReferenceEquals(this, obj))
        return true;
      // Only exact-type matches are compared; subclasses are rejected here.
      if (obj.GetType() != GetType())
        return false;
      return Equals((Options)obj);
    }

    public override int GetHashCode() {
      if (hashCode == 0)
        hashCode = GetNativeHashCode();
      return hashCode;
    }

    /// <summary>
    /// Two nulls are equal and one null is not; otherwise native comparison decides.
    /// </summary>
    public static bool operator==(Options obj1, Options obj2) {
      if (ReferenceEquals(obj1, null))
        return ReferenceEquals(obj2, null);
      if (ReferenceEquals(obj2, null))
        return false;
      return obj1.IsEqual(obj2);
    }

    public static bool operator!=(Options obj1, Options obj2) {
      return !(obj1 == obj2);
    }

			private bool IsEqual(Options value) {
				bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Options_IsEqual(swigCPtr, Options.getCPtr(value));
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}

			internal int GetNativeHashCode() {
				int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Options_GetNativeHashCode(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}

			internal int GetMemorySize() {
				int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Options_GetMemorySize(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}

			internal void OnMemorySizeChanged() {
				DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Options_OnMemorySizeChanged(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
  }
}
