/*
 * Wraps a native topic as a SolidCollection subclass that adds no members beyond lifetime
 * management and a typed cast. The constructor registers the native size as GC memory pressure.
 * Dispose deletes the owned native object, disposes the base and then removes that pressure.
 */
using System;
using DordeRo.Model.Plumbing;

namespace DordeRo.Model 
{
	public class Topic : SolidCollection 
	{
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		private bool swigCMemOwnDerived;
		private int nativeSize;
		/// <summary>
		/// Passing calcMemSize false skips the native size query and leaves nativeSize at 0, so
		/// Dispose removes no pressure.
		/// </summary>
		internal Topic(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Topic_SWIGSmartPtrUpcast(cPtr), true, false) 
		{
			swigCMemOwnDerived = cMemoryOwn;
			swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
			if (IntPtr.Zero != cPtr) 
			{
				if (calcMemSize) 
				{
					if ((nativeSize = GetMemorySize()) > 0)
						System.GC.AddMemoryPressure(nativeSize);
				}
			}
		}

		internal new static System.Runtime.InteropServices.HandleRef getCPtr(Topic obj) 
		{
			return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		protected override void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwnDerived) {
					  swigCMemOwnDerived = false;
					  DordeRoNativePINVOKE.delete_DordeRo_Model_Topic(swigCPtr);
					}
					swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
				}
				base.Dispose(disposing);
				if (nativeSize > 0)
				{
					System.GC.RemoveMemoryPressure(nativeSize);
					nativeSize = 0;
				}
			}
		}

		internal new static Topic DynamicCast(SolidObject value) {
		  IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Topic_DynamicCast(SolidObject.getCPtr(value));
		  // The result is null when the native cast fails; otherwise it is a new wrapper that owns
		  // the returned pointer.
		  Topic ret = (cPtr == IntPtr.Zero) ? null : new Topic(cPtr, true);
		  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		  return ret;
		}
	}
}
