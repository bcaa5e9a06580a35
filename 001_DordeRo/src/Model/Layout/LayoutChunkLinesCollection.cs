/*
 * Wraps a native growable list of layout chunk lines behind IList<T>. Every read, write and search
 * forwards the native handle and rethrows any error queued on the native side. Unsigned native
 * counts are cast to Int32. Reads create new LayoutChunkLine wrappers on each call instead of
 * caching them. Conversions to arrays and to List<T> copy elements through CopyTo, which fetches
 * them with getitemcopy. The nested enumerator walks the list by index and stops once the count
 * differs from the count it saw when it was created.
 */
namespace DordeRo.Model.Layout
{
   using System;
   using System.Collections;
   using System.Collections.Generic;
   using System.Runtime.InteropServices;

   public class LayoutChunkLinesCollection : IDisposable, IEnumerable, IList<LayoutChunkLine>, ICollection<LayoutChunkLine>, IEnumerable<LayoutChunkLine> {
       private HandleRef swigCPtr;
       /// <summary>
       /// True while Dispose must delete the native list. The public constructors, GetRange and
       /// Repeat set it to true.
       /// </summary>
       protected Boolean swigCMemOwn;

       internal Object owner;

       /// <summary>
       /// Wraps an existing native pointer without asking for its size. Unlike the element
       /// wrappers, this collection adds no GC memory pressure.
       /// </summary>
       internal LayoutChunkLinesCollection(IntPtr cPtr, Boolean cMemoryOwn) {
           swigCMemOwn = cMemoryOwn;
           swigCPtr = new HandleRef(this, cPtr);
       }

       internal static HandleRef getCPtr(LayoutChunkLinesCollection obj) {
           return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
       }

       ~LayoutChunkLinesCollection() {
           Dispose(false);
       }

       public void Dispose() {
           Dispose(true);
           GC.SuppressFinalize(this);
       }

       protected virtual void Dispose(Boolean disposing) {
           // Ownership is cleared before the native delete, so a second Dispose only finds a zero
           // handle and does nothing.
           lock(this) {
               if(swigCPtr.Handle != IntPtr.Zero) {
                   if(swigCMemOwn) {
                       swigCMemOwn = false;
                       DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutChunkLinesCollection(swigCPtr);
                   }

                   swigCPtr = new HandleRef(null, IntPtr.Zero);
               }
           }
       }

       //
       // Constructors
       //
       
       public LayoutChunkLinesCollection(ICollection c) : this() {
           // this() has already created an empty owned native list. Each item is then added in
           // order. An item that is not a LayoutChunkLine makes the foreach cast throw
           // InvalidCastException.
           if(c == null) {
               throw new ArgumentNullException("c");
           }

           foreach(LayoutChunkLine element in c) {
               this.Add(element);
           }
       }

       public static implicit operator LayoutChunkLinesCollection(LayoutChunkLine[] inVal) {
           LayoutChunkLinesCollection result = new LayoutChunkLinesCollection();

           // Each element goes through Add one at a time, and a null element is sent as a zero
           // handle.
           foreach(LayoutChunkLine obj in inVal) {
               result.Add(obj);
           }

           return result;
       }

       public static implicit operator LayoutChunkLine[](LayoutChunkLinesCollection inVal) {
           // The array is sized from Count and then filled by CopyTo, so each slot holds a new
           // wrapper over a native copy from getitemcopy.
           LayoutChunkLine[] result = new LayoutChunkLine[inVal.Count];
           inVal.CopyTo(result);
           return result;
       }

       public static implicit operator LayoutChunkLinesCollection(List<LayoutChunkLine> inVal) {
           LayoutChunkLinesCollection result = new LayoutChunkLinesCollection();

           foreach(LayoutChunkLine obj in inVal) {
               result.Add(obj);
           }

           return result;
       }

