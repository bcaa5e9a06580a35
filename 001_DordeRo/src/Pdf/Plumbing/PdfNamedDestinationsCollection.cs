/*
 * Exposes a native map from string keys to PdfArray values as a .NET IDictionary, passing each
 * operation to a DordeRoNativePINVOKE call on the handle held in swigCPtr. After every native
 * call, an exception left pending by the native side is rethrown in .NET. Keys are read by walking
 * a native iterator exactly Count times. Values, CopyTo and enumeration all start from that key
 * snapshot and then look each value up through the indexer. Dispose frees the native map only when
 * this wrapper owns it, and the finalizer does the same if Dispose was never called.
 */
namespace DordeRo.Pdf.Plumbing
{

using System;
using System.Runtime.InteropServices;

public class PdfNamedDestinationsCollection : global::System.IDisposable, global::System.Collections.Generic.IDictionary<string, PdfArray> {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot free the map while a call is still using it.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native map. It is cleared before the delete, so a second
  /// Dispose or a later finalizer run does not delete the map again.
  /// </summary>
  protected bool swigCMemOwn;
  internal object owner;

  /// <summary>
  /// cMemoryOwn decides whether Dispose frees the native map; with false, the wrapper only refers
  /// to a map that something else releases.
  /// </summary>
  internal PdfNamedDestinationsCollection(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a native call receives a null pointer rather than
  /// failing with NullReferenceException on this side.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(PdfNamedDestinationsCollection obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~PdfNamedDestinationsCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serialises disposal on this instance. The handle is zeroed whether or not this
  /// wrapper owned the map, so any later native call receives a null pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfNamedDestinationsCollection(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  #region IDictionary<K, V> Members

  public PdfArray this[string key] {
    get {
      return getitem(key);
    }
    set {
      setitem(key, value);
    }
  }

  /// <summary>
  /// Costs two native calls, one to ContainsKey and one to the indexer. A missing key gives false
  /// and a null value, and the indexer is never called for it.
  /// </summary>
  public bool TryGetValue(string key, out PdfArray value) {
    if(ContainsKey(key)) {
      value = this[key];
      return true;
    }
    value = null;
    return false;
  }

  #endregion

  #region ICollection<KeyValuePair<K, V>> Members

  public int Count {
    get {
      // The native size is unsigned and is cast to int, so a count above int.MaxValue would become
      // negative here.
      return (int)size();
    }
  }

  public bool IsReadOnly {
    get {
      // Dictionaries are never read-only
      return false;
    }
  }

  public global::System.Collections.Generic.ICollection<string> Keys {
    get {
      // Returns a new List each time. Editing it does not change the native map, and it does not
      // follow later changes to the map.
      global::System.Collections.Generic.ICollection<string> tmp = new global::System.Collections.Generic.List<string>();

      int size = this.Count;
      // When the map is empty, no native iterator is created and none needs to be destroyed.
      if(size > 0) {
        // The iterator is a native allocation that destroy_iterator must release. The loop reads
        // exactly Count keys from it, so with 3 entries get_next_key is called three times.
        global::System.IntPtr iter = create_iterator_begin();
        for(int i = 0; i < size; ++i) {
          tmp.Add(get_next_key(iter));
        }
        destroy_iterator(iter);
      }
      return tmp;
    }
  }

  public global::System.Collections.Generic.ICollection<PdfArray> Values {
    get {
      global::System.Collections.Generic.ICollection<PdfArray> tmp = new global::System.Collections.Generic.List<PdfArray>();

      // Goes through the enumerator, which costs one key snapshot plus one native lookup per
      // entry.
      foreach(global::System.Collections.Generic.KeyValuePair<string, PdfArray> pair in this) {
        tmp.Add(pair.Value);
      }
      return tmp;
    }
  }

  public void Add(global::System.Collections.Generic.KeyValuePair<string, PdfArray> item) {
    Add(item.Key, item.Value);
  }

  public bool Remove(global::System.Collections.Generic.KeyValuePair<string, PdfArray> item) {
    // Removes the key only when Contains confirms that the stored value matches item.Value, so a
    // pair with the right key and a different value is left in place.
    if(Contains(item)) {
      return Remove(item.Key);
    }
    return false;
  }

  public bool Contains(global::System.Collections.Generic.KeyValuePair<string, PdfArray> item) {
    // The indexer is called first, and its result is compared with item.Value using PdfArray's ==
    // operator.
    if(this[item.Key] == item.Value) {
      return true;
    }
    return false;
  }

  public void CopyTo(global::System.Collections.Generic.KeyValuePair<string, PdfArray>[] array) {
    CopyTo(array, 0);
  }

  /// <summary>
  /// The checks run in order: null array, negative index, multidimensional array, then space. For
  /// example, with Count 3, arrayIndex 2 and array length 4, 2 + 3 &gt; 4 throws.
  /// </summary>
  public void CopyTo(global::System.Collections.Generic.KeyValuePair<string, PdfArray>[] array, int arrayIndex) {
    if(array == null) {
      throw new global::System.ArgumentNullException("array");
    }

    if(arrayIndex < 0) {
      throw new global::System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    }

    if(array.Rank > 1) {
      throw new global::System.ArgumentException("Multi dimensional array.", "array");
    }

    if(arrayIndex + this.Count> array.Length) {
      throw new global::System.ArgumentException("Number of elements to copy is too large.");
    }

    // Keys are copied once. Each pair is then built with a fresh lookup and written at arrayIndex
    // + i.
    global::System.Collections.Generic.IList<string> keyList = new global::System.Collections.Generic.List<string>(this.Keys);
    for(int i = 0; i < keyList.Count; ++i) {
      string currentKey = keyList[i];
      array.SetValue(new global::System.Collections.Generic.KeyValuePair<string, PdfArray>(currentKey, this[currentKey]), arrayIndex + i);
    }
  }

  #endregion

  #region IEnumerable<KeyValuePair<K, V>> Members

  global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<string, PdfArray>> global::System.Collections.Generic.IEnumerable<global::System.Collections.Generic.KeyValuePair<string, PdfArray>>.GetEnumerator() {
    return new PdfNamedDestinationsCollectionEnumerator(this);
  }

  #endregion

  #region IEnumerable Members

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new PdfNamedDestinationsCollectionEnumerator(this);
  }

