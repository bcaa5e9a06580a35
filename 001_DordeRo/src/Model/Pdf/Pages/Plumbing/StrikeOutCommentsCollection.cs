/*
 * Presents a native sequence of strike-out comments, reached through a handle, as an IList of
 * StrikeOutComment. Every operation forwards the handle to one native entry point and then
 * rethrows any exception the native side left pending, so failures surface as managed exceptions
 * right after the call. Reads go through getitem (indexer and enumerator) or getitemcopy (CopyTo
 * and array conversion), each wrapping a fresh owning StrikeOutComment. The nested enumerator
 * snapshots Count at creation and stops when the size changes, while conversions to and from
 * arrays and lists copy element by element.
 */
namespace DordeRo.Model.Pdf.Pages.Plumbing {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public class StrikeOutCommentsCollection : IDisposable, IEnumerable, IList<StrikeOutComment>, ICollection<StrikeOutComment>, IEnumerable<StrikeOutComment> {
        private HandleRef swigCPtr;
        protected Boolean swigCMemOwn;
        internal Object owner;

        /// <summary>
        /// Wraps an existing pointer without adding memory pressure; cMemoryOwn decides whether
        /// Dispose deletes the native sequence.
        /// </summary>
        internal StrikeOutCommentsCollection(IntPtr cPtr, Boolean cMemoryOwn) {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }
       
