namespace DordeRo.Pdf {
  using System;
  using System.Runtime.InteropServices;

  using System.Collections;
  using System.Collections.Generic;

  /// <summary>
  /// Managed view of a native list of PdfDocument. Every operation goes to the native object
  /// through swigCPtr, and no elements are kept on the managed side. The public constructors create
  /// an owned native list, which is deleted on Dispose or finalization.
  /// </summary>
  public class PdfDocumentsCollection : IDisposable, IEnumerable, IList<PdfDocument>, ICollection<PdfDocument>, IEnumerable<PdfDocument> {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    internal object owner = null;

    #region Construction & Destruction
    /// <summary>
    /// Initializes a new instance of the <see cref="PdfDocumentsCollection"/> class from a native pointer.
    /// </summary>
    /// <param name="cPtr">The native pointer.</param>
    /// <param name="cMemoryOwn">Whether this instance owns the native memory.</param>
    internal PdfDocumentsCollection(IntPtr cPtr, bool cMemoryOwn) {
      // cMemoryOwn decides whether Dispose deletes the native list. A wrapper around a pointer
      // owned elsewhere must pass false.
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    } // PdfDocumentsCollection

    /// <summary>
    /// Gets the native pointer of the specified collection.
    /// </summary>
    /// <param name="obj">The collection.</param>
    /// <returns></returns>
    internal static HandleRef getCPtr(PdfDocumentsCollection obj) {
      // A null collection maps to a zero handle, so it can be passed straight to native calls.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    } // getCPtr

    /// <summary>Releases unmanaged and - optionally - managed resources</summary>
    ~PdfDocumentsCollection() {
      Dispose(false);
    }

    /// <summary>Disposes of this object.</summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>Disposes of this object.</summary>
    protected virtual void Dispose(bool disposing) {
      // The lock keeps an explicit Dispose and the finalizer from both deleting the native list.
      // swigCMemOwn is cleared before the delete call and the handle is zeroed afterwards, so a
      // second Dispose does nothing.
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            DordeRoNativePINVOKE.delete_DordeRo_Pdf_PdfDocumentsCollection(swigCPtr);
          }
          // The handle is zeroed even when the list is not owned, so this wrapper no longer
          // reaches the native memory.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      } // lock (this)
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PdfDocumentsCollection"/> class.
    /// </summary>
    public PdfDocumentsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_PdfDocumentsCollection__SWIG_0(), true) {
      // Native errors are queued rather than thrown across the boundary. Every native call is
      // followed by this check, so the error surfaces as a managed exception right after the call
      // that caused it.
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // PdfDocumentsCollection

    /// <summary>
    /// Initializes a new instance of the <see cref="PdfDocumentsCollection"/> class as a copy of another collection.
    /// </summary>
    /// <param name="other">The collection to copy.</param>
    public PdfDocumentsCollection(PdfDocumentsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_PdfDocumentsCollection__SWIG_1(PdfDocumentsCollection.getCPtr(other)), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // PdfDocumentsCollection

    /// <summary>
    /// Initializes a new instance of the <see cref="PdfDocumentsCollection"/> class with the given capacity.
    /// </summary>
    /// <param name="capacity">The initial capacity.</param>
    public PdfDocumentsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_PdfDocumentsCollection__SWIG_2(capacity), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // PdfDocumentsCollection

    /// <summary>
    /// Initializes a new instance of the <see cref="PdfDocumentsCollection"/> class.
    /// </summary>
    public PdfDocumentsCollection (ICollection c) : this () {
      // The foreach casts each element to PdfDocument, so a collection holding other types throws
      // InvalidCastException partway through. An empty collection gives an empty list.
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (PdfDocument l in c)
        Add(l);
    } // PdfDocumentsCollection

    /// <summary>
    /// Performs an implicit conversion from <see cref="PdfDocument[]"/> to <see cref="PdfDocumentsCollection"/>.
    /// </summary>
    /// <param name="inVal">The vec.</param>
    /// <returns>The result of the conversion.</returns>
    public static implicit operator PdfDocumentsCollection (PdfDocument[] inVal) {
      PdfDocumentsCollection vec = new PdfDocumentsCollection ();
      // inVal must not be null, because foreach over a null array throws NullReferenceException.
      foreach (PdfDocument element in inVal) {
        vec.Add(element);
      } // foreach
      return vec;
    } // op_Implicit

    /// <summary>
    /// Performs an implicit conversion from <see cref="List&lt;PdfDocument&gt;"/> to <see cref="PdfDocumentsCollection"/>.
    /// </summary>
    /// <param name="inVal">The vec.</param>
    /// <returns>The result of the conversion.</returns>
    public static implicit operator PdfDocumentsCollection (List<PdfDocument> inVal) {
      PdfDocumentsCollection vec = new PdfDocumentsCollection ();
      foreach (PdfDocument element in inVal) {
        vec.Add(element);
      } // foreach
      return vec;
    } // op_Implicit

    /// <summary>
    /// Performs an implicit conversion from <see cref="PdfDocumentsCollection"/> to <see cref="PdfDocument[]"/>.
    /// </summary>
    /// <param name="inVal">The vec.</param>
    /// <returns>The result of the conversion.</returns>
    public static implicit operator PdfDocument[] (PdfDocumentsCollection inVal) {
      // Elements are read through CopyTo, which uses getitemcopy rather than the indexer's
      // getitem.
      PdfDocument[] arr = new PdfDocument[inVal.Count];
      inVal.CopyTo(arr);
      return arr;
    } // op_Implicit

    /// <summary>
    /// Performs an implicit conversion from <see cref="PdfDocumentsCollection"/> to <see cref="List{PdfDocument}"/>.
    /// </summary>
    /// <param name="inVal">The vec.</param>
    /// <returns>The result of the conversion.</returns>
    public static implicit operator List<PdfDocument> (PdfDocumentsCollection inVal) {
      // List<T> sees that this type implements ICollection<PdfDocument> and fills itself through
      // Count and CopyTo(array, 0). This takes the same getitemcopy path as the array conversion,
      // not the enumerator.
      return new List<PdfDocument> ((IEnumerable<PdfDocument>)inVal);
    } // op_Implicit
    #endregion

    #region IList<PdfDocument> implementation
    /// <summary>
    /// Gets a value indicating whether the collection has a fixed size.
    /// </summary>
    /// <value></value>
    /// <returns>Always false.</returns>
    /// <filterpriority>2</filterpriority>
    public bool IsFixedSize {
      get {
        return false;
      } // get
    } // IsFixedSize

    /// <summary>
    /// Gets a value indicating whether the <see cref="ICollection&lt;PdfDocument&gt;"/>is read-only.
    /// </summary>
    /// <value></value>
    /// <returns>true if the <see cref="T:System.Collections.Generic.ICollection`1"></see> is read-only; otherwise, false.</returns>
    /// <filterpriority>2</filterpriority>
    public bool IsReadOnly {
      get {
        return false;
      } // get
    } // IsReadOnly

    /// <summary>
    /// Gets a value indicating whether the <see cref="ICollection"/> is synchronized (thread-safe).
    /// </summary>
    /// <value></value>
    /// <returns>true if the <see cref="T:System.Collections.ICollection"></see> is synchronized; otherwise, false.</returns>
    /// <filterpriority>2</filterpriority>
    public bool IsSynchronized {
      get {
        return false;
      } // get
    } // IsSynchronized

    /// <summary>
    /// Gets or sets the capacity of this list.  This is the number of elements the object can hold without resizing.
    /// </summary>
    /// <value>The capacity.</value>
    /// <filterpriority>2</filterpriority>
    public int Capacity {
      get {
        return (int)capacity();
      } // get
      set {
        // The comparison is done as long (int against uint), so a negative value also throws here
        // and the cast to uint below only ever sees 0 or more. Example: with 5 elements, Capacity
        // = 3 or -1 throws, while Capacity = 8 calls reserve(8).
        if (value < size ())
          throw new ArgumentOutOfRangeException ("Capacity");

        reserve ((uint)value);
      } // set
    } // Capacity

    /// <summary>
    /// Gets the number of elements contained in the <see cref="ICollection&lt;PdfDocument&gt;"/>.
    /// </summary>
    /// <value></value>
    /// <returns>The number of elements contained in the <see cref="T:System.Collections.Generic.ICollection`1"></see>.</returns>
    /// <filterpriority>1</filterpriority>
    public int Count {
      get {
        return (int)size();
      } // get
    } // Count

    /// <summary>
    /// Gets or sets the element at the specified index.
    /// </summary>
    /// <value></value>
    /// <returns>The element at the specified index.</returns>
    /// <filterpriority>1</filterpriority>
    public PdfDocument this[int index] {
      get {
        return getitem(index);
      } // get
      set {
        setitem(index, value);
      } // set
    } // this
    #endregion

    #region IList<PdfDocument> methods
    /// <summary>
    /// Removes all elements from the <see cref="ICollection&lt;PdfDocument&gt;"/>.
    /// </summary>
    /// <filterpriority>2</filterpriority>
    public void Clear() {
      DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_Clear(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // Clear

    /// <summary>
    /// Adds an item to the <see cref="ICollection&lt;PdfDocument&gt;"/>.
    /// </summary>
    /// <param name="x">The object to add to the <see cref="T:System.Collections.Generic.ICollection`1"></see>.</param>
    /// <filterpriority>2</filterpriority>
    public void Add(PdfDocument x) {
      DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_Add(swigCPtr, PdfDocument.getCPtr(x));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // Add

    private uint size() {
      uint ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_size(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } // size

    private uint capacity() {
      uint ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_capacity(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } // capacity

    private void reserve(uint n) {
      DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_reserve(swigCPtr, n);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // reserve

    /// <summary>
    /// Both item readers wrap the returned pointer in a new PdfDocument on every call, so two reads
    /// of the same index give two distinct wrapper objects. A zero pointer becomes null.
    /// </summary>
    private PdfDocument getitemcopy(int index) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_getitemcopy(swigCPtr, index);
      PdfDocument ret = (cPtr == IntPtr.Zero) ? null : new PdfDocument(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } // getitemcopy

    private PdfDocument getitem(int index) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_getitem(swigCPtr, index);
      PdfDocument ret = (cPtr == IntPtr.Zero) ? null : new PdfDocument(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } // getitem

    private void setitem(int index, PdfDocument val) {
      DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_setitem(swigCPtr, index, PdfDocument.getCPtr(val));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // setitem

    /// <summary>
    /// Copies to.
    /// </summary>
    /// <param name="array">The array.</param>
    public void CopyTo(PdfDocument[] array) {
      // Copies the whole list to the start of array, which needs room for Count elements.
      CopyTo(0, array, 0, this.Count);
    } // CopyTo

    /// <summary>
    /// Copies to.
    /// </summary>
    /// <param name="array">The array.</param>
    /// <param name="arrayIndex">Index of the array.</param>
    public void CopyTo(PdfDocument[] array, int arrayIndex) {
      CopyTo(0, array, arrayIndex, this.Count);
    } // CopyTo

    /// <summary>
    /// Copies the collection into an array
    /// </summary>
    /// <param name="index">Start position in the source collection</param>
    /// <param name="arrayIndex">Start position in the target array</param>
    /// <param name="array">target array</param>
    /// <param name="count">Number of elements</param>
    public void CopyTo(int index, PdfDocument[] array, int arrayIndex, int count) {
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
      // The range check comes after the sign checks, so both sums are of non-negative values.
      // Example: with 4 elements, index 1 and count 3 copies elements 1 to 3, while count 4
      // throws. arrayIndex 2 with count 3 into a 4-slot array also throws.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      // Each element is fetched by its own native call through getitemcopy. Nothing is written
      // before the checks above pass, but an error partway leaves the earlier slots filled.
      for (int i = 0; i < count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    } // CopyTo

    /// <summary>
    /// Returns an enumerator that can iterate through the collection.
    /// </summary>
    /// <returns>
    /// A <see cref="T:System.Collections.IEnumerator"></see> that can be used to iterate through the collection.
    /// </returns>
    /// <filterpriority>1</filterpriority>
    IEnumerator<PdfDocument> IEnumerable<PdfDocument>.GetEnumerator() {
      return new PdfDocumentsCollectionEnumerator(this);
    } // IEnumerator.GetEnumerator

    /// <summary>
    /// Gets an enumerator.
    /// </summary>
    /// <returns></returns>
    IEnumerator IEnumerable.GetEnumerator() {
      return new PdfDocumentsCollectionEnumerator(this);
    } // IEnumerable.GetEnumerator

    /// <summary>
    /// Gets an enumerator.
    /// </summary>
    /// <returns></returns>
    public PdfDocumentsCollectionEnumerator GetEnumerator() {
      // foreach binds to this concretely typed method, so foreach over a PdfDocumentsCollection
      // variable uses this enumerator without an interface call.
      return new PdfDocumentsCollectionEnumerator(this);
    } // PdfDocumentsCollection.GetEnumerator

    /// <summary>
    /// Enumerator implementation.
    /// </summary>
    public sealed class PdfDocumentsCollectionEnumerator : IEnumerator, IEnumerator<PdfDocument>, IDisposable {
      private PdfDocumentsCollection collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;

      /// <summary>
      /// Initializes a new instance of the <see cref="PdfDocumentsCollectionEnumerator"/> class.
      /// </summary>
      /// <param name="collection">The collection.</param>
      public PdfDocumentsCollectionEnumerator(PdfDocumentsCollection collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      } // PdfDocumentsCollectionEnumerator

      /// <summary>
      /// Gets the current.
      /// </summary>
      /// <value>The current.</value>
      public PdfDocument Current {
        get {
          // Current is valid only after MoveNext returned true. Before the first MoveNext, and
          // after MoveNext returns false (which clears currentObject), it throws
          // InvalidOperationException.
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (PdfDocument)currentObject;
        } // get
      } // Current

      /// <summary>
      /// Gets the current.
      /// </summary>
      /// <value>The current.</value>
      object IEnumerator.Current { 
        get {
          return Current;
        } // get
      } // PdfDocumentsCollectionEnumerator.Current

      /// <summary>
      /// Moves the next.
      /// </summary>
      /// <returns></returns>
      public bool MoveNext() {
        int tmp = collectionRef.Count;
        // Moves only while the live Count still equals the snapshot taken at construction. A
        // changed Count ends the enumeration by returning false rather than by throwing. Example:
        // with a snapshot of 3, an Add makes Count 4, so the next MoveNext returns false.
        bool moveOkay = (currentIndex+1 < tmp) && (tmp == currentSize);
        if (moveOkay) {
          currentIndex++;
          // The element is read once per step and cached, so repeated reads of Current make no
          // further native calls.
          currentObject = collectionRef[currentIndex];
          return moveOkay;
        } else {
          currentObject = null;
          return moveOkay;
        } // if .. else
      } // PdfDocumentsCollectionEnumerator.MoveNext

      /// <summary>
      /// Resets this instance.
      /// </summary>
      public void Reset() {
        // State is cleared before the count check, so even when this throws the enumerator is back
        // before the first element. The snapshot is not refreshed, so Reset keeps throwing until
        // Count matches it again.
        currentIndex = -1;
        currentObject = null; 
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        } // if
      } // PdfDocumentsCollectionEnumerator.Reset

      /// <summary>
      /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
      /// </summary>
      public void Dispose() {
        // This does not release the collection. It only rewinds, so a later MoveNext starts again
        // from the first element.
        currentIndex = -1;
        currentObject = null;
      } // PdfDocumentsCollectionEnumerator.Dispose
    } // PdfDocumentsCollectionEnumerator

    /// <summary>
    /// Adds the range.
    /// </summary>
    /// <param name="values">The values.</param>
    public void AddRange(PdfDocumentsCollection values) {
      DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_AddRange(swigCPtr, PdfDocumentsCollection.getCPtr(values));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // AddRange

    /// <summary>
    /// Gets the range.
    /// </summary>
    /// <param name="index">The index.</param>
    /// <param name="count">The count.</param>
    /// <returns></returns>
    public PdfDocumentsCollection GetRange(int index, int count) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_GetRange(swigCPtr, index, count);
      // The returned collection owns its native list, and the caller should dispose it. A zero
      // pointer gives null.
      PdfDocumentsCollection ret = (cPtr == IntPtr.Zero) ? null : new PdfDocumentsCollection(cPtr, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } // GetRange

    /// <summary>
    /// Inserts the specified index.
    /// </summary>
    /// <param name="index">The index.</param>
    /// <param name="x">The x.</param>
    public void Insert(int index, PdfDocument x) {
      DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_Insert(swigCPtr, index, PdfDocument.getCPtr(x));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // Insert

    /// <summary>
    /// Inserts the range.
    /// </summary>
    /// <param name="index">The index.</param>
    /// <param name="values">The values.</param>
    public void InsertRange(int index, PdfDocumentsCollection values) {
      DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_InsertRange(swigCPtr, index, PdfDocumentsCollection.getCPtr(values));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // InsertRange

    /// <summary>
    /// Removes at.
    /// </summary>
    /// <param name="index">The index.</param>
    public void RemoveAt(int index) {
      DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_RemoveAt(swigCPtr, index);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // RemoveAt

    /// <summary>
    /// Removes the range.
    /// </summary>
    /// <param name="index">The index.</param>
    /// <param name="count">The count.</param>
    public void RemoveRange(int index, int count) {
      DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_RemoveRange(swigCPtr, index, count);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // RemoveRange

    /// <summary>
    /// Repeats the specified value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="count">The count.</param>
    /// <returns></returns>
    public static PdfDocumentsCollection Repeat(PdfDocument value, int count) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_Repeat(PdfDocument.getCPtr(value), count);
      // Static: this builds a new owning native list rather than changing an existing one. A zero
      // pointer gives null.
      PdfDocumentsCollection ret = (cPtr == IntPtr.Zero) ? null : new PdfDocumentsCollection(cPtr, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } // Repeat

    /// <summary>
    /// Reverses this instance.
    /// </summary>
    public void Reverse() {
      DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_Reverse__SWIG_0(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // Reverse

    /// <summary>
    /// Reverses the specified index.
    /// </summary>
    /// <param name="index">The index.</param>
    /// <param name="count">The count.</param>
    public void Reverse(int index, int count) {
      DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_Reverse__SWIG_1(swigCPtr, index, count);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // Reverse

    /// <summary>
    /// Sets the range.
    /// </summary>
    /// <param name="index">The index.</param>
    /// <param name="values">The values.</param>
    public void SetRange(int index, PdfDocumentsCollection values) {
      DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_SetRange(swigCPtr, index, PdfDocumentsCollection.getCPtr(values));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // SetRange

    /// <summary>
    /// Determines whether the <see cref="ICollection&lt;PdfDocument&gt;"/> contains a specific value.
    /// </summary>
    /// <param name="value">The object to locate in the <see cref="T:System.Collections.Generic.ICollection`1"></see>.</param>
    /// <returns>
    /// true if <paramref name="value"></paramref> is found in the <see cref="T:System.Collections.Generic.ICollection`1"></see>; otherwise, false.
    /// </returns>
    public bool Contains(PdfDocument value) {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_Contains(swigCPtr, PdfDocument.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } // Contains

    /// <summary>
    /// Indexes the of.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns></returns>
    public int IndexOf(PdfDocument value) {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_IndexOf(swigCPtr, PdfDocument.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } // IndexOf

    /// <summary>
    /// Lasts the index of.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns></returns>
    public int LastIndexOf(PdfDocument value) {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_LastIndexOf(swigCPtr, PdfDocument.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } // LastIndexOf

    /// <summary>
    /// Removes the specified value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns></returns>
    public bool Remove(PdfDocument value) {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocumentsCollection_Remove(swigCPtr, PdfDocument.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } // Remove

    #endregion // IList<PdfDocument> methods
  } // PdfDocumentsCollection

} // DordeRo.Pdf
