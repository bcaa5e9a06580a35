/*
 * Wraps one native line of layout chunks and adds its bounds, a chunk count, indexed access and
 * enumeration over the chunks. The chunk collection is fetched from native code on first use and
 * then cached, and both the indexer and enumeration go through that cached instance. Equality
 * compares values: ==, != and both Equals overloads end in a native comparison, and GetHashCode
 * caches the native hash. Native ownership and GC memory pressure follow the same constructor and
 * Dispose pattern as LayoutChunk.
 */
namespace DordeRo.Model.Layout
{
   using System;
   using System.Collections;
   using System.Collections.Generic;
   using System.Drawing;
   using System.Runtime.InteropServices;

   public class LayoutChunkLine : IEquatable<LayoutChunkLine>, IEnumerable, IEnumerable<LayoutChunk>, IDisposable {
       private HandleRef swigCPtr;
       private Boolean swigCMemOwnBase;

       private Int32 nativeSize;

       /// <summary>
       /// Chunk collection filled by the first GetChunks call and reused after that.
       /// </summary>
       private LayoutChunksCollection childrenCollection;

       /// <summary>
       /// Cached native hash. 0 means it has not been fetched yet.
       /// </summary>
       private Int32 hashCode;
       
       internal LayoutChunkLine(IntPtr cPtr, Boolean cMemoryOwn, Boolean calcMemSize = true) {
           swigCMemOwnBase = cMemoryOwn;
           swigCPtr = new HandleRef(this, cPtr);

           // The size query and the pressure registration run only for a non-zero pointer with
           // calcMemSize true. Otherwise Dispose has no pressure to remove.
           if(IntPtr.Zero != cPtr) {
               if(calcMemSize) {
                   nativeSize = GetMemorySize();

                   if(nativeSize > 0) {
                       GC.AddMemoryPressure(nativeSize);
                   }
               }
           }
       }

       internal static HandleRef getCPtr(LayoutChunkLine obj) {
           return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
       }

       ~LayoutChunkLine() {
           Dispose(false);
       }

       public void Dispose() {
           Dispose(true);
           GC.SuppressFinalize(this);
       }

       protected virtual void Dispose(Boolean disposing) {
           // Ownership is cleared before the native delete, and nativeSize is reset to 0, so
           // repeated Dispose calls do nothing more.
           lock(this) {
               if(swigCPtr.Handle != IntPtr.Zero) {
                   if(swigCMemOwnBase) {
                       swigCMemOwnBase = false;
                       DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutChunkLine(swigCPtr);
                   }

                   swigCPtr = new HandleRef(null, IntPtr.Zero);
               }

               if(nativeSize > 0) {
                   GC.RemoveMemoryPressure(nativeSize);
                   nativeSize = 0;
               }
           }
       }

       public RectangleF Bounds {
           get {
               return GetBounds();
           }
       }

       private RectangleF GetBounds() {
           // The interop rectangle is disposed after its edges are copied. For example, left 0,
           // top 5, right 40 and bottom 25 give X 0, Y 5, Width 40 and Height 20.
           DordeRo.Interop.RectangleF bounds = new DordeRo.Interop.RectangleF(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLine_GetBounds(swigCPtr), true, true);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           RectangleF ret = RectangleF.FromLTRB((float)bounds.getLeft(), (float)bounds.getTop(), (float)bounds.getRight(), (float)bounds.getBottom());
           
           bounds.Dispose();

           return ret;
       }

       /// <summary>
       /// Both enumerator forms go through GetChunks, so the first enumeration triggers the native
       /// fetch.
       /// </summary>
       IEnumerator<LayoutChunk> IEnumerable<LayoutChunk>.GetEnumerator() {
           return GetChunks().GetEnumerator();
       }

       IEnumerator IEnumerable.GetEnumerator() {
           return GetChunks().GetEnumerator();
       }

       public LayoutChunk this[Int32 index] {
           get {
               // No range check is done here. The index goes straight to the cached chunk
               // collection's own indexer.
               return GetChunks()[index];
           }
       }

       public LayoutChunksCollection GetChunks() {
           if(childrenCollection == null) {
               // Created with cMemoryOwn false, so the collection wrapper does not take ownership
               // of the native list it receives.
               childrenCollection = Native_GetChunks();
               // Lets code that holds only the collection reach the line it came from.
               childrenCollection.owner = this;
           }

           return childrenCollection;
       }

       private LayoutChunksCollection Native_GetChunks() {
           LayoutChunksCollection ret = new LayoutChunksCollection(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLine_GetChunks(swigCPtr), false);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           return ret;
       }

       public Boolean Equals(LayoutChunkLine other) {
           if(ReferenceEquals(other, null)) {
               return false;
           }

           if(ReferenceEquals(this, other)) {
               return true;
           }

           // Only non-null, different references reach this point. Here == runs its null checks
           // again and then asks native code through IsEqual.
           return this == other;
       }

       public override Boolean Equals(Object obj) {
           if(ReferenceEquals(obj, null)) {
               return false;
           }

           if(ReferenceEquals(this, obj)) {
               return true;
           }

           // Requires the exact runtime type, so an instance of a derived type never equals a
           // plain LayoutChunkLine through this overload.
           if(obj.GetType() != this.GetType()) {
               return false;
           }

           return Equals(obj as LayoutChunkLine);
       }

       public override Int32 GetHashCode() {
           // A native hash that happens to be 0 is never cached, so the native call repeats on
           // every GetHashCode. Any other value stays fixed for the life of the wrapper.
           if(hashCode == 0) {
               hashCode = GetNativeHashCode();
           }

           return hashCode;
       }

       public static Boolean operator == (LayoutChunkLine obj1, LayoutChunkLine obj2) {
           // Both null gives true and exactly one null gives false. Only two non-null lines reach
           // the native comparison.
           if(ReferenceEquals(obj1, null)) {
               return ReferenceEquals(obj2, null);
           }

           if(ReferenceEquals(obj2, null)) {
               return false;
           }

           return obj1.IsEqual(obj2);
       }

       public static Boolean operator != (LayoutChunkLine obj1, LayoutChunkLine obj2) {
           return !(obj1 == obj2);
       }

       private Boolean IsEqual(LayoutChunkLine value) {
           // A null value is sent as a zero handle through getCPtr.
           Boolean ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLine_IsEqual(swigCPtr, LayoutChunkLine.getCPtr(value));

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           return ret;
       }

       internal Int32 GetNativeHashCode() {
           Int32 ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLine_GetNativeHashCode(swigCPtr);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           return ret;
       }

       internal Int32 GetMemorySize() {
           Int32 ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLine_GetMemorySize(swigCPtr);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
             throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
         }

           return ret;
       }

       internal void OnMemorySizeChanged() {
           DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLine_OnMemorySizeChanged(swigCPtr);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }

       public Int32 Count {
           get {
               // Read from native code on every access, not from the cached chunk collection.
               Int32 ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLine_Count_get(swigCPtr);

               if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
                   throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
               }
               
               return ret;
           }
       }
    }
}
