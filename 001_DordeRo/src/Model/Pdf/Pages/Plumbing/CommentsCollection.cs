/*
 * Presents a native list of comments as a mutable IList<Comment>. Indexing, Add, Insert, range
 * operations, searching and removal each forward to a native function and then rethrow any pending
 * native exception. Implicit conversions to and from arrays and List<Comment> copy element by
 * element. The nested enumerator records the count when it is created and stops or throws if the
 * count later differs. Native memory is deleted on Dispose or finalization only when the wrapper
 * was created as its owner.
 */
namespace DordeRo.Model.Pdf.Pages.Plumbing {
    using DordeRo;
    using System;
    using System.Runtime.InteropServices;

    public class CommentsCollection : System.IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IList<Comment> {
      private HandleRef swigCPtr;
      protected bool swigCMemOwn;
      /// <summary>
      /// Holds a reference to another object for as long as this collection lives; this class only
      /// stores it.
      /// </summary>
      internal object owner;

      /// <summary>
      /// cMemoryOwn decides whether Dispose deletes the native list; wrappers created without
      /// ownership only drop their handle.
      /// </summary>
      internal CommentsCollection(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }

      internal static HandleRef getCPtr(CommentsCollection obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      /// <summary>
      /// Runs only if Dispose was not called, because Dispose suppresses finalization; an owned
      /// native list is still freed.
      /// </summary>
      ~CommentsCollection() {
        Dispose(false);
      }

      public void Dispose() {
        Dispose(true);
        System.GC.SuppressFinalize(this);
      }

      protected virtual void Dispose(bool disposing) {
        // The flag is cleared before the delete and the handle zeroed afterward, so repeated calls
        // do nothing.
        lock(this) {
          if (swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
        }
      }

      /// <summary>
      /// Starts from an empty owned native list. Each element is cast to Comment by the foreach, so
      /// an element of another type throws InvalidCastException partway through the copy.
      /// </summary>
      public CommentsCollection(System.Collections.ICollection c) : this() {
        if (c == null)
          throw new System.ArgumentNullException("c");
        foreach (Comment element in c) {
          this.Add(element);
        }
      }

      public static implicit operator CommentsCollection(Comment[] inVal) {
        CommentsCollection returnVal = new CommentsCollection();
        foreach( Comment item in inVal)
        	returnVal.Add(item);
        return returnVal;
      }

      /// <summary>
      /// The array is sized from Count and filled through CopyTo, which reads each element with
      /// getitemcopy.
      /// </summary>
      public static implicit operator Comment[](CommentsCollection inVal) {
        Comment[] returnVal = new Comment[inVal.Count];
        inVal.CopyTo(returnVal);
        return returnVal;
      }

      public static implicit operator CommentsCollection(System.Collections.Generic.List<Comment> inVal) {
        CommentsCollection returnVal = new CommentsCollection();
        foreach(Comment item in inVal)
        	returnVal.Add(item);
        return returnVal;
      }

      public static implicit operator System.Collections.Generic.List<Comment>(CommentsCollection inVal) {
        // The List constructor walks this collection through its IEnumerable<Comment> enumerator.
        return new System.Collections.Generic.List<Comment>(inVal);
      }

      public bool IsFixedSize
      {
        get
        {
          return false;
        }
      }

      public bool IsReadOnly
      {
        get
        {
          return false;
        }
      }

      public Comment this[int index]  {
        get {
          return getitem(index);
        }
        set {
          setitem(index, value);
        }
      }

      /// <summary>
      /// The setter rejects any value below the current size. For example, with 5 elements,
      /// Capacity = 3 throws and Capacity = 10 reserves room for 10. A negative value is always
      /// below the size, so it throws before the cast to uint.
      /// </summary>
      public int Capacity {
        get {
          return (int)capacity();
        }
        set {
          if (value < (long)size())
          throw new System.ArgumentOutOfRangeException("Capacity");
          reserve((uint)value);
        }
      }

      public int Count {
        get {
          // The native size is unsigned and is cast to int here.
          return (int)size();
        }
      }

      public bool IsSynchronized {
        get {
          return false;
        }
      }

      public void CopyTo(Comment[] array)
      {
        // Copies every element from position 0, so the array must hold at least Count items.
        CopyTo(0, array, 0, this.Count);
      }

      public void CopyTo(Comment[] array, int arrayIndex)
      {
        CopyTo(0, array, arrayIndex, this.Count);
      }

      /// <summary>
      /// All checks run before any element is written. For example, with Count 4, index 2 and count
      /// 3, the sum 2+3 exceeds 4 and an ArgumentException is thrown, so the array is left
      /// untouched. Elements come from getitemcopy, not the indexer.
      /// </summary>
      public void CopyTo(int index, Comment[] array, int arrayIndex, int count)
      {
        if (array == null)
          throw new System.ArgumentNullException("array");
        if (index < 0)
          throw new System.ArgumentOutOfRangeException("index", "Value is less than zero");
        if (arrayIndex < 0)
          throw new System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
        if (count < 0)
          throw new System.ArgumentOutOfRangeException("count", "Value is less than zero");
        if (array.Rank > 1)
          throw new System.ArgumentException("Multi dimensional array.", "array");
        if (index+count > this.Count || arrayIndex+count > array.Length)
          throw new System.ArgumentException("Number of elements to copy is too large.");
        for (int i=0; i<count; i++)
          array.SetValue(getitemcopy(index+i), arrayIndex+i);
      }
      System.Collections.Generic.IEnumerator<Comment> System.Collections.Generic.IEnumerable<Comment>.GetEnumerator()
      {
        return new CommentsCollectionEnumerator(this);
      }

      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
      {
        return new CommentsCollectionEnumerator(this);
      }

      
      /// <summary>
      /// A foreach over a CommentsCollection variable binds to this public method and gets the
      /// concrete enumerator type.
      /// </summary>
      public CommentsCollectionEnumerator GetEnumerator() {
        return new CommentsCollectionEnumerator(this);
      }

      // Type-safe enumerator
      /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
      /// whenever the collection is modified. This has been done for changes in the size of the
      /// collection but not when one of the elements of the collection is modified as it is a bit
      /// tricky to detect unmanaged code that modifies the collection under our feet.
      public sealed class CommentsCollectionEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<Comment>
      {
        private CommentsCollection collectionRef;
        private int currentIndex;
        private object currentObject;
        private int currentSize;

        public CommentsCollectionEnumerator(CommentsCollection collection) {
          collectionRef = collection;
          // An index of -1 marks that MoveNext has not yet succeeded, and Current throws in this
          // state.
          currentIndex = -1;
          currentObject = null;
          currentSize = collectionRef.Count;
        }

        // Type-safe iterator Current
        public Comment Current
        {
          // Throws before the first successful MoveNext, past the recorded size, and whenever
          // currentObject is null, which is what a failed MoveNext leaves behind.
          get {
            if (currentIndex == -1)
              throw new System.InvalidOperationException("Enumeration not started.");
            if (currentIndex > currentSize - 1)
              throw new System.InvalidOperationException("Enumeration finished.");
            if (currentObject == null)
              throw new System.InvalidOperationException("Collection modified.");
            return (Comment)currentObject;
          }
        }

        // Type-unsafe IEnumerator.Current
        object System.Collections.IEnumerator.Current
        {
          get {
            return Current;
          }
        }

        /// <summary>
        /// The move succeeds only if another element exists and the live count still equals the
        /// recorded one. For example, if the recorded count is 3 and the collection grows to 4,
        /// MoveNext returns false instead of throwing. Each element is read through the indexer.
        /// </summary>
        public bool MoveNext()
        {
          int size = collectionRef.Count;
          bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
          if (moveOkay)
          {
            currentIndex++;
            currentObject = collectionRef[currentIndex];
          }
          else
            currentObject = null;
          return moveOkay;
        }

        public void Reset()
        {
          // The position is cleared before the size check, so the enumerator is reset even when
          // the check then throws.
          currentIndex = -1;
          currentObject = null;
          if (collectionRef.Count != currentSize)
          {
            throw new System.InvalidOperationException("Collection modified.");
          }
        }

        /// <summary>
        /// Only clears the position; the collection itself is not disposed.
        /// </summary>
        public  void Dispose() {
            currentIndex = -1;
            currentObject = null;
        }
      }

      public void Clear() {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_Clear(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public void Add(Comment x) {
        // A null comment is passed as a zero handle, because getCPtr maps null to IntPtr.Zero.
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_Add(swigCPtr, Comment.getCPtr(x));
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      private uint size() {
        uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_size(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      private uint capacity() {
        uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_capacity(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      private void reserve(uint n) {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_reserve(swigCPtr, n);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Creates an empty native list that this wrapper owns.
      /// </summary>
      public CommentsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection__SWIG_0(), true) {
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Builds a new owned native list from other's handle; a null other is passed as a zero
      /// handle.
      /// </summary>
      public CommentsCollection(CommentsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection__SWIG_1(CommentsCollection.getCPtr(other)), true) {
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public CommentsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection__SWIG_2(capacity), true) {
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Both getitemcopy and getitem wrap the result with ownership off, so disposing the returned
      /// Comment does not delete native memory.
      /// </summary>
      private Comment getitemcopy(int index) {
        Comment ret = DordeRoNativePINVOKE.makeComment(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_getitemcopy(swigCPtr, index), false);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      private Comment getitem(int index) {
        Comment ret = DordeRoNativePINVOKE.makeComment(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_getitem(swigCPtr, index), false);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      private void setitem(int index, Comment val) {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_setitem(swigCPtr, index, Comment.getCPtr(val));
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public void AddRange(CommentsCollection values) {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_AddRange(swigCPtr, CommentsCollection.getCPtr(values));
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public CommentsCollection GetRange(int index, int count) {
        IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_GetRange(swigCPtr, index, count);
        // A zero native pointer gives null; otherwise the new list is owned by the returned
        // wrapper.
        CommentsCollection ret = (cPtr == IntPtr.Zero) ? null : new CommentsCollection(cPtr, true);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      public void Insert(int index, Comment x) {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_Insert(swigCPtr, index, Comment.getCPtr(x));
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public void InsertRange(int index, CommentsCollection values) {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_InsertRange(swigCPtr, index, CommentsCollection.getCPtr(values));
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public void RemoveAt(int index) {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_RemoveAt(swigCPtr, index);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public void RemoveRange(int index, int count) {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_RemoveRange(swigCPtr, index, count);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public static CommentsCollection Repeat(Comment value, int count) {
        IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_Repeat(Comment.getCPtr(value), count);
        // Same null-or-owned rule as GetRange; value is passed by handle and count goes to native
        // code unchecked.
        CommentsCollection ret = (cPtr == IntPtr.Zero) ? null : new CommentsCollection(cPtr, true);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      public void Reverse() {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_Reverse__SWIG_0(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public void Reverse(int index, int count) {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_Reverse__SWIG_1(swigCPtr, index, count);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public void SetRange(int index, CommentsCollection values) {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_SetRange(swigCPtr, index, CommentsCollection.getCPtr(values));
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }

      public bool Contains(Comment value) {
        // Matching is decided by native code from the handle, so a different wrapper over equal
        // native data may still match.
        bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_Contains(swigCPtr, Comment.getCPtr(value));
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      public int IndexOf(Comment value) {
        int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_IndexOf(swigCPtr, Comment.getCPtr(value));
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      public int LastIndexOf(Comment value) {
        int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_LastIndexOf(swigCPtr, Comment.getCPtr(value));
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      public bool Remove(Comment value) {
        // Returns the native result, so false means nothing was removed; no managed-side check is
        // made.
        bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_CommentsCollection_Remove(swigCPtr, Comment.getCPtr(value));
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

    }

}
