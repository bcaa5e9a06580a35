/*
 * Presents a native string-to-PdfAResult map as a managed IDictionary. Indexer reads and writes,
 * Count, ContainsKey, Add, Remove and Clear each call native code directly. Keys walks a native
 * iterator into a managed list, and the enumerator, Values and CopyTo work from such a key
 * snapshot, looking each value up again by key. Every indexer read builds a fresh PdfAResult
 * wrapper, so values match through PdfAResult's native equality rather than by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Pdf.Reports {

using System;
using System.Runtime.InteropServices;

public class PdfAResultsCollection : IDisposable, System.Collections.Generic.IDictionary<string, PdfAResult>, System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string, PdfAResult>>, System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, PdfAResult>>, System.Collections.IEnumerable {
  public PdfAResult this[string key] {
    get {
      return getitem(key);
    }
    
    set {
      setitem(key, value);
    }
  }

  //* TryGetValue
  public bool TryGetValue(string key, out PdfAResult value) {
    // A hit costs two native lookups, ContainsKey and then the indexer. A miss returns null
    // without touching the indexer.
    if(ContainsKey(key)) {
      value = this[key];
      return true;
    }
    //* Key does not exist
    value = null;
    return false;
  }

  //* Count
  public int Count {
    get {
      // The native size is unsigned, and ICollection requires an int.
      return (int)this.size();
    }
  }

  //* IsReadOnly
  public bool IsReadOnly {
    get {
      // Unlike PdfAResult.IsReadOnly, this map accepts Add, Remove, Clear and indexer writes.
      return false;
    }
  }

  //* Keys
  public System.Collections.Generic.ICollection<string> Keys {
    get {
      System.Collections.Generic.ICollection<string> keyCollection = new System.Collections.Generic.List<string>();
      // Count is read once and the native iterator is advanced exactly that many times, so a size
      // of 3 means three get_next_key calls. An empty map creates no iterator at all.
      int collectionSize = this.Count;
      if (collectionSize > 0) {
        IntPtr iter = this.create_iterator_begin();
        for (int i = 0; i < collectionSize; i++) {
          keyCollection.Add(this.get_next_key(iter));
        }
        // Releases the native iterator. The returned list is a managed snapshot that later map
        // changes do not alter.
        this.destroy_iterator(iter);
      }
      return keyCollection;
    }
  }

  //* Values
  public System.Collections.Generic.ICollection<PdfAResult> Values {
    get {
      System.Collections.Generic.ICollection<PdfAResult> valueCollection = new System.Collections.Generic.List<PdfAResult>();
      // Goes through PdfAResultsCollectionEnumerator, so each value is a fresh wrapper obtained
      // from the indexer.
      foreach(System.Collections.Generic.KeyValuePair<string, PdfAResult> kvp in this) {
        valueCollection.Add(kvp.Value);
      }
      return valueCollection;
    }
  }

  //* Add
  public void Add(System.Collections.Generic.KeyValuePair<string, PdfAResult> item) {
    this.Add(item.Key, item.Value);
  }

  //* Remove
  public bool Remove(System.Collections.Generic.KeyValuePair<string, PdfAResult> item) {
    // Removes the key only when the stored value equals item.Value under PdfAResult equality. A
    // different stored value leaves the entry in place and returns false.
    return this.Contains(item) ? this.Remove(item.Key) : false;
  }

  //* Contains
  public bool Contains(System.Collections.Generic.KeyValuePair<string, PdfAResult> item) {
    // This == is PdfAResult's operator, which compares the native results, so a freshly built
    // wrapper can match an equal stored value.
    if(this[item.Key] == item.Value)
      return true;
    else
      return false;
  }

  //* CopyTo
  public void CopyTo(System.Collections.Generic.KeyValuePair<string, PdfAResult>[] array) {
    this.CopyTo(array, 0);
  }

  //* CopyTo
  public void CopyTo(System.Collections.Generic.KeyValuePair<string, PdfAResult>[] array, int arrayIndex) {
    if (array == null) {
      throw new ArgumentNullException("array");
    }
    if (arrayIndex < 0) {
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    }
    if (array.Rank > 1) {
      throw new ArgumentException("Multi dimensional array.", "array");
    }
    // With Count 3, arrayIndex 2 and an array of length 4, 2 + 3 = 5 > 4, so this throws before
    // anything is written.
    if ((arrayIndex + this.Count) > array.Length) {
      throw new ArgumentException("Number of elements to copy is too large.");
    }

    // Keys are snapshotted first, then each value is fetched by key and written at arrayIndex + i.
    System.Collections.Generic.IList<string> keyList = new System.Collections.Generic.List<string>(this.Keys);
    for (int i = 0; i < keyList.Count; i++) {
      string k = keyList[i];
      array.SetValue(new System.Collections.Generic.KeyValuePair<string, PdfAResult>(k, this[k]), arrayIndex + i);
    }
  }

  //* Self defined Enumerator class
  public sealed class PdfAResultsCollectionEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, PdfAResult>>, IDisposable {
    PdfAResultsCollection collectionRef;
    System.Collections.Generic.IList<string> keyCollection;
    int currentIndex;
    object currentObject;
    /// <summary>
    /// Count taken at construction, which MoveNext and Reset compare against. A change that keeps
    /// the size, such as replacing a value, goes unnoticed.
    /// </summary>
    int currentSize;

    public PdfAResultsCollectionEnumerator(PdfAResultsCollection collection) {
      collectionRef = collection;
      // Keys are copied once here, so the enumeration order is the native iterator's order at
      // construction time.
      keyCollection = new System.Collections.Generic.List<string>(collection.Keys);
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    //* Type-safe iterator Current
    public System.Collections.Generic.KeyValuePair<string, PdfAResult> Current {
      get {
        // -1 means no MoveNext call has succeeded yet.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        // currentObject is null after any MoveNext that returned false, so reading Current past
        // the end or after a size change throws this message.
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (System.Collections.Generic.KeyValuePair<string, PdfAResult>)currentObject;
      }
    }

    //* IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    //* MoveNext
    public bool MoveNext() {
      int size = collectionRef.Count;
      // With 2 entries, the calls starting from index -1 step to 0 and then 1. The third call
      // finds 2 < 2 false, returns false and leaves currentIndex at 1.
      bool moveOkay = (currentIndex + 1 < size) && (size == currentSize);
      if(moveOkay) {
        currentIndex++;
        string key = keyCollection[currentIndex];
        // The value is looked up again through the indexer at this step, so it reflects the map
        // now, not the map at construction.
        currentObject = new System.Collections.Generic.KeyValuePair<string, PdfAResult>(key, collectionRef[key]);
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    //* Reset
    public void Reset() {
      // The position is reset before the size check, so the enumerator is back at the start even
      // when the check throws.
      currentIndex = -1;
    currentObject = null;
    if (collectionRef.Count != currentSize) {
      throw new InvalidOperationException("Collection modified.");
    }
    }

    /// <summary>
    /// Holds no native resources, so disposing only clears the position.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  //* IEnumerable.GetEnumerator
  System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, PdfAResult>> System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, PdfAResult>>.GetEnumerator() {
    return new PdfAResultsCollectionEnumerator(this);
  }

  //* IEnumerable.GetEnumerator
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new PdfAResultsCollectionEnumerator(this);
  }

  //* GetEnumerator
  public PdfAResultsCollectionEnumerator GetEnumerator() {
    // Lets foreach bind to the sealed enumerator type directly.
    return new PdfAResultsCollectionEnumerator(this);
  }

  /// <summary>
  ///   <para>Default Constructor</para>
  /// </summary>
  public PdfAResultsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Reports_PdfAResultsCollection__SWIG_0(), true) {
    // The chained constructor has already wrapped a newly created native map that this instance
    // owns; this line only surfaces a native error.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  ///   <para>Constructor</para>
  /// </summary>
  public PdfAResultsCollection(PdfAResultsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Reports_PdfAResultsCollection__SWIG_1(PdfAResultsCollection.getCPtr(other)), true) {
    // Copies other through native code, and a null other passes a zero handle.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  ///   <para>Get number of elements.</para>
  /// </summary>
  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResultsCollection_size(swigCPtr);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool empty() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResultsCollection_empty(swigCPtr);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResultsCollection_Clear(swigCPtr);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private PdfAResult getitem(string key) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResultsCollection_getitem(swigCPtr, key);
    // A zero pointer means no item and yields null. Otherwise the new wrapper owns that native
    // object, so each read hands out a wrapper that deletes its object on Dispose.
    PdfAResult ret = (cPtr == IntPtr.Zero) ? null : new PdfAResult(cPtr, true);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(string key, PdfAResult x) {
    // A null value is sent to native code as a zero handle.
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResultsCollection_setitem(swigCPtr, key, PdfAResult.getCPtr(x));
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ContainsKey(string key) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResultsCollection_ContainsKey(swigCPtr, key);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(string key, PdfAResult val) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResultsCollection_Add(swigCPtr, key, PdfAResult.getCPtr(val));
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Remove(string key) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResultsCollection_Remove(swigCPtr, key);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method and the next two form the key walk used by Keys: begin, then one get_next_key per
  /// element, then destroy.
  /// </summary>
  private IntPtr create_iterator_begin() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResultsCollection_create_iterator_begin(swigCPtr);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private string get_next_key(IntPtr swigiterator) {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResultsCollection_get_next_key(swigCPtr, swigiterator);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void destroy_iterator(IntPtr swigiterator) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResultsCollection_destroy_iterator(swigCPtr, swigiterator);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal object owner; //* NOTE: keep the owner alive while the collection is alive.

  /// <summary>
  /// Takes no memory-size measurement and adds no GC pressure, unlike PdfAResult's constructor.
  /// </summary>
  internal PdfAResultsCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PdfAResultsCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PdfAResultsCollection() { 
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clears the ownership flag before the native delete and then zeroes the handle, so a repeat
  /// call does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Reports_PdfAResultsCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
}
}