       public static implicit operator List<LayoutChunkLine>(LayoutChunkLinesCollection inVal) {
           // The List<T> constructor copies through this collection's ICollection<T>.CopyTo, so
           // the list also holds getitemcopy results.
           return new List<LayoutChunkLine>(inVal);
       }

       //
       // Properties
       //
       
       public Boolean IsFixedSize {
           get {
               return false;
           }
       }

       public Boolean IsReadOnly {
           get {
               return false;
           }
       }

       public LayoutChunkLine this[Int32 index] {
           get {
               // Each get creates a new wrapper, so two reads of one index give two distinct
               // objects. Compare them with == or Equals, not ReferenceEquals.
               return getitem(index);
           }

           set {
               setitem(index, value);
           }
       }

       public Int32 Capacity {
           get {
               return (Int32)capacity();
           }

           set {
               // The Int32 value and the unsigned size both widen to long before comparing, so any
               // negative value is rejected as well. For example, with 5 lines, 3 throws and 8
               // calls reserve(8).
               if(value < size()) {
                   throw new ArgumentOutOfRangeException("Capacity");
               }

               reserve((uint)value);
           }
       }

       public Int32 Count {
           get {
               return (Int32)size();
           }
       }

       public Boolean IsSynchronized {
           get {
               return false;
           }
       }

       //
       // Methods
       //
       
       public void CopyTo(LayoutChunkLine[] array) {
           // Both short overloads copy every element from index 0 and depend on the checks below
           // to reject an array that is too small.
           CopyTo(0, array, 0, this.Count);
       }

       public void CopyTo(LayoutChunkLine[] array, Int32 arrayIndex) {
           CopyTo(0, array, arrayIndex, this.Count);
       }

       /// <summary>
       /// All arguments are validated before any element is copied, so a failed call leaves the
       /// array unchanged.
       /// </summary>
       public void CopyTo(Int32 index, LayoutChunkLine[] array, Int32 arrayIndex, Int32 count) {
           if(array == null) {
               throw new ArgumentNullException("array");
           }

           if(index < 0) {
               throw new ArgumentOutOfRangeException("index", "Value is less than zero");
           }

           if(arrayIndex < 0) {
               throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
           }

           if(count < 0) {
               throw new ArgumentOutOfRangeException("count", "Value is less than zero");
           }

           if(array.Rank > 1) {
               throw new ArgumentException("Multi dimensional array.", "array");
           }

           // For example, with Count 4, index 2 and count 3 fail because 2 + 3 > 4. An array of
           // length 5 with arrayIndex 3 and count 3 fails the second test.
           if(index + count > Count || arrayIndex + count > array.Length) {
               throw new ArgumentException("Number of elements to copy is too large.");
           }

           for(Int32 i = 0; i < count; i++) {
               // Each slot gets a getitemcopy result: a wrapper that owns its native object and
               // deletes it when disposed or finalized.
               array.SetValue(getitemcopy(index + i), arrayIndex + i);
           }
       }

       IEnumerator<LayoutChunkLine> IEnumerable<LayoutChunkLine>.GetEnumerator() {
           return new LayoutChunkLinesCollectionEnumerator(this);
       }

       IEnumerator IEnumerable.GetEnumerator() {
           return new LayoutChunkLinesCollectionEnumerator(this);
       }

       /// <summary>
       /// foreach over the concrete type binds to this public overload. The two interface forms
       /// above return the same enumerator type.
       /// </summary>
       public LayoutChunkLinesCollectionEnumerator GetEnumerator() {
           return new LayoutChunkLinesCollectionEnumerator(this);
       }

       public void Clear() {
           DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_Clear(swigCPtr);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }

       public void Add(LayoutChunkLine x) {
           // A null x is sent as a zero handle.
           DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_Add(swigCPtr, LayoutChunkLine.getCPtr(x));

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }

       private UInt32 size() {
           // Unsigned element count, read by Count and by the Capacity setter's check.
           UInt32 ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_size(swigCPtr);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           return ret;
       }

       private UInt32 capacity() {
           UInt32 ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_capacity(swigCPtr);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           return ret;
       }

