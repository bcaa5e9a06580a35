/*
 * Wraps a native collection of style templates as a SolidCollection subclass. Its only members
 * manage the native pointer's lifetime and give a typed DynamicCast from SolidObject.
 */
using System;
using DordeRo.Model.Plumbing;

namespace DordeRo.Model 
{
	public class StyleTemplatesCollection : SolidCollection 
	{
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		private bool swigCMemOwnDerived;

		/// <summary>
		/// Unlike the other wrappers, this one keeps no nativeSize and adds no memory pressure
		/// itself. It passes true for both trailing base arguments instead.
		/// </summary>
		internal StyleTemplatesCollection(IntPtr cPtr, bool cMemoryOwn) : base(DordeRoNativePINVOKE.DordeRo_Model_StyleTemplatesCollection_SWIGSmartPtrUpcast(cPtr), true, true) 
		{
			swigCMemOwnDerived = cMemoryOwn;
			swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
		}

		internal new static System.Runtime.InteropServices.HandleRef getCPtr(StyleTemplatesCollection obj) 
		{
			return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		protected override void Dispose(bool disposing) 
		{
			lock(this) 
			{
				if (swigCPtr.Handle != IntPtr.Zero) 
				{
					if (swigCMemOwnDerived) 
					{
						swigCMemOwnDerived = false;
						DordeRoNativePINVOKE.delete_DordeRo_Model_StyleTemplatesCollection(swigCPtr);
					}
					swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
				}
				// With no pressure of its own to remove, disposal ends with the base once the
				// owned native object has been deleted.
				base.Dispose(disposing);
			}
		}

		internal new static StyleTemplatesCollection DynamicCast(SolidObject value) 
		{
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_StyleTemplatesCollection_DynamicCast(SolidObject.getCPtr(value));
			StyleTemplatesCollection ret = (cPtr == IntPtr.Zero) ? null : new StyleTemplatesCollection(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
	}
}
