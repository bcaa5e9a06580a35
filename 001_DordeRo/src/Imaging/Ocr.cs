/*
 * Managed wrappers around native OCR objects reached through DordeRoNativePINVOKE.
 * IOcrRegionsCollection presents a native list of IOcrRegion as an IList. Ocr runs recognition on
 * an Image and exposes static engine settings and a shared list of supported languages. Each
 * wrapper holds a HandleRef to its native object and a flag saying whether it owns that memory;
 * Dispose or the finalizer deletes the native object only when it is owned, then clears the handle
 * so a second call does nothing. Every native call is followed by a SWIGPendingException check,
 * which rethrows on the managed side an error the native call recorded, so that check must stay
 * directly after each call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DordeRo.Imaging
{
	/// <summary>
	/// A collection of OCR regions.
	/// </summary>
    public class IOcrRegionsCollection : IDisposable, IList<IOcrRegion>
    {
        /// <summary>
        /// Handle to the native collection; it becomes a zero handle once disposed, and every
        /// member still passes it to the native layer as is.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native collection; it is cleared before the
        /// delete so a repeated Dispose cannot delete twice.
        /// </summary>
        protected bool swigCMemOwn;
        internal object owner;

        /// <summary>
        /// Wraps an existing native pointer without calling the native layer; cMemoryOwn decides
        /// whether Dispose deletes it. GetRange and Repeat pass true, and the public constructors
        /// pass true after creating a native collection.
        /// </summary>
        internal IOcrRegionsCollection(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Lets native calls accept a null collection by passing a zero handle instead of
        /// dereferencing null.
        /// </summary>
        internal static HandleRef getCPtr(IOcrRegionsCollection obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Finalizer path: releases the native collection if it is still owned and Dispose was
        /// never called.
        /// </summary>
        ~IOcrRegionsCollection()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // The native memory is already released, so the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The lock keeps the finalizer and an explicit Dispose from deleting the same native
        /// object at the same time.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (swigCPtr.Handle != IntPtr.Zero)
                {
                    // A wrapper that does not own the memory only forgets the handle.
                    if (swigCMemOwn)
                    {
                        swigCMemOwn = false;
                        DordeRoNativePINVOKE.delete_DordeRo_Imaging_IOcrRegionsCollection(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Builds a fresh native collection through the parameterless constructor, then adds each
        /// element with one native call apiece. An element that is not an IOcrRegion makes foreach
        /// throw InvalidCastException.
        /// </summary>
        public IOcrRegionsCollection(ICollection c)
            : this()
        {
            if (c == null)
                throw new ArgumentNullException("c");
            foreach (IOcrRegion element in c)
            {
                this.Add(element);
            }
        }

        /// <summary>
        /// Copies the array into a new native collection, one Add per element.
        /// </summary>
        public static implicit operator IOcrRegionsCollection(IOcrRegion[] inVal)
        {
            IOcrRegionsCollection tempCol = new IOcrRegionsCollection();
            foreach (IOcrRegion item in inVal)
                tempCol.Add(item);
            return tempCol;
        }

        /// <summary>
        /// Reads Count first, then fills the array through CopyTo, which takes each element with
        /// getitemcopy.
        /// </summary>
        public static implicit operator IOcrRegion[](IOcrRegionsCollection inVal)
        {
            IOcrRegion[] outArr = new IOcrRegion[inVal.Count];
            inVal.CopyTo(outArr);
            return outArr;
        }

        public static implicit operator IOcrRegionsCollection(List<IOcrRegion> inVal)
        {
            IOcrRegionsCollection tempCol = new IOcrRegionsCollection();
            foreach (IOcrRegion item in inVal)
                tempCol.Add(item);
            return tempCol;
        }

        /// <summary>
        /// List's constructor sees an ICollection&lt;IOcrRegion&gt; here, so it sizes itself from
        /// Count and fills through CopyTo(array, 0).
        /// </summary>
        public static implicit operator List<IOcrRegion>(IOcrRegionsCollection inVal)
        {
            return new List<IOcrRegion>(inVal);
        }


        /// <summary>
        /// Size changes through Add, Insert and Remove, so the list is neither fixed size nor
        /// read-only.
        /// </summary>
        public bool IsFixedSize
        {
            get { return false; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Both directions go straight to the native item at that index; the managed side does no
        /// bounds check before the native call.
        /// </summary>
        public IOcrRegion this[int index]
        {
            get
            { return getitem(index); }
            set
            { setitem(index, value); }
        }

        /// <summary>
        /// Example: with 5 items, setting 3 throws ArgumentOutOfRangeException, while setting 10
        /// reserves room for 10.
        /// </summary>
        public int Capacity
        {
            get
            { return (int)capacity(); }
            set
            {
                if (value < size())
                    throw new ArgumentOutOfRangeException("Capacity");
                // Because value is at least size(), the cast to uint never receives a negative
                // value; a negative value already fails the comparison above.
                this.reserve((uint)value);
            }
        }

        /// <summary>
        /// Count and Capacity narrow the native unsigned size to int.
        /// </summary>
        public int Count
        {
            get { return (int)size(); }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        /// <summary>
        /// Both short overloads copy the whole collection starting at position 0.
        /// </summary>
        public void CopyTo(IOcrRegion[] array)
        {
            CopyTo(0, array, 0, this.Count);
        }

        public void CopyTo(IOcrRegion[] array, int arrayIndex)
        {
            CopyTo(0, array, arrayIndex, this.Count);
        }

        /// <summary>
        /// All arguments are checked before anything is copied. Example: with Count 4, index 2 and
        /// count 3, 2 + 3 = 5 exceeds 4, so an ArgumentException is thrown and the array is left
        /// untouched.
        /// </summary>
        public void CopyTo(int index, IOcrRegion[] array, int arrayIndex, int count)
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
            if (index + count > this.Count || arrayIndex + count > array.Length)
                throw new ArgumentException("Number of elements to copy is too large.");
            // Items come from getitemcopy, not from the indexer's getitem.
            for (int i = 0; i < count; i++)
                array.SetValue(getitemcopy(index + i), arrayIndex + i);
        }

        /// <summary>
        /// All three GetEnumerator forms return the same enumerator type; the public one lets
        /// foreach use the concrete type directly.
        /// </summary>
        IEnumerator<IOcrRegion> System.Collections.Generic.IEnumerable<IOcrRegion>.GetEnumerator()
        {
            return new IOcrRegionsCollectionEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new IOcrRegionsCollectionEnumerator(this);
        }

        public IOcrRegionsCollectionEnumerator GetEnumerator()
        {
            return new IOcrRegionsCollectionEnumerator(this);
        }

        // Type-safe enumerator
        /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
        /// whenever the collection is modified. This has been done for changes in the size of the
        /// collection but not when one of the elements of the collection is modified as it is a bit
        /// tricky to detect unmanaged code that modifies the collection under our feet.
        public sealed class IOcrRegionsCollectionEnumerator : IEnumerator<IOcrRegion>, System.Collections.IEnumerator
        {
            private IOcrRegionsCollection collectionRef;
            private int currentIndex;
            private object currentObject;
            /// <summary>
            /// Count captured when the enumerator is built; MoveNext and Reset compare against it
            /// to detect items added or removed.
            /// </summary>
            private int currentSize;

            /// <summary>
            /// Starts before the first element, so Current throws until MoveNext has succeeded
            /// once.
            /// </summary>
            public IOcrRegionsCollectionEnumerator(IOcrRegionsCollection collection)
            {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
                currentSize = collectionRef.Count;
            }

            // Type-safe iterator Current
            public IOcrRegion Current
            {
                get
                {
                    // Checks run in order: not started, past the end, then no current item.
                    // Example: with a snapshot of 3, an Add after reading index 0 makes MoveNext
                    // return false while currentIndex stays 0, so only the third check fires and
                    // reports the modification.
                    if (currentIndex == -1)
                        throw new InvalidOperationException("Enumeration not started.");
                    if (currentIndex > currentSize - 1)
                        throw new InvalidOperationException("Enumeration finished.");
                    if (currentObject == null)
                        throw new InvalidOperationException("Collection modified.");

                    return (IOcrRegion)currentObject;
                }
            }

            object System.Collections.IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                // Count is read afresh on each step; moving is allowed only when a next item
                // exists and the size still matches the snapshot.
                int size = collectionRef.Count;
                bool moveOkay = (currentIndex + 1 < size) && (size == currentSize);
                if (moveOkay)
                {
                    currentIndex++;
                    // Reads through the indexer, so each step costs one native getitem call.
                    currentObject = collectionRef[currentIndex];
                    return true;
                }
                else
                {
                    // Clearing the current item makes a later Current throw instead of returning a
                    // stale item.
                    currentObject = null;
                    return false;
                }
            }

            public void Reset()
            {
                // Position is reset before the size check, so even when Reset throws, the
                // enumerator is back at the start.
                currentIndex = -1;
                currentObject = null;
                if (collectionRef.Count != currentSize)
                {
                    throw new InvalidOperationException("Collection modified.");
                }
            }

            /// <summary>
            /// Only resets the position; the collection itself is neither disposed nor released.
            /// </summary>
            public void Dispose()
            {
                currentIndex = -1;
                currentObject = null;
            }
        }

        public void Clear()
        {
            // The wrapper keeps no managed item cache, so clearing on the native side is all that
            // is needed.
            DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_Clear(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void Add(IOcrRegion x)
        {
            // The region goes by its handle, so a null region reaches the native layer as a zero
            // handle.
            DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_Add(swigCPtr, IOcrRegion.getCPtr(x));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// size, capacity and reserve stay private; callers use Count and Capacity, which add the
        /// int conversion and the range check.
        /// </summary>
        private uint size()
        {
            uint ret = DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_size(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private uint capacity()
        {
            uint ret = DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_capacity(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private void reserve(uint n)
        {
            DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_reserve(swigCPtr, n);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Creates an empty native collection owned by this wrapper; the pending check runs after
        /// the chained constructor has already stored the handle.
        /// </summary>
        public IOcrRegionsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_IOcrRegionsCollection__SWIG_0(), true)
        {
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Builds an owned native collection from other's native collection; a null other is passed
        /// as a zero handle.
        /// </summary>
        public IOcrRegionsCollection(IOcrRegionsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_IOcrRegionsCollection__SWIG_1(IOcrRegionsCollection.getCPtr(other)), true)
        {
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// capacity is passed unchanged to the native constructor; unlike the Capacity setter, no
        /// managed check is made here.
        /// </summary>
        public IOcrRegionsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_IOcrRegionsCollection__SWIG_2(capacity), true)
        {
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// getitemcopy serves CopyTo and getitem serves the indexer; both pass false as the
        /// ownership flag to makeIOcrRegion.
        /// </summary>
        private IOcrRegion getitemcopy(int index)
        {
            IOcrRegion ret = DordeRoNativePINVOKE.makeIOcrRegion(DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_getitemcopy(swigCPtr, index), false);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private IOcrRegion getitem(int index)
        {
            IOcrRegion ret = DordeRoNativePINVOKE.makeIOcrRegion(DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_getitem(swigCPtr, index), false);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private void setitem(int index, IOcrRegion val)
        {
            // Replaces the item at index using the new region's handle.
            DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_setitem(swigCPtr, index, IOcrRegion.getCPtr(val));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// AddRange, InsertRange and SetRange pass the other collection's handle, so the work
        /// happens natively without enumerating on the managed side.
        /// </summary>
        public void AddRange(IOcrRegionsCollection values)
        {
            DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_AddRange(swigCPtr, IOcrRegionsCollection.getCPtr(values));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public IOcrRegionsCollection GetRange(int index, int count)
        {
            IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_GetRange(swigCPtr, index, count);
            // A zero pointer yields null; otherwise the new wrapper owns the returned native
            // collection, so the caller should dispose it.
            IOcrRegionsCollection ret = (cPtr == IntPtr.Zero) ? null : new IOcrRegionsCollection(cPtr, true);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Insert(int index, IOcrRegion x)
        {
            DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_Insert(swigCPtr, index, IOcrRegion.getCPtr(x));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void InsertRange(int index, IOcrRegionsCollection values)
        {
            DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_InsertRange(swigCPtr, index, IOcrRegionsCollection.getCPtr(values));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void RemoveAt(int index)
        {
            DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_RemoveAt(swigCPtr, index);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void RemoveRange(int index, int count)
        {
            DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_RemoveRange(swigCPtr, index, count);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Static factory with the same null and ownership rule as GetRange; the value is passed by
        /// its handle.
        /// </summary>
        public static IOcrRegionsCollection Repeat(IOcrRegion value, int count)
        {
            IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_Repeat(IOcrRegion.getCPtr(value), count);
            IOcrRegionsCollection ret = (cPtr == IntPtr.Zero) ? null : new IOcrRegionsCollection(cPtr, true);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Two native overloads: one reverses the whole collection, the other only the count items
        /// starting at index.
        /// </summary>
        public void Reverse()
        {
            DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_Reverse__SWIG_0(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void Reverse(int index, int count)
        {
            DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_Reverse__SWIG_1(swigCPtr, index, count);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void SetRange(int index, IOcrRegionsCollection values)
        {
            DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_SetRange(swigCPtr, index, IOcrRegionsCollection.getCPtr(values));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Contains, IndexOf, LastIndexOf and Remove compare on the native side using the region's
        /// handle; the managed wrapper does no comparison itself.
        /// </summary>
        public bool Contains(IOcrRegion value)
        {
            bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_Contains(swigCPtr, IOcrRegion.getCPtr(value));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public int IndexOf(IOcrRegion value)
        {
            int ret = DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_IndexOf(swigCPtr, IOcrRegion.getCPtr(value));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public int LastIndexOf(IOcrRegion value)
        {
            int ret = DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_LastIndexOf(swigCPtr, IOcrRegion.getCPtr(value));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool Remove(IOcrRegion value)
        {
            bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegionsCollection_Remove(swigCPtr, IOcrRegion.getCPtr(value));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

    }

    /// <summary>
    /// Optical Character Recognition (OCR) on images.
    /// </summary>
    public class Ocr : IEquatable<Ocr>, System.Collections.Generic.IEnumerable<String>, IDisposable
    {
        /// <summary>
        /// Handle to the native OCR object; it becomes a zero handle after disposal.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native object; it is cleared before the delete so
        /// the delete happens only once.
        /// </summary>
        private bool swigCMemOwnBase;
        /// <summary>
        /// Amount reported to the garbage collector with AddMemoryPressure at construction; Dispose
        /// removes exactly this amount, then zeroes it so it is removed only once.
        /// </summary>
        private int nativeSize;
        /// <summary>
        /// Cached native hash; 0 means not fetched yet.
        /// </summary>
        private int hashCode;

        /// <summary>
        /// For a non-zero pointer with calcMemSize set, this asks the native object for its size
        /// and reports a positive size to the GC. Example: a size of 4096 is added here and removed
        /// in Dispose, while 0 or a negative size registers nothing.
        /// </summary>
        internal Ocr(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true)
        {
            swigCMemOwnBase = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
            if (IntPtr.Zero != cPtr && calcMemSize)
            {
                if ((nativeSize = GetMemorySize()) > 0)
                    System.GC.AddMemoryPressure(nativeSize);
            }
        }

        internal static HandleRef getCPtr(Ocr obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~Ocr()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Memory pressure is removed even when the handle was already cleared, because nativeSize
        /// is tracked apart from ownership.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (swigCPtr.Handle != IntPtr.Zero)
                {
                    if (swigCMemOwnBase)
                    {
                        swigCMemOwnBase = false;
                        DordeRoNativePINVOKE.delete_DordeRo_Imaging_Ocr(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                if (nativeSize > 0)
                {
                    System.GC.RemoveMemoryPressure(nativeSize);
                    nativeSize = 0;
                }
            }
        }

        public Ocr() : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_Ocr__SWIG_0(), true, true)
        {
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The language code goes straight to the native constructor; NormalizeOcrLanguage is a
        /// separate static call and is not applied here.
        /// </summary>
        public Ocr(string languageCode) : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_Ocr__SWIG_1(languageCode), true, true)
        {
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The supported OCR languages.
        /// </summary>
        public static StringsArray Languages { get { return GetLanguages(); } }

        /// <summary>
        /// Enumerating any Ocr instance yields the shared static language list, not anything held
        /// by this instance.
        /// </summary>
        IEnumerator<String> System.Collections.Generic.IEnumerable<String>.GetEnumerator()
        {
            return GetLanguages().GetEnumerator();
        }
        IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetLanguages().GetEnumerator();
        }
        /// <summary>
        /// Returns the same shared list by index; bounds are left to StringsArray.
        /// </summary>
        public String this[int index]
        {
            get { return GetLanguages()[index]; }
        }

		/// <summary>
		/// Returns the supported OCR languages.
		/// </summary>
        private static StringsArray GetLanguages()
        {
            // Fetched from native once; every later call and every instance then reuse the cached
            // array.
            if (childrenCollection == null)
                childrenCollection = Native_GetLanguages();
            return childrenCollection;
        }
        private static StringsArray Native_GetLanguages()
        {
            var cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_GetLanguages();
            // Wrapped with ownership false, so the cached StringsArray never deletes the native
            // list.
            var result = new StringsArray(cPtr, false);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return result;
        }
        /// <summary>
        /// Static cache behind GetLanguages; it stays null until the first request.
        /// </summary>
        private static StringsArray childrenCollection = null;

        /// <summary>
        /// Add a custom word to the list of words known by the OCR instance.
		/// </summary>
        /// <param name="customWord">The additional custom word.</param>
        public void AddWord(string customWord)
        {
            // The word is passed to this instance's native object as is.
            DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_AddWord(swigCPtr, customWord);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

		/// <summary>
		/// Returns a pointer to the selected underlying OCR engine.
		/// </summary>
        public IntPtr GetOcrEngine()
        {
            // Returned as a raw IntPtr with no wrapper, so nothing here ties it to this object's
            // disposal.
            IntPtr ret = DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_GetOcrEngine(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

		/// <summary>
		/// Perform OCR on an image.
		/// </summary>
		/// <param name="image">The image that needs to undergo OCR.</param>
		/// <returns>The OCR results.</returns>
        public OcrResults Process(Image image)
        {
            IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_Process(swigCPtr, Image.getCPtr(image));
            // A zero pointer yields null; otherwise a new OcrResults receives the pointer with
            // both flags set to true.
            OcrResults ret = (cPtr == IntPtr.Zero) ? null : new OcrResults(cPtr, true, true);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

		/// <summary>
		/// Accepts a language code and returns the normalized form.
		/// </summary>
		/// <param name="language">The language.</param>
		/// <returns>The normalized language.</returns>
        public static string NormalizeOcrLanguage(string language)
        {
			// Static call that needs no Ocr instance.
			string ret = DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_NormalizeOcrLanguage(language);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Sets the location where the Tesseract OCR engine will be searching for its training recognition data files.
        /// </summary>
		/// <param name="directory">The directory location.</param>
        private static void SetTesseractDataDirectoryLocation(string directory)
        {
            // These static setters and getters pass no handle, so they are not tied to any Ocr
            // instance.
            DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_SetTesseractDataDirectoryLocation(directory);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Gets/Sets the location where the Tesseract OCR engine will be searching for its training recognition data files.
        /// </summary>
        public static string TesseractDataDirectoryLocation
        {
            // The property only forwards; the private methods add the pending-exception check.
            get { return GetTesseractDataDirectoryLocation(); }
            set { SetTesseractDataDirectoryLocation(value); }
        }

        private static string GetTesseractDataDirectoryLocation()
        {
            string ret = DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_GetTesseractDataDirectoryLocation();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
                throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

		/// <summary>
		/// Sets the IRIS license file full path.
		/// </summary>
		/// <param name="raw_directory">Full path to the IRIS license file.</param>
        private static void SetIRISLicenseFileFullPath(string raw_directory)
        {
            // The path string is passed unchanged; no validation happens on the managed side.
            DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_SetIRISLicenseFileFullPath(raw_directory);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

		/// <summary>
		/// Gets/Sets the IRIS license file full path.
		/// </summary>
        public static string IRISLicenseFileFullPath
        {
            get { return GetIRISLicenseFileFullPath(); }
            set { SetIRISLicenseFileFullPath(value); }
        }

		/// <summary>
		/// Returns the IRIS license file full path.
		/// </summary>
        private static string GetIRISLicenseFileFullPath()
        {
            string ret = DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_GetIRISLicenseFileFullPath();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
                throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
		/// Sets the IRIS binary dynamic-link files location.
        /// </summary>
		/// <param name="directory">The directory location.</param>
        private static void SetIRISBinaryDirectoryLocation(string directory)
        {
            DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_SetIRISBinaryDirectoryLocation(directory);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Gets/Sets the location of the IRIS DLL files.
        /// </summary>
        public static string IRISBinaryDirectoryLocation
        {
            get { return GetIRISBinaryDirectoryLocation(); }
            set { SetIRISBinaryDirectoryLocation(value); }
        }

        private static string GetIRISBinaryDirectoryLocation()
        {
            string ret = DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_GetIRISBinaryDirectoryLocation();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
                throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

		/// <summary>
		/// Returns true if Ocr equals other otherwise false.
		/// </summary>
		/// <param name="other">The other Ocr.</param>
        public bool Equals(Ocr other)
        {
            // Null and reference identity are settled in managed code; only two distinct non-null
            // objects reach the native comparison through ==.
            if ((object)other == null)
                return false;
            if ((object)this == (object)other)
                return true;

            return (this == other);
        }
        public static bool operator ==(Ocr obj1, Ocr obj2)
        {
            // Casting to object avoids recursing into this operator. Two nulls are equal, a single
            // null is not, and otherwise native IsEqual decides.
            if ((object)obj1 == null)
                return (object)obj2 == null;
            if ((object)obj2 == null)
                return false;
            return obj1.IsEqual(obj2);
        }
        public static bool operator !=(Ocr obj1, Ocr obj2)
        {
            return !(obj1 == obj2);
        }
        /// <summary>
		/// Returns true if Ocr equals other otherwise false.
		/// </summary>
		/// <param name="value">The other Ocr.</param>
        private bool IsEqual(Ocr value)
        {
            bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_IsEqual(swigCPtr, Ocr.getCPtr(value));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
                throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if ((object)this == obj)
                return true;
            // An exact type match is required, so an instance of a subclass never equals a plain
            // Ocr through this overload.
            if (obj.GetType() != this.GetType())
                return false;
            return Equals(obj as Ocr);
        }
        public override int GetHashCode()
        {
            // The native hash is cached on first use; a native hash of 0 looks the same as not
            // cached, so in that case every request calls native again.
            if (hashCode == 0)
                hashCode = GetNativeHashCode();
            return hashCode;
        }
        internal int GetNativeHashCode()
        {
            int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_GetNativeHashCode(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
                throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// The constructor reads this once to size the memory pressure; later size changes are not
        /// reflected in nativeSize.
        /// </summary>
        internal int GetMemorySize()
        {
            int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_GetMemorySize(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
                throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        internal void OnMemorySizeChanged()
        {
            // Only calls native; nativeSize is not updated here, so the pressure registered at
            // construction stays the same.
            DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_OnMemorySizeChanged(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

		/// <summary>
		/// Get the count.
		/// </summary>
        public int Count
        {
            get
            {
                // Read from the native object on each access; it is separate from the cached
                // language list used by the indexer and the enumerator.
                int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_Count_get(swigCPtr);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
                    throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
        }

        /// <summary>
        /// The value lives in the native object; each accessor is a single native call followed by
        /// the pending check.
        /// </summary>
        public bool TextRecoverySuspects
        {
            get
            {
                bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_TextRecoverySuspects_get(swigCPtr);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
                    throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
            set
            {
                DordeRoNativePINVOKE.DordeRo_Imaging_Ocr_TextRecoverySuspects_set(swigCPtr, value);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
                    throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            }
        }
    }
}
