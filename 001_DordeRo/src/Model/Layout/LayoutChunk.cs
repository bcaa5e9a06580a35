/*
 * Exposes one native layout chunk to managed code: its text, its bounds as a
 * System.Drawing.RectangleF, and a native equality test, each read through the native handle. The
 * constructor can register the chunk's reported native size as garbage-collector memory pressure.
 * Dispose, called directly or from the finalizer, deletes the native object only when this wrapper
 * owns it, and it removes the same pressure. After each native call the code checks for an error
 * queued on the native side and rethrows it as a managed exception.
 */
namespace DordeRo.Model.Layout
{
   using System;
   using System.Drawing;
   using System.Runtime.InteropServices;

   public class LayoutChunk : IDisposable {
       /// <summary>
       /// Native handle. HandleRef keeps this wrapper reachable for the length of each P/Invoke
       /// call that receives it. Dispose resets it to a zero handle.
       /// </summary>
       private HandleRef swigCPtr;
       /// <summary>
       /// True while this wrapper must delete the native chunk. It is cleared before the delete
       /// call, so a second Dispose cannot delete the chunk twice.
       /// </summary>
       private Boolean swigCMemOwnBase;

       /// <summary>
       /// Bytes reported to the GC as memory pressure, or 0 when none was added. Dispose removes
       /// exactly this amount.
       /// </summary>
       private Int32 nativeSize;

       internal LayoutChunk(IntPtr cPtr, Boolean cMemoryOwn, Boolean calcMemSize = true) {
           swigCMemOwnBase = cMemoryOwn;
           swigCPtr = new HandleRef(this, cPtr);

           // A zero pointer, or calcMemSize false, skips the size query, so nativeSize stays 0 and
           // no pressure is added.
           if(IntPtr.Zero != cPtr) {
               if(calcMemSize) {
                   nativeSize = GetMemorySize();

                   // A size of 0 or less is not registered, because GC.AddMemoryPressure rejects
                   // non-positive values.
                   if(nativeSize > 0) {
                       GC.AddMemoryPressure(nativeSize);
                   }
               }
           }
       }

       internal static HandleRef getCPtr(LayoutChunk obj) {
           // A null wrapper maps to a zero handle, which is what IsEqual sends to native code for
           // a null argument.
           return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
       }

       ~LayoutChunk() {
           Dispose(false);
       }

       public void Dispose() {
           Dispose(true);
           GC.SuppressFinalize(this);
       }

       protected virtual void Dispose(Boolean disposing) {
           // Serializes concurrent Dispose calls on the same wrapper.
           lock(this) {
               if(swigCPtr.Handle != IntPtr.Zero) {
                   if(swigCMemOwnBase) {
                       swigCMemOwnBase = false;
                       DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutChunk(swigCPtr);
                   }

                   swigCPtr = new HandleRef(null, IntPtr.Zero);
               }

               // This runs even when the handle was already zero. Because nativeSize is reset to
               // 0, the pressure is removed only once.
               if(nativeSize > 0) {
                   GC.RemoveMemoryPressure(nativeSize);
                   nativeSize = 0;
               }
           }
       }

       public String Text {
           get {
               return GetText();
           }
       }

       private String GetText() {
           String ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunk_GetText(swigCPtr);

           // Native code queues an error here instead of throwing across the boundary. This check
           // turns a queued error into a managed exception.
           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           return ret;
       }

       public RectangleF Bounds {
           get {
               return GetBounds();
           }
       }

       private RectangleF GetBounds() {
           // The native bounds arrive as a separate interop rectangle object, which is read and
           // then disposed below.
           DordeRo.Interop.RectangleF bounds = new DordeRo.Interop.RectangleF(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunk_GetBounds(swigCPtr), true, true);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           // Rebuilt from its edges. For example, left 10, top 20, right 110 and bottom 70 give X
           // 10, Y 20, Width 100 and Height 50.
           RectangleF ret = RectangleF.FromLTRB((float)bounds.getLeft(), (float)bounds.getTop(), (float)bounds.getRight(), (float)bounds.getBottom());

           bounds.Dispose();

           return ret;
       }

       public Boolean IsEqual(LayoutChunk value) {
           Boolean ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunk_IsEqual(swigCPtr, LayoutChunk.getCPtr(value));

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           return ret;
       }

       internal Int32 GetNativeHashCode() {
           Int32 ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunk_GetNativeHashCode(swigCPtr);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           return ret;
       }

       internal Int32 GetMemorySize() {
           Int32 ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunk_GetMemorySize(swigCPtr);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
             throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
         }

           return ret;
       }

       internal void OnMemorySizeChanged() {
           // Only notifies native code. nativeSize and the pressure already registered stay
           // unchanged.
           DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunk_OnMemorySizeChanged(swigCPtr);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }
    }
}
