/*
 * Wraps a native string-to-PdfItem dictionary, reached through a handle, as a .NET
 * IDictionary<string, PdfItem>. Each wrapper around a native call checks afterwards for a pending
 * native exception and throws it in .NET. Keys are read by walking a native iterator Count times.
 * Values, CopyTo and the nested enumerator all start from that key list and then fetch each item
 * by key, so each of them costs one native lookup per entry. Disposal deletes the native
 * dictionary only when this wrapper owns it.
 */
namespace DordeRo.Pdf.Plumbing {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class PdfDictionaryItemsCollection : IDisposable, IDictionary<string, PdfItem>
  , ICollection<KeyValuePair<string, PdfItem>>, IEnumerable<KeyValuePair<string, PdfItem>> {
  /// <summary>
  /// Handle to the native dictionary; HandleRef keeps this wrapper reachable while a native call
  /// runs. It is reset to a zero handle on disposal, so later Dispose calls do nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposal must delete the native object; it is cleared before the delete so the
  /// object is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal object owner;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; pass false when something else
  /// keeps ownership of the native dictionary.
  /// </summary>
  internal PdfDictionaryItemsCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Finalizer path: an owned native dictionary is still released if Dispose was never called.
  /// </summary>
  ~PdfDictionaryItemsCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  internal static HandleRef getCPtr(PdfDictionaryItemsCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serializes disposal; only the first call that finds a nonzero handle frees anything.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfDictionaryItemsCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  // Indexer
  public PdfItem this[string key] {
    get {
      return getitem(key);
    }
    set {
      setitem(key, value);
    }
  }

  /// <summary>
  /// Costs two native calls, ContainsKey and then the indexer's lookup; a missing key gives null
  /// and false.
  /// </summary>
  public bool TryGetValue(string key, out PdfItem value)
  {
      if (ContainsKey(key))
      {
          value = this[key];
          return true;
      }
      value = null;
      return false;
  }

  public int Count
  {
      // The native size is unsigned and is cast to int here.
      get { return (int)size(); }
  }
  public bool IsReadOnly
  {
      get { return false; }
  }


  /// <summary>
  /// Warning: constructs list each time and attempts to reach each item. 
  /// </summary> 
  public ICollection<String> Keys {
    get {
      ICollection<String> keys = new List<String>();
      // The loop is bounded by Count rather than by an end test, so exactly Count calls to
      // get_next_key are made on the same native iterator.
      int count = Count;
      // An empty dictionary creates no iterator and returns an empty list.
      if (count > 0) {
        IntPtr swigiterator = create_iterator_begin();
        for (int i = 0; i < count; i++) {
          keys.Add((String)get_next_key(swigiterator));
        }
        // The native iterator from create_iterator_begin has to be handed back here after the
        // walk.
        destroy_iterator(swigiterator);
      }
      return keys;
    }
  }

  /// <summary>
  /// Warning: constructs list each time and attempts to reach each item. 
  /// </summary> 
  public ICollection<PdfItem> Values {
    get {
      ICollection<PdfItem> vals = new List<PdfItem>();
      // Goes through the enumerator, which reads Keys again and then looks up each key. The cost
      // is one key walk plus one native lookup per entry.
      foreach (KeyValuePair<string, PdfItem> keyValuePair in this) {
        vals.Add(keyValuePair.Value);
      }
      return vals;
    }
  }

  public void Add(KeyValuePair<string, PdfItem> item) {
    Add(item.Key, item.Value);
  }

  public bool Remove(KeyValuePair<string, PdfItem> item) {
    if (Contains(item)) {
      return Remove(item.Key);
    } else {
      return false;
    }
  }

  public bool Contains(KeyValuePair<string, PdfItem> item) {
    if (this[item.Key] == item.Value) {
      return true;
    } else {
      return false;
    }
  }

  /// <summary>
  /// Copy KeyValuePair data (not references so destination array can be modified without affecting this collection) from this collection to target array.
  /// </summary>
  public void CopyTo(KeyValuePair<string, PdfItem>[] array) {
    CopyTo(array, 0);
  }

  /// <summary>
  /// Copy KeyValuePair data (not references so destination array can be modified without affecting this collection) from this collection to target array at specified start index.
  /// </summary>
  public void CopyTo(KeyValuePair<string, PdfItem>[] array, int arrayIndex) {
    if (array == null) {
      throw new ArgumentNullException("array");
    }

    if (arrayIndex < 0) {
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    }

    if (array.Rank > 1) {
      throw new ArgumentException("Multi dimensional array.", "array");
    }

    // Example: with arrayIndex 2 and Count 3, the array needs a length of at least 5.
    if (arrayIndex + this.Count > array.Length) {
      throw new ArgumentException("Number of elements to copy is too large.");
    }

    // Keys are taken once up front. Entries land at arrayIndex, arrayIndex + 1 and so on, in
    // key-walk order, and each value is fetched by its key.
    IList<String> keyList = new List<String>(this.Keys);
    for (int i = 0; i < keyList.Count; i++) {
      String currentKey = keyList[i];
      array.SetValue(
        new KeyValuePair<string, PdfItem>(currentKey, this[currentKey]), arrayIndex + i);
    }
  }

  IEnumerator<KeyValuePair<String, PdfItem>> IEnumerable<KeyValuePair<string, PdfItem>>.GetEnumerator() {
    return new PdfDictionaryItemsCollectionEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new PdfDictionaryItemsCollectionEnumerator(this);
  }

  public PdfDictionaryItemsCollectionEnumerator GetEnumerator() {
    return new PdfDictionaryItemsCollectionEnumerator(this);
  }

  /// <summary>
  /// Enumerates a key snapshot taken at construction and fetches each value by key only in
  /// MoveNext. A change is detected only as a change in Count, so replacing the value under an
  /// existing key goes unnoticed.
  /// </summary>
  public sealed class PdfDictionaryItemsCollectionEnumerator : IEnumerator, IEnumerator<KeyValuePair<string, PdfItem>> {
    #region Custom PdfDictionaryItemsCollectionEnumerator implementation

    private PdfDictionaryItemsCollection collectionRef;
    private IList<String> keyCollection;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public PdfDictionaryItemsCollectionEnumerator(PdfDictionaryItemsCollection collection) {
      collectionRef = collection;
      keyCollection = new List<String>(collection.Keys);
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
      // Use current collection size to allow enumerator interface 
      // "collection is modified" exception (ex. if dictionary.Remove is called while in foreach loop.
    }

    public KeyValuePair<string, PdfItem> Current {
      get {
        if (currentIndex == -1) {
          throw new InvalidOperationException("Enumeration not started.");
        }
        if (currentIndex > currentSize - 1) {
          throw new InvalidOperationException("Enumeration finished.");
        }
        // currentObject is null after any MoveNext that returned false, including one that stopped
        // because Count changed, so Current throws here in that case.
        if (currentObject == null) {
          throw new InvalidOperationException("Collection modified.");
        }
        return (KeyValuePair<string, PdfItem>)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get { return (object)Current; }
    }

    /// <summary>
    /// Custom Enumarator does simple check that collection size is not modified
    /// during enumaraton.
    /// </summary>
    public bool MoveNext() {
      int sz = collectionRef.Count;

      // Example: with 3 entries, calls return true for indexes 0, 1 and 2 and false on the fourth.
      // If an entry is removed after the first call, Count becomes 2, which differs from 3, so the
      // next call returns false.
      bool moveNext = (currentIndex + 1 < sz) && (sz == currentSize);

      if (moveNext) {
        currentIndex++;
        string key = keyCollection[currentIndex];
        currentObject = new KeyValuePair<string, PdfItem>(key, collectionRef[key]);
        return moveNext;
      } else {
        currentObject = null;
        return moveNext;
      }

    }

    /// <summary>
    /// Clears the position first and then throws if Count has changed since construction; the key
    /// snapshot is not rebuilt.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Only clears the position; the enumerator holds no native resource of its own.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
    #endregion
  }


  #region "IDictionary<string, PdfItem>" interface implementation

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionaryItemsCollection_size(swigCPtr);
    // A native error is kept as a pending exception and thrown here after the call returns; the
    // same check follows each native call below.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool empty() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionaryItemsCollection_empty(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionaryItemsCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private PdfItem getitem(string key) {
    PdfItem ret = DordeRoNativePINVOKE.makePdfItem(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionaryItemsCollection_getitem(swigCPtr, key), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(string key, PdfItem x) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionaryItemsCollection_setitem(swigCPtr, key, PdfItem.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ContainsKey(string key) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionaryItemsCollection_ContainsKey(swigCPtr, key);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(string key, PdfItem val) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionaryItemsCollection_Add(swigCPtr, key, PdfItem.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  public bool Remove(string key) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionaryItemsCollection_Remove(swigCPtr, key);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Returns a raw native iterator pointer; Keys pairs it with destroy_iterator.
  /// </summary>
  private IntPtr create_iterator_begin() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionaryItemsCollection_create_iterator_begin(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  private string get_next_key(IntPtr swigiterator) {
    string ret =
      DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionaryItemsCollection_get_next_key(swigCPtr, swigiterator);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void destroy_iterator(IntPtr swigiterator) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionaryItemsCollection_destroy_iterator(swigCPtr, swigiterator);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  #endregion

  /// <summary>
  /// Allocates a native dictionary owned by this wrapper, so Dispose deletes it.
  /// </summary>
  public PdfDictionaryItemsCollection()
    : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfDictionaryItemsCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native dictionary from other's handle, and this wrapper owns it; a null other
  /// passes a zero handle.
  /// </summary>
  public PdfDictionaryItemsCollection(PdfDictionaryItemsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfDictionaryItemsCollection__SWIG_1(PdfDictionaryItemsCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