       private void reserve(UInt32 n) {
           DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_reserve(swigCPtr, n);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }

       public LayoutChunkLinesCollection() : 
           this(DordeRoNativePINVOKE.new_DordeRo_Model_Layout_LayoutChunkLinesCollection__SWIG_0(), true) {

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }

       public LayoutChunkLinesCollection(LayoutChunkLinesCollection other) : 
           this(DordeRoNativePINVOKE.new_DordeRo_Model_Layout_LayoutChunkLinesCollection__SWIG_1(LayoutChunkLinesCollection.getCPtr(other)), true) {

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }

       public LayoutChunkLinesCollection(Int32 capacity) : 
           this(DordeRoNativePINVOKE.new_DordeRo_Model_Layout_LayoutChunkLinesCollection__SWIG_2(capacity), true) {

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }

       private LayoutChunkLine getitemcopy(Int32 index) {
           // A non-zero pointer is wrapped with ownership, so the returned line deletes its native
           // object when disposed. A zero pointer becomes null.
           IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_getitemcopy(swigCPtr, index);
           LayoutChunkLine ret = (cPtr == IntPtr.Zero) ? null : new LayoutChunkLine(cPtr, true);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           return ret;
       }

       private LayoutChunkLine getitem(Int32 index) {
           // Used by the indexer and by the enumerator's MoveNext. A zero pointer yields null, and
           // the enumerator's Current reports a null element as a modified collection.
           IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_getitem(swigCPtr, index);
           LayoutChunkLine ret = (cPtr == IntPtr.Zero) ? null : new LayoutChunkLine(cPtr, true);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
           
           return ret;
       }

       private void setitem(Int32 index, LayoutChunkLine val) {
           // A null val is sent as a zero handle.
           DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_setitem(swigCPtr, index, LayoutChunkLine.getCPtr(val));

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }

       public void AddRange(LayoutChunkLinesCollection values) {
           // AddRange, InsertRange and SetRange hand the whole other collection to native code as
           // one handle, so its elements are not walked in managed code.
           DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_AddRange(swigCPtr, LayoutChunkLinesCollection.getCPtr(values));

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }

       public LayoutChunkLinesCollection GetRange(Int32 index, Int32 count) {
           IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_GetRange(swigCPtr, index, count);
           // A zero result becomes null. Otherwise the new collection owns its native list and
           // deletes it on Dispose.
           LayoutChunkLinesCollection ret = (cPtr == IntPtr.Zero) ? null : new LayoutChunkLinesCollection(cPtr, true);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           return ret;
       }

       public void Insert(Int32 index, LayoutChunkLine x) {
           DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_Insert(swigCPtr, index, LayoutChunkLine.getCPtr(x));

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }

       public void InsertRange(Int32 index, LayoutChunkLinesCollection values) {
           DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_InsertRange(swigCPtr, index, LayoutChunkLinesCollection.getCPtr(values));

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }

       public void RemoveAt(Int32 index) {
           DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_RemoveAt(swigCPtr, index);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }

       public void RemoveRange(Int32 index, Int32 count) {
           DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_RemoveRange(swigCPtr, index, count);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }

       public static LayoutChunkLinesCollection Repeat(LayoutChunkLine value, Int32 count) {
           // Static. Builds a new owned list from one line's handle and a count, and a null value
           // is sent as a zero handle.
           IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_Repeat(LayoutChunkLine.getCPtr(value), count);
           LayoutChunkLinesCollection ret = (cPtr == IntPtr.Zero) ? null : new LayoutChunkLinesCollection(cPtr, true);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           return ret;
       }

       public void Reverse() {
           DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_Reverse__SWIG_0(swigCPtr);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }

       public void Reverse(Int32 index, Int32 count) {
           DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_Reverse__SWIG_1(swigCPtr, index, count);

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }

       public void SetRange(Int32 index, LayoutChunkLinesCollection values) {
           DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_SetRange(swigCPtr, index, LayoutChunkLinesCollection.getCPtr(values));

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }
       }