        /// <summary>
        /// A null collection maps to a zero handle, so callers such as AddRange or the copy
        /// constructor pass a zero handle for null.
        /// </summary>
        internal static HandleRef getCPtr(StrikeOutCommentsCollection obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// The finalizer only passes false; the native delete still runs here if this instance owns
        /// the sequence.
        /// </summary>
        ~StrikeOutCommentsCollection() {
            Dispose(false);
        }
        
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Locked so concurrent disposal runs once; the ownership flag is cleared before the native
        /// delete and the handle zeroed afterwards, making repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(Boolean disposing) {
            lock (this) {
                if (this.swigCPtr.Handle != IntPtr.Zero) {
                    if (this.swigCMemOwn) {
                        this.swigCMemOwn = false;
                        DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// The empty native sequence is created by the chained constructor before the null check,
        /// and foreach casts each element to StrikeOutComment, so a foreign element throws
        /// InvalidCastException part way, leaving the earlier ones added.
        /// </summary>
        public StrikeOutCommentsCollection(System.Collections.ICollection c) : this() {
            if (c == null)
                throw new ArgumentNullException("c");
            foreach (StrikeOutComment element in c) {
                this.Add(element);
            }
        }

    
        /// <summary>
        /// Each array element is appended through Add; a null element reaches the native side as a
        /// zero handle.
        /// </summary>
        public static implicit operator StrikeOutCommentsCollection(StrikeOutComment[] inVal) {
            StrikeOutCommentsCollection col = new StrikeOutCommentsCollection();
            foreach (StrikeOutComment val in inVal) {
                col.Add(val);
            }
            return col;
        }
        /// <summary>
        /// Sizes the array from Count and fills it through CopyTo, so every slot holds a separate
        /// wrapper from getitemcopy.
        /// </summary>
        public static implicit operator StrikeOutComment[](StrikeOutCommentsCollection inVal) {
            StrikeOutComment[] arr = new StrikeOutComment[inVal.Count];
            inVal.CopyTo(arr);
            return arr;
        }

        public static implicit operator StrikeOutCommentsCollection(List<StrikeOutComment> inVal) {
            StrikeOutCommentsCollection col = new StrikeOutCommentsCollection();
            foreach (StrikeOutComment val in inVal) {
                col.Add(val);
            }
            return col;
        }
        /// <summary>
        /// The List constructor enumerates this collection through its enumerator, so elements come
        /// from the indexer rather than getitemcopy.
        /// </summary>
        public static implicit operator List<StrikeOutComment>(StrikeOutCommentsCollection inVal) {
            return new List<StrikeOutComment>(inVal);
        }

#region IList<StrikeOutComment> Members

        /// <summary>
        /// Both this and IsReadOnly report false, so callers may add, remove and assign elements.
        /// </summary>
        public bool IsFixedSize {
            get { return false; }
        }

        public bool IsReadOnly {
            get { return false; }
        }

        /// <summary>
        /// Index checks happen only on the native side; the getter returns a new owning wrapper on
        /// each read, so two reads of one index give two distinct objects.
        /// </summary>
        public StrikeOutComment this[int index] {
            get { return getitem(index); }
            set { setitem(index, value); }
        }

        /// <summary>
        /// Capacity is read from native as an unsigned value and cast to int. The setter rejects
        /// anything below the current size: with 5 elements, setting 3 throws, and a negative value
        /// such as -1 always throws, because the comparison is done in long before the cast to
        /// uint.
        /// </summary>
        public int Capacity {
            get {
                    return (int) this.capacity();
            }
            set {
                    if (value < (long) this.size())
                        throw new ArgumentOutOfRangeException("Capacity");
                    this.reserve((uint) value);
            }
        }

        /// <summary>
        /// Returns the native unsigned size cast to int; Capacity, CopyTo and the enumerator all
        /// read it here.
        /// </summary>
        public int Count
        {
            get
            {
                return (int)this.size();
            }
        }

        public bool IsSynchronized
        {
            get
            {
        return false;
            }
        }


        /// <summary>
        /// Both short overloads copy the whole collection starting at element 0.
        /// </summary>
        public void CopyTo(StrikeOutComment[] array)
        {
            CopyTo(0, array, 0, this.Count);
        }

        
        public void CopyTo(StrikeOutComment[] array, int arrayIndex)
        {
            CopyTo(0, array, arrayIndex, this.Count);
        }
        
        
        /// <summary>
        /// All arguments are validated before any copying, so a rejected call writes nothing.
        /// Example: with Count 4, index 2 and count 3, 2 + 3 = 5 exceeds 4 and throws; with an
        /// array of length 6, arrayIndex 4 and count 3, 4 + 3 = 7 exceeds 6 and also throws. Each
        /// slot is filled through getitemcopy.
        /// </summary>
        public void CopyTo(int index, StrikeOutComment[] array, int arrayIndex, int count)
        {
            if (array == null)
                throw new ArgumentNullException("array");
            if (index < 0)
                throw new ArgumentOutOfRangeException("index", "Value is less than zero");
            if (arrayIndex < 0)
                throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
            if (count < 0)
                throw new ArgumentOutOfRangeException("count", "Value is less than zero");
            if (array.Rank > 1)
                throw new ArgumentException("Multi dimensional array.", "array");
            if (index+count > this.Count || arrayIndex+count > array.Length)
                throw new ArgumentException("Number of elements to copy is too large.");
            for (int i = 0; i < count; i++)
                array.SetValue(getitemcopy(index+i), arrayIndex+i);
        }

        #region IEnumerable<StrikeOutComment> Members

        /// <summary>
        /// The explicit interface versions and the public GetEnumerator all return the same nested
        /// enumerator; foreach on a variable of this class type binds to the public one.
        /// </summary>
        IEnumerator<StrikeOutComment> System.Collections.Generic.IEnumerable<StrikeOutComment>.GetEnumerator() {
            return new StrikeOutCommentsCollectionEnumerator(this);
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator() {
            return new StrikeOutCommentsCollectionEnumerator(this);
        }

        #endregion

        public StrikeOutCommentsCollectionEnumerator GetEnumerator() {
            return new StrikeOutCommentsCollectionEnumerator(this);
        }

        // Type-safe enumerator
        /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
        /// whenever the collection is modified. This has been done for changes in the size of the
        /// collection but not when one of the elements of the collection is modified as it is a bit
        /// tricky to detect unmanaged code that modifies the collection under our feet.
        public sealed class StrikeOutCommentsCollectionEnumerator : IEnumerator, IEnumerator<StrikeOutComment>, IDisposable {
            /// <summary>
            /// currentSize is the Count captured at construction and is compared against the live
            /// Count in MoveNext and Reset.
            /// </summary>
            private StrikeOutCommentsCollection collectionRef;
            private int currentIndex;
            private object currentObject;
            private int currentSize;

            public StrikeOutCommentsCollectionEnumerator(StrikeOutCommentsCollection collection) {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
                currentSize = collectionRef.Count;
            }

            // Type-safe iterator Current
            public StrikeOutComment Current {
                // Checks run in order: an index of -1 means MoveNext has not been called, an index
                // beyond the snapshot reports finished, and a null currentObject, left by a
                // MoveNext that returned false or by getitem yielding null, is reported as a
                // modification.
                get {
                    if (currentIndex == -1)
                        throw new InvalidOperationException("Enumeration not started.");
                    if (currentIndex > currentSize - 1)
                        throw new InvalidOperationException("Enumeration finished.");
                    if (currentObject == null)
                        throw new InvalidOperationException("Collection modified.");
                    return (StrikeOutComment)currentObject;
                }
            }

            object System.Collections.IEnumerator.Current {
                get {
                    return Current;
                }
            }

            /// <summary>
            /// Advances only while the next index is below the live Count and that Count still
            /// equals the snapshot; a size change makes it return false rather than throw. Example:
            /// with 3 elements, three calls set the index to 0, 1 and 2, and the fourth returns
            /// false.
            /// </summary>
            public bool MoveNext() {
                int size = collectionRef.Count;
                bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
                if (moveOkay) {
                    currentIndex++;
                    // Fetched through the indexer, so each step gets a new owning wrapper from
                    // getitem.
                    currentObject = collectionRef[currentIndex];
                    return true;
                } else {
                    currentObject = null;
                    return false;
                }
            }

            /// <summary>
            /// The position is reset before the size check, so even when this throws the enumerator
            /// is back before the first element.
            /// </summary>
            public void Reset() {
                currentIndex = -1;
                currentObject = null;
                if (collectionRef.Count != currentSize) {
                    throw new InvalidOperationException("Collection modified.");
                }
            }

            /// <summary>
            /// Only clears the position; the collection itself is left undisposed.
            /// </summary>
            public void Dispose() {
                currentIndex = -1;
                currentObject = null;
            }
        }
#endregion

        public void Clear() {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_Clear(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// A null element is passed as a zero handle.
        /// </summary>
        public void Add(StrikeOutComment x) {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_Add(swigCPtr, StrikeOutComment.getCPtr(x));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// size, capacity and reserve stay private and back Count and Capacity.
        /// </summary>
        private uint size() {
            uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_size(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private uint capacity() {
            uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_capacity(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private void reserve(uint n) {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_reserve(swigCPtr, n);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Each public constructor creates a native sequence owned by this wrapper, then rethrows
        /// any pending native exception.
        /// </summary>
        public StrikeOutCommentsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection__SWIG_0(), true) {
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// A null other is passed as a zero handle.
        /// </summary>
        public StrikeOutCommentsCollection(StrikeOutCommentsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection__SWIG_1(StrikeOutCommentsCollection.getCPtr(other)), true) {
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public StrikeOutCommentsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection__SWIG_2(capacity), true) {
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// getitemcopy serves CopyTo while getitem below serves the indexer and enumerator; both
        /// return null for a zero pointer and otherwise a wrapper that owns the returned pointer
        /// and adds memory pressure.
        /// </summary>
        private StrikeOutComment getitemcopy(int index) {
            IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_getitemcopy(swigCPtr, index);
            StrikeOutComment ret = (cPtr == IntPtr.Zero) ? null : new StrikeOutComment(cPtr, true, true);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private StrikeOutComment getitem(int index) {
            IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_getitem(swigCPtr, index);
            StrikeOutComment ret = (cPtr == IntPtr.Zero) ? null : new StrikeOutComment(cPtr, true, true);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private void setitem(int index, StrikeOutComment val) {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_setitem(swigCPtr, index, StrikeOutComment.getCPtr(val));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// AddRange, InsertRange and SetRange pass the other collection by handle, so a null
        /// argument reaches native code as a zero handle.
        /// </summary>
        public void AddRange(StrikeOutCommentsCollection values) {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_AddRange(swigCPtr, StrikeOutCommentsCollection.getCPtr(values));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// A zero pointer from native yields null; otherwise the returned collection owns its
        /// sequence, as does the one from Repeat.
        /// </summary>
        public StrikeOutCommentsCollection GetRange(int index, int count) {
            IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_GetRange(swigCPtr, index, count);
            StrikeOutCommentsCollection ret = (cPtr == IntPtr.Zero) ? null : new StrikeOutCommentsCollection(cPtr, true);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Insert(int index, StrikeOutComment x) {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_Insert(swigCPtr, index, StrikeOutComment.getCPtr(x));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void InsertRange(int index, StrikeOutCommentsCollection values) {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_InsertRange(swigCPtr, index, StrikeOutCommentsCollection.getCPtr(values));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// RemoveAt and RemoveRange change the size, so any running enumerator returns false at its
        /// next MoveNext.
        /// </summary>
        public void RemoveAt(int index) {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_RemoveAt(swigCPtr, index);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void RemoveRange(int index, int count) {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_RemoveRange(swigCPtr, index, count);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public static StrikeOutCommentsCollection Repeat(StrikeOutComment value, int count) {
            IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_Repeat(StrikeOutComment.getCPtr(value), count);
            StrikeOutCommentsCollection ret = (cPtr == IntPtr.Zero) ? null : new StrikeOutCommentsCollection(cPtr, true);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Reverse() {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_Reverse__SWIG_0(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void Reverse(int index, int count) {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_Reverse__SWIG_1(swigCPtr, index, count);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void SetRange(int index, StrikeOutCommentsCollection values) {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_SetRange(swigCPtr, index, StrikeOutCommentsCollection.getCPtr(values));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Contains, IndexOf, LastIndexOf and Remove pass the element by handle and return whatever
        /// the native side reports; what counts as a match is decided there.
        /// </summary>
        public bool Contains(StrikeOutComment value) {
            bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_Contains(swigCPtr, StrikeOutComment.getCPtr(value));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public int IndexOf(StrikeOutComment value) {
            int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_IndexOf(swigCPtr, StrikeOutComment.getCPtr(value));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public int LastIndexOf(StrikeOutComment value) {
            int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_LastIndexOf(swigCPtr, StrikeOutComment.getCPtr(value));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool Remove(StrikeOutComment value) {
            bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutCommentsCollection_Remove(swigCPtr, StrikeOutComment.getCPtr(value));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

    }

}
