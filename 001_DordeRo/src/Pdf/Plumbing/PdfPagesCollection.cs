/*
 * Exposes a native vector of PdfPage as a managed IList<PdfPage>, with List-style extras such as
 * ranges, Reverse, Repeat and Capacity. Reads, writes and searches go straight to the native
 * vector through its handle. After each call, any exception left pending by native code is
 * rethrown. The array and List<PdfPage> conversions build a new container and fill it element by
 * element. A nested enumerator walks the vector by index and stops when its size changes between
 * steps. Disposal frees the native vector only when this wrapper owns it.
 */
namespace DordeRo.Pdf.Plumbing {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;


   
// Thin List<PdfPage> Interface to the Std::Vector<PdfPage> Proxy Class
public class PdfPagesCollection : IDisposable, System.Collections.IEnumerable, IList<PdfPage> {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector; the public constructors, GetRange and
  /// Repeat all create owning wrappers.
  /// </summary>
  protected bool swigCMemOwn;
  internal object owner;

  /// <summary>
  /// Wraps an existing pointer without calling native code; the caller decides ownership.
  /// </summary>
  internal PdfPagesCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PdfPagesCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

   /// <summary>
   /// Frees the native vector when no Dispose call came first, since Dispose suppresses this
   /// finalizer.
   /// </summary>
   ~PdfPagesCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked on the wrapper. Ownership is cleared before the delete and the handle zeroed after it,
  /// so a second call does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfPagesCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Starts from an empty native vector. The foreach casts each element to PdfPage, so an element
  /// of another type throws InvalidCastException partway and leaves the earlier elements added.
  /// </summary>
  public PdfPagesCollection(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (PdfPage element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Appends each array element, in order, to a new owning collection.
  /// </summary>
  public static implicit operator PdfPagesCollection(PdfPage[] inVal) {
    PdfPagesCollection pdfPagesCollection = new PdfPagesCollection();
    foreach (PdfPage element in inVal) {
      pdfPagesCollection.Add(element);
    }
    return pdfPagesCollection;
  }

  /// <summary>
  /// Sizes the array from Count and fills it through CopyTo, so the elements come from getitemcopy.
  /// </summary>
  public static implicit operator PdfPage[](PdfPagesCollection inVal) {
    PdfPage[] outVal = new PdfPage[inVal.Count];
    inVal.CopyTo(outVal);
    return outVal;
  }

  public static implicit operator PdfPagesCollection(List<PdfPage> inVal) {
    PdfPagesCollection outVal = new PdfPagesCollection();
    foreach (PdfPage val in inVal) {
      outVal.Add(val);
    }
    return outVal;
  }

  /// <summary>
  /// The List takes its elements from this collection through the collection's own public members.
  /// </summary>
  public static implicit operator List<PdfPage>(PdfPagesCollection inVal) {
    List<PdfPage> outVal = new List<PdfPage>(inVal);
    return outVal;
  }

  /// <summary>
  /// Both report false because elements can be added, removed and replaced.
  /// </summary>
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
  /// Index checks are left to native code; the getter uses getitem and the setter uses setitem.
  /// </summary>
  public PdfPage this[int index] {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// The value is compared with the unsigned size after both are promoted to long, so negative
  /// values also throw. For example, with 5 elements, setting 3 throws while setting 10 reserves
  /// room for 10.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  /// <summary>
  /// Narrowing cast from the unsigned native size.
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

  public void CopyTo(PdfPage[] array) {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(PdfPage[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  
   /// <summary>
   /// All checks run before anything is copied, so a failure leaves the array untouched. For
   /// example, with 5 elements, index 2 and count 3 copies elements 2 to 4, while index 3 and count
   /// 3 throws because 6 exceeds 5. Each copied element is a new wrapper from getitemcopy.
   /// </summary>
   public void CopyTo(int index, PdfPage[] array, int arrayIndex, int count) {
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
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// All three GetEnumerator forms return the same enumerator type over this collection.
  /// </summary>
  IEnumerator<PdfPage> System.Collections.Generic.IEnumerable<PdfPage>.GetEnumerator() {
    return new PdfPagesCollectionEnumerator(this);
  }

  IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new PdfPagesCollectionEnumerator(this);
  }

  /// <summary>
  /// A foreach over the class type binds to this public overload instead of the interface ones.
  /// </summary>
  public PdfPagesCollectionEnumerator GetEnumerator() {
    return new PdfPagesCollectionEnumerator(this);
  }

  #region IEnumerable
  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class PdfPagesCollectionEnumerator : IEnumerator, IEnumerator<PdfPage>
  {
    
    /// <summary>
    /// The collection being walked; the enumerator keeps no copy of the elements.
    /// </summary>
    private PdfPagesCollection collectionRef;
    /// <summary>
    /// Holds -1 before the first MoveNext and after Reset or Dispose.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// The element fetched by the last successful MoveNext. It is null after a failed move, and
    /// Current reports a null here as a modified collection.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count when the enumerator was made; any later change in size makes MoveNext fail.
    /// </summary>
    private int currentSize;

    public PdfPagesCollectionEnumerator(PdfPagesCollection collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public PdfPage Current {
      // The checks run in order: not started, then past the end, then a null stored element.
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (PdfPage)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Fails, and clears the stored element, either at the end or when Count differs from the
    /// snapshot. For example, if the enumerator was made at 3 elements and one Add follows,
    /// MoveNext returns false at once.
    /// </summary>
    public bool MoveNext() {
      int  size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
        return moveOkay;
      } else {
        currentObject = null;
        return moveOkay;
      }
    }

    /// <summary>
    /// Resets the position before checking the size, so the enumerator is back at the start even
    /// when this throws.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }
    
    /// <summary>
    /// Only resets the position; the collection itself is not disposed.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }
  #endregion

  
  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The page is passed by its handle, and any error native code records is rethrown here.
  /// </summary>
  public void Add(PdfPage x) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_Add(swigCPtr, PdfPage.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Called only by the Capacity setter, which has already rejected values below Count.
  /// </summary>
  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each public constructor creates a native vector owned by this wrapper: empty, copied from
  /// other, or with the given capacity.
  /// </summary>
  public PdfPagesCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfPagesCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfPagesCollection(PdfPagesCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfPagesCollection__SWIG_1(PdfPagesCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfPagesCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfPagesCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

   /// <summary>
   /// CopyTo uses this, while the indexer and enumerator use getitem. Both return a new owning
   /// wrapper, or null for a zero pointer.
   /// </summary>
   private PdfPage getitemcopy(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_getitemcopy(swigCPtr, index);
    PdfPage ret = (cPtr == IntPtr.Zero) ? null : new PdfPage(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private PdfPage getitem(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_getitem(swigCPtr, index);
    PdfPage ret = (cPtr == IntPtr.Zero) ? null : new PdfPage(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, PdfPage val) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_setitem(swigCPtr, index, PdfPage.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends every element of values, in order, within native code.
  /// </summary>
  public void AddRange(PdfPagesCollection values) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_AddRange(swigCPtr, PdfPagesCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning collection, or null when native code returns no vector.
  /// </summary>
  public PdfPagesCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_GetRange(swigCPtr, index, count);
    PdfPagesCollection ret = (cPtr == IntPtr.Zero) ? null : new PdfPagesCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, PdfPage x) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_Insert(swigCPtr, index, PdfPage.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, PdfPagesCollection values) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_InsertRange(swigCPtr, index, PdfPagesCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owning collection that holds value count times, or null for a zero pointer.
  /// </summary>
  public static PdfPagesCollection Repeat(PdfPage value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_Repeat(PdfPage.getCPtr(value), count);
    PdfPagesCollection ret = (cPtr == IntPtr.Zero) ? null : new PdfPagesCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, PdfPagesCollection values) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_SetRange(swigCPtr, index, PdfPagesCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove pass the page by handle; the comparison itself
  /// happens in native code.
  /// </summary>
  public bool Contains(PdfPage value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_Contains(swigCPtr, PdfPage.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(PdfPage value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_IndexOf(swigCPtr, PdfPage.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(PdfPage value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_LastIndexOf(swigCPtr, PdfPage.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(PdfPage value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPagesCollection_Remove(swigCPtr, PdfPage.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
