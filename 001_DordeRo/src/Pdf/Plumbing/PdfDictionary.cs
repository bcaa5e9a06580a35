/*
 * Wraps a native dictionary of named PDF items as a dictionary-like type built on PdfItem. Key
 * lookups, Add(key, value), Clear, Count and ContainsKey call native code directly. The pair-based
 * collection members each fetch a PdfDictionaryItemsCollection, run one operation on it and
 * dispose it. In Dispose the derived handle is released first and then the base PdfItem handle,
 * and memory pressure is counted by this class alone. After every native call a pending-exception
 * check turns native errors into managed exceptions.
 */
namespace DordeRo.Pdf.Plumbing {
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class PdfDictionary : PdfItem, IEnumerable, IEnumerable<KeyValuePair<string,PdfItem>> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Tracks ownership of the derived handle only, because the base class tracks its own.
  /// </summary>
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base receives the upcast pointer with ownership on and sizing off, so it holds its own
  /// handle while pressure is added only once, here. That happens only when the pointer is
  /// non-zero, calcMemSize is true and the size is positive.
  /// </summary>
  internal PdfDictionary(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionary_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  /// <summary>
  /// Hides the base getCPtr so callers holding a PdfDictionary get the derived handle; null still
  /// maps to a zero handle.
  /// </summary>
  internal static new HandleRef getCPtr(PdfDictionary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfDictionary(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }

      // The base handle is released after the derived one, still inside the lock.
      base.Dispose(disposing);

      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates an owned native dictionary tied to the given document.
  /// </summary>
  public PdfDictionary(DordeRo.Pdf.PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfDictionary(DordeRo.Pdf.PdfDocument.getCPtr(pdfDocument)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionary_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DordeRo.Pdf.Plumbing.PdfDictionaryItemsCollection GetPdfDictionaryItemsCollection() {
    DordeRo.Pdf.Plumbing.PdfDictionaryItemsCollection ret = new DordeRo.Pdf.Plumbing.PdfDictionaryItemsCollection(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionary_GetPdfDictionaryItemsCollection(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value at a position pairs with GetDictionaryKey for the same index.
  /// </summary>
  public PdfItem GetDictionaryValueByIndex(int i) {
    PdfItem ret = DordeRoNativePINVOKE.makePdfItem(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionary_GetDictionaryValueByIndex(swigCPtr, i), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal string GetDictionaryKey(int i) {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionary_GetDictionaryKey(swigCPtr, i);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Always false, and nothing here blocks Add, Remove or Clear.
  /// </summary>
  public bool IsReadOnly { get {
    return false; 
  } 
}

  /// <summary>
  /// Each call builds and disposes a new items collection, so every repeated lookup pays that cost,
  /// whereas the indexer goes straight to native code.
  /// </summary>
  public bool TryGetValue(string key, out PdfItem value) { 

    PdfDictionaryItemsCollection itemsCollection = GetPdfDictionaryItemsCollection();
    bool ret = itemsCollection.TryGetValue(key, out value);
    itemsCollection.Dispose();

    return ret;
  }

  /// <summary>
  /// A new items collection is built and disposed on every read of Keys, and likewise for Values.
  /// </summary>
  public ICollection<string> Keys { get {
              PdfDictionaryItemsCollection itemsCollection = GetPdfDictionaryItemsCollection();
              ICollection<string> ret = itemsCollection.Keys;
              itemsCollection.Dispose();
              return ret;; 
    } 
  }

  public ICollection<PdfItem> Values { get {
              PdfDictionaryItemsCollection itemsCollection = GetPdfDictionaryItemsCollection();
              ICollection<PdfItem> ret = itemsCollection.Values;
              itemsCollection.Dispose();
              return ret;; 
    } 
  }

  /// <summary>
  /// The pair form goes through the items collection, while Add(string, PdfItem) calls native code
  /// directly.
  /// </summary>
  public void Add(KeyValuePair<string, PdfItem> item) { 

    PdfDictionaryItemsCollection itemsCollection = GetPdfDictionaryItemsCollection();
    itemsCollection.Add(item);
    itemsCollection.Dispose();
  }

  public bool Remove(KeyValuePair<string, PdfItem> item) { 

    PdfDictionaryItemsCollection itemsCollection = GetPdfDictionaryItemsCollection();
    bool ret = itemsCollection.Remove(item);
    itemsCollection.Dispose();

    return ret;
  }

  public bool Contains(KeyValuePair<string, PdfItem> item) { 

    PdfDictionaryItemsCollection itemsCollection = GetPdfDictionaryItemsCollection();
    bool ret = itemsCollection.Contains(item);
    itemsCollection.Dispose();

    return ret;
  }

  public void CopyTo(KeyValuePair<string, PdfItem>[] array) { 

    PdfDictionaryItemsCollection itemsCollection = GetPdfDictionaryItemsCollection();
    itemsCollection.CopyTo(array);
    itemsCollection.Dispose();
  }

  public void CopyTo(KeyValuePair<string, PdfItem>[] array, int arrayIndex) { 

    PdfDictionaryItemsCollection itemsCollection = GetPdfDictionaryItemsCollection();
    itemsCollection.CopyTo(array, arrayIndex);
    itemsCollection.Dispose();
  }

  /// <summary>
  /// This method does not dispose the items collection it creates.
  /// </summary>
  IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return GetPdfDictionaryItemsCollection().GetEnumerator();
  }

  IEnumerator<KeyValuePair<string, PdfItem>> global::System.Collections.Generic.IEnumerable<KeyValuePair<string,PdfItem>>.GetEnumerator() {
    return GetPdfDictionaryItemsCollection().GetEnumerator();
  }

  /// <summary>
  /// Reads and writes go straight to native code by key, without the items collection.
  /// </summary>
  public PdfItem this[string key] {
    get {
      return GetDictionaryValue(key);;
    } set {
      SetDictionaryValue(key, value);;
    } 
  }

  private PdfItem GetDictionaryValue(string key) {
    PdfItem ret = DordeRoNativePINVOKE.makePdfItem(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionary_GetDictionaryValue(swigCPtr, key), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetDictionaryValue(string key, PdfItem value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionary_SetDictionaryValue(swigCPtr, key, PdfItem.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string Type {
    get {
      // This resolves to the private string-returning GetType below, not to object.GetType.
      return GetType();;
    } 
  }

  /// <summary>
  /// Inside this class a bare GetType() call reaches this method and returns the native type
  /// string, so getting the runtime type needs ((object)this).GetType().
  /// </summary>
  private string GetType() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionary_GetType(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ContainsKey(string key) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionary_ContainsKey(swigCPtr, key);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The type enum is passed to native code as its int value.
  /// </summary>
  internal void AddPdfType(string key, Pdf.Plumbing.PdfObjectType type) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionary_AddPdfType(swigCPtr, key, (int)type);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(string key, PdfItem value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionary_Add(swigCPtr, key, PdfItem.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionary_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ClearMetadata() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionary_ClearMetadata(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lets code holding a PdfItem reach dictionary members, with the cast done on the native side.
  /// </summary>
  internal static PdfDictionary DynamicCast(PdfItem value) {
    PdfDictionary ret = DordeRoNativePINVOKE.makePdfDictionary(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionary_DynamicCast(PdfItem.getCPtr(value)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counted by native code on every read, without building an items collection.
  /// </summary>
  public int Count { get {
              int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDictionary_Count_get(swigCPtr);
              if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
              return ret;; 
    } 
  }
}

}
