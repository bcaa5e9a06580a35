/*
 * Wraps a native Bezier graphic segment as a GraphicSegment subclass, keeping the native pointer
 * in a HandleRef and exposing the two control-point handles as System.Drawing.PointF values. The
 * constructor registers the native object's reported size as GC memory pressure. Dispose frees the
 * owned native object, disposes the base and then removes that pressure. DynamicCast turns a
 * generic segment into a typed wrapper, or gives null when the native cast returns a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Model.Plumbing 
{
	public class BezierGraphicSegment : GraphicSegment 
	{
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		private bool swigCMemOwnDerived;
		private int nativeSize;
		/// <summary>
		/// The upcast pointer goes to the base while swigCPtr keeps the derived pointer. A zero
		/// pointer, or calcMemSize false, skips the memory-size query and leaves nativeSize at 0,
		/// so Dispose later removes no pressure.
		/// </summary>
		internal BezierGraphicSegment(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_BezierGraphicSegment_SWIGSmartPtrUpcast(cPtr), true, false) 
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

		internal new static System.Runtime.InteropServices.HandleRef getCPtr(BezierGraphicSegment obj) 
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
						// The flag is cleared before the native delete so that a repeated Dispose
						// cannot free the same object twice.
						swigCMemOwnDerived = false;
						DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_BezierGraphicSegment(swigCPtr);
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

		public System.Drawing.PointF StartHandle
		{
			get { return this.GetStartHandle(); }
		}

		private System.Drawing.PointF GetStartHandle() {
			Interop.PointF swigResult = new Interop.PointF(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_BezierGraphicSegment_GetStartHandle(swigCPtr), true, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			// X and Y are copied out before the native point wrapper is disposed, so the returned
			// struct does not depend on native memory.
			System.Drawing.PointF temp = new System.Drawing.PointF(swigResult.getX(), swigResult.getY()); swigResult.Dispose();
			return temp;
		}

		public System.Drawing.PointF EndHandle
		{
			get { return this.GetEndHandle(); }
		}

		private System.Drawing.PointF GetEndHandle() {
			Interop.PointF swigResult = new Interop.PointF(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_BezierGraphicSegment_GetEndHandle(swigCPtr), true, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			System.Drawing.PointF temp = new System.Drawing.PointF(swigResult.getX(), swigResult.getY()); swigResult.Dispose();
			return temp;
		}

		internal new static BezierGraphicSegment DynamicCast(GraphicSegment value) {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_BezierGraphicSegment_DynamicCast(GraphicSegment.getCPtr(value));
			// A zero pointer means the segment is not a Bezier segment, so the caller gets null
			// instead of a wrapper. A non-zero result is a new wrapper that owns its pointer.
			BezierGraphicSegment ret = (cPtr == IntPtr.Zero) ? null : new BezierGraphicSegment(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
	}
}