  #endregion

  #region IEnumerator implementation
  /// <summary>
  /// Takes a snapshot of the keys and the count when it is created. MoveNext stops once Count
  /// differs from that snapshot. A change that leaves the count the same, such as replacing a
  /// value, goes undetected.
  /// </summary>
  public sealed class PdfNamedDestinationsCollectionEnumerator : global::System.Collections.IEnumerator, global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<string, PdfArray>>, global::System.IDisposable {
    private PdfNamedDestinationsCollection collectionRef;
    private global::System.Collections.Generic.IList<string> keyCollection;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public PdfNamedDestinationsCollectionEnumerator(PdfNamedDestinationsCollection collection) {
      collectionRef = collection;
      keyCollection = new global::System.Collections.Generic.List<string>(collection.Keys);
      // -1 places the enumerator before the first element, which Current rejects.
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public global::System.Collections.Generic.KeyValuePair<string, PdfArray> Current {
      get {
        if(currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");

        if(currentIndex > currentSize - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");

        // currentObject is null only after MoveNext refused a step because the count had changed,
        // so this check reports a modified collection.
        if(currentObject == null)
          throw new global::System.InvalidOperationException("Collection modified.");

        return (global::System.Collections.Generic.KeyValuePair<string, PdfArray>)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // For example, with a snapshot of 2 keys, adding an entry after the first step makes size 3,
      // which is not equal to 2. moveOkay is then false and the enumeration ends.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if(moveOkay) {
        currentIndex++;
        string key = keyCollection[currentIndex];
        // The value is looked up live at each step, while the key comes from the snapshot.
        currentObject = new global::System.Collections.Generic.KeyValuePair<string, PdfArray>(key, collectionRef[key]);
      }
      else {
        currentObject = null;
      }
      return moveOkay;
    }

    /// <summary>
    /// The position is cleared before the count is checked, so the enumerator is back at the start
    /// even when this throws. The key snapshot is not refreshed.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if(collectionRef.Count != currentSize) {
        throw new global::System.InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  #endregion

  /// <summary>
  /// Creates an empty native map that this wrapper owns.
  /// </summary>
  public PdfNamedDestinationsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfNamedDestinationsCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned native copy of other. A null other is passed as a zero pointer.
  /// </summary>
  public PdfNamedDestinationsCollection(PdfNamedDestinationsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfNamedDestinationsCollection__SWIG_1(PdfNamedDestinationsCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNamedDestinationsCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native map directly, without going through the unsigned size and the int cast.
  /// </summary>
  public bool empty() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNamedDestinationsCollection_empty(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNamedDestinationsCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private PdfArray getitem(string key) {
    PdfArray ret = DordeRoNativePINVOKE.makePdfArray(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNamedDestinationsCollection_getitem(swigCPtr, key), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(string key, PdfArray x) {
    // The native map receives x's handle. A null x is passed as a zero pointer.
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNamedDestinationsCollection_setitem(swigCPtr, key, PdfArray.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ContainsKey(string key) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNamedDestinationsCollection_ContainsKey(swigCPtr, key);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(string key, PdfArray val) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNamedDestinationsCollection_Add(swigCPtr, key, PdfArray.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Remove(string key) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNamedDestinationsCollection_Remove(swigCPtr, key);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private global::System.IntPtr create_iterator_begin() {
    global::System.IntPtr ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNamedDestinationsCollection_create_iterator_begin(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private string get_next_key(global::System.IntPtr swigiterator) {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNamedDestinationsCollection_get_next_key(swigCPtr, swigiterator);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void destroy_iterator(global::System.IntPtr swigiterator) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNamedDestinationsCollection_destroy_iterator(swigCPtr, swigiterator);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returning the concrete enumerator type lets foreach over this class bind to it directly
  /// instead of through the interface.
  /// </summary>
  public PdfNamedDestinationsCollectionEnumerator GetEnumerator() {
    return new PdfNamedDestinationsCollectionEnumerator(this);
  }

}

}