       public Boolean Contains(LayoutChunkLine value) {
           // Contains, IndexOf, LastIndexOf and Remove all pass the line's handle to native code.
           // No managed Equals is called while searching.
           Boolean ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_Contains(swigCPtr, LayoutChunkLine.getCPtr(value));

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           return ret;
       }

       public Int32 IndexOf(LayoutChunkLine value) {
           Int32 ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_IndexOf(swigCPtr, LayoutChunkLine.getCPtr(value));

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           return ret;
       }

       public Int32 LastIndexOf(LayoutChunkLine value) {
           Int32 ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_LastIndexOf(swigCPtr, LayoutChunkLine.getCPtr(value));

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           return ret;
       }

       public Boolean Remove(LayoutChunkLine value) {
           Boolean ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkLinesCollection_Remove(swigCPtr, LayoutChunkLine.getCPtr(value));

           if(DordeRoNativePINVOKE.SWIGPendingException.Pending) {
               throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
           }

           return ret;
       }

       // Type-safe enumerator
       // Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
       // whenever the collection is modified. This has been done for changes in the size of the
       // collection but not when one of the elements of the collection is modified as it is a bit
       // tricky to detect unmanaged code that modifies the collection under our feet.
       public sealed class LayoutChunkLinesCollectionEnumerator : IEnumerator, IEnumerator<LayoutChunkLine>, IDisposable {
           /// <summary>
           /// Live reference. Count and elements are read through the collection on every MoveNext,
           /// not copied up front.
           /// </summary>
           private LayoutChunkLinesCollection collectionRef;
           private Int32 currentIndex;
           private Object currentObject;
           /// <summary>
           /// Count at creation. MoveNext compares the live count against it.
           /// </summary>
           private Int32 currentSize;

           public LayoutChunkLinesCollectionEnumerator(LayoutChunkLinesCollection collection) {
               this.collectionRef = collection;
               // -1 means not started, and Current throws until a MoveNext succeeds.
               this.currentIndex = -1;
               this.currentObject = null;
               this.currentSize = collectionRef.Count;
           }

           // Type-safe iterator Current
           public LayoutChunkLine Current {
               get {
                   if(currentIndex == -1) {
                       throw new InvalidOperationException("Enumeration not started.");
                   }

                   if(currentIndex > currentSize - 1) {
                       throw new InvalidOperationException("Enumeration finished.");
                   }

                   // currentObject is null after any MoveNext that returned false, and also when
                   // getitem returned null for the element.
                   if(currentObject == null) {
                       throw new InvalidOperationException("Collection modified.");
                   }

                   return (LayoutChunkLine)currentObject;
               }
           }

           // Type-unsafe IEnumerator.Current
           Object IEnumerator.Current {
               get {
                   return Current;
               }
           }

           public Boolean MoveNext() {
               Int32 size = collectionRef.Count;
               // Both conditions must hold. For example, an enumerator created over 3 lines
               // returns false at once if an Add has made the count 4, even with lines left to
               // visit.
               Boolean moveOkay = (currentIndex + 1 < size) && (size == currentSize);

               if(moveOkay) {
                   currentIndex++;
                   // Goes through the indexer, so each step creates a new wrapper via getitem.
                   currentObject = collectionRef[currentIndex];
                   return moveOkay;
               }

               // Clearing currentObject makes a later Current call throw instead of returning the
               // last element.
               currentObject = null;
               return moveOkay;
           }

           public void Reset() {
               // The position is reset before the size check, so a Reset that throws still leaves
               // the enumerator at its start.
               currentIndex = -1;
               currentObject = null;

               if(collectionRef.Count != currentSize) {
                   throw new InvalidOperationException("Collection modified.");
               }
           }

           public void Dispose() {
               // Only the position is cleared. Wrappers already returned by Current are not
               // disposed here.
               currentIndex = -1;
               currentObject = null;
           }
       }
    }
}
