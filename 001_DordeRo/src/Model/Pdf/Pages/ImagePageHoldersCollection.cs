/*
 * Wraps a native list of ImagePageHolder objects behind the .NET IList interface. Every item read
 * and write goes through DordeRoNativePINVOKE, and any exception the native call left pending is
 * rethrown right after it. The wrapper holds a handle to the native list and a flag that says
 * whether Dispose must delete that list. Lists made by the public constructors, GetRange and
 * Repeat own their native list; one made through the internal constructor with false does not. The
 * nested enumerator reads items by index and stops once Count no longer matches the value it saw
 * when it was created.
 */
namespace DordeRo.Model.Pdf.Pages {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;

    public class ImagePageHoldersCollection : IDisposable, IEnumerable, IList<ImagePageHolder> {
        /// <summary>
        /// Handle to the native list. Dispose sets it to a zero handle, and later Dispose calls
        /// check for that and skip the delete.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native list on Dispose. It is cleared before the
        /// delete, so a second Dispose or the finalizer cannot delete the list twice.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Holds a reference to the object that handed out this list, such as the ImagePageSource
        /// in GetImagePages. That object stays reachable for as long as the list is.
        /// </summary>
        internal object owner;

        /// <summary>
        /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose deletes it.
        /// </summary>
        internal ImagePageHoldersCollection(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(ImagePageHoldersCollection obj) {
            // A null wrapper becomes a zero handle, so native calls receive a null pointer rather
            // than this line throwing a NullReferenceException.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~ImagePageHoldersCollection() {
        Dispose(false);
        }

        public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Under lock(this), deletes the native list only if this wrapper owns it, then zeroes the
        /// handle whether or not it was owned. The disposing flag is not consulted, so the
        /// finalizer and an explicit Dispose do the same work.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero)
                {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

    /// <summary>
    /// Starts from an empty, owned native list and appends each element with Add, in enumeration
    /// order. An element that is not an ImagePageHolder makes the foreach cast throw
    /// InvalidCastException.
    /// </summary>
    public ImagePageHoldersCollection(System.Collections.ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (ImagePageHolder element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Builds a new owned list by calling Add for each array element in order. A null array makes
    /// the foreach throw NullReferenceException.
    /// </summary>
    public static implicit operator ImagePageHoldersCollection(ImagePageHolder[] inVal) {
      ImagePageHoldersCollection col = new ImagePageHoldersCollection();
      foreach (ImagePageHolder val in inVal) {
        col.Add(val);
      }
      return col;
    }

    /// <summary>
    /// Sizes the array from Count and fills it through CopyTo, so each element comes from
    /// getitemcopy, not from the indexer.
    /// </summary>
    public static implicit operator ImagePageHolder[](ImagePageHoldersCollection inVal) {
      ImagePageHolder[] arr = new ImagePageHolder[inVal.Count];
      inVal.CopyTo(arr);
      return arr;
    }

    public static implicit operator ImagePageHoldersCollection(System.Collections.Generic.List<ImagePageHolder> inVal) {
      ImagePageHoldersCollection col = new ImagePageHoldersCollection();
      foreach (ImagePageHolder val in inVal) {
        col.Add(val);
      }
      return col;
    }

    /// <summary>
    /// This type implements ICollection&lt;T&gt;, so List's constructor sizes itself from Count and
    /// fills itself through CopyTo(array, 0). The elements therefore come from getitemcopy.
    /// </summary>
    public static implicit operator System.Collections.Generic.List<ImagePageHolder>(ImagePageHoldersCollection inVal) {
      return new System.Collections.Generic.List<ImagePageHolder>(inVal);
    }

    public bool IsFixedSize {
      get {
        return false;
      }
    }

    public bool IsReadOnly {
      get {
        return false;
      }
    }

    /// <summary>
    /// Nothing checks bounds here. The index goes straight to the native call, and any exception it
    /// leaves pending is rethrown.
    /// </summary>
    public ImagePageHolder this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// Capacity cannot drop below Count. With 5 items, setting 3 throws
    /// ArgumentOutOfRangeException, while setting 10 calls reserve(10).
    /// </summary>
    public int Capacity {
      get {
        return (int)capacity();
      }
      set {
        if (value < size())
          throw new System.ArgumentOutOfRangeException("Capacity");
        this.reserve((uint)value);
      }
    }

    /// <summary>
    /// Narrows the native unsigned size to int.
    /// </summary>
    public int Count {
      get {
        return (int)size();
      }
    }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    public void CopyTo(ImagePageHolder[] array)
    {
      // Both short overloads copy the whole list, starting at element 0.
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(ImagePageHolder[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Checks every argument before copying anything, so a call that throws leaves array untouched.
    /// With Count 4, CopyTo(2, arr, 0, 3) throws because 2 + 3 exceeds 4.
    /// </summary>
    public void CopyTo(int index, ImagePageHolder[] array, int arrayIndex, int count)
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
      // Each element is fetched with getitemcopy and stored with SetValue at the matching offset.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    System.Collections.Generic.IEnumerator<ImagePageHolder> global::System.Collections.Generic.IEnumerable<ImagePageHolder>.GetEnumerator() {
      return new ImagePageHoldersCollectionEnumerator(this);
    }

    System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
      return new ImagePageHoldersCollectionEnumerator(this);
    }

    /// <summary>
    /// foreach over this type binds to this public method and receives the concrete enumerator. The
    /// two interface versions above return the same type.
    /// </summary>
    public ImagePageHoldersCollectionEnumerator GetEnumerator() {
      return new ImagePageHoldersCollectionEnumerator(this);
    }

    public void Clear() {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_Clear(swigCPtr);
      // This check follows every native call below. It rethrows an exception that the native side
      // left pending during the call.
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Add(ImagePageHolder x) {
      // getCPtr turns a null holder into a zero handle, so a null is passed on to native code as a
      // null pointer.
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_Add(swigCPtr, ImagePageHolder.getCPtr(x));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// size, capacity and reserve work in native unsigned counts; Count and Capacity cast these to
    /// and from int.
    /// </summary>
    private uint size() {
      uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_size(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private uint capacity() {
      uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_capacity(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void reserve(uint n) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_reserve(swigCPtr, n);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Creates an empty native list that this wrapper owns.
    /// </summary>
    public ImagePageHoldersCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection__SWIG_0(), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Copies other's native list into a new owned one. A null other is passed on as a zero handle.
    /// </summary>
    public ImagePageHoldersCollection(ImagePageHoldersCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection__SWIG_1(ImagePageHoldersCollection.getCPtr(other)), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public ImagePageHoldersCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection__SWIG_2(capacity), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns null for a zero pointer and otherwise wraps the pointer it gets back. CopyTo reads
    /// through this method, while the indexer and the enumerator read through getitem.
    /// </summary>
    private ImagePageHolder getitemcopy(int index) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_getitemcopy(swigCPtr, index);
      ImagePageHolder ret = (cPtr == IntPtr.Zero) ? null : new ImagePageHolder(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private ImagePageHolder getitem(int index) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_getitem(swigCPtr, index);
      ImagePageHolder ret = (cPtr == IntPtr.Zero) ? null : new ImagePageHolder(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, ImagePageHolder val) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_setitem(swigCPtr, index, ImagePageHolder.getCPtr(val));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(ImagePageHoldersCollection values) {
      // values is passed by handle, so a null values reaches native code as a null pointer.
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_AddRange(swigCPtr, ImagePageHoldersCollection.getCPtr(values));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native call returns a separate list. The wrapper takes ownership of it (cMemoryOwn
    /// true), so disposing the result deletes it.
    /// </summary>
    public ImagePageHoldersCollection GetRange(int index, int count) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_GetRange(swigCPtr, index, count);
      ImagePageHoldersCollection ret = (cPtr == IntPtr.Zero) ? null : new ImagePageHoldersCollection(cPtr, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, ImagePageHolder x) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_Insert(swigCPtr, index, ImagePageHolder.getCPtr(x));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, ImagePageHoldersCollection values) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_InsertRange(swigCPtr, index, ImagePageHoldersCollection.getCPtr(values));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_RemoveAt(swigCPtr, index);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_RemoveRange(swigCPtr, index, count);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static. Like GetRange, the result owns its native list, and a zero pointer yields null.
    /// </summary>
    public static ImagePageHoldersCollection Repeat(ImagePageHolder value, int count) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_Repeat(ImagePageHolder.getCPtr(value), count);
      ImagePageHoldersCollection ret = (cPtr == IntPtr.Zero) ? null : new ImagePageHoldersCollection(cPtr, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_Reverse__SWIG_0(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Reverse(int index, int count) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_Reverse__SWIG_1(swigCPtr, index, count);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, ImagePageHoldersCollection values) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_SetRange(swigCPtr, index, ImagePageHoldersCollection.getCPtr(values));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Contains, IndexOf, LastIndexOf and Remove hand the holder's handle to native code, so the
    /// native side decides what matches, not .NET Equals.
    /// </summary>
    public bool Contains(ImagePageHolder value) {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_Contains(swigCPtr, ImagePageHolder.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int IndexOf(ImagePageHolder value) {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_IndexOf(swigCPtr, ImagePageHolder.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int LastIndexOf(ImagePageHolder value) {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_LastIndexOf(swigCPtr, ImagePageHolder.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool Remove(ImagePageHolder value) {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageHoldersCollection_Remove(swigCPtr, ImagePageHolder.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class ImagePageHoldersCollectionEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<ImagePageHolder>, System.IDisposable
      {
        /// <summary>
        /// The collection being walked; each MoveNext reads the next item through its indexer.
        /// </summary>
        private ImagePageHoldersCollection collectionRef;
        /// <summary>
        /// -1 until the first MoveNext; Current throws while it stays -1.
        /// </summary>
        private int currentIndex;
        /// <summary>
        /// The item loaded by the last successful MoveNext. It is null after a failed move, Reset
        /// or Dispose.
        /// </summary>
        private object currentObject;
        /// <summary>
        /// Count as it was at construction. MoveNext stops as soon as the live Count differs from
        /// it.
        /// </summary>
        private int currentSize;


      public ImagePageHoldersCollectionEnumerator(ImagePageHoldersCollection collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public ImagePageHolder Current {
        // Checks happen in order: not started, past the end, then a null item. A failed MoveNext
        // leaves the index in range but nulls the item, so it reports as a modification. A null
        // item from getitem reports the same way.
        get {
          if (currentIndex == -1)
            throw new System.InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new System.InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new System.InvalidOperationException("Collection modified.");
          return (ImagePageHolder)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Moves only while the next index is below the live Count and that Count still equals the
      /// snapshot. With a snapshot of 3 and one item removed mid-walk, the next call returns false.
      /// </summary>
      public bool MoveNext() {
        int size = collectionRef.Count;
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// Clears the position before checking the size, so the enumerator is rewound even when this
      /// throws. The snapshot is not refreshed, so after a size change every later Reset throws
      /// too.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new System.InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only clears the position; the collection is neither disposed nor released.
      /// </summary>
      public void Dispose() {
          currentIndex = -1;
          currentObject = null;
      }
    }
  }
}
