/*
 * Exposes a native map from string keys to PdfAProblemClass as a .NET IDictionary. Lookups,
 * writes, Add, Remove, ContainsKey and Clear go straight to native calls. Keys builds a managed
 * list by walking a native iterator, and Values, CopyTo and the nested enumerator all start from
 * that key snapshot and fetch each value by key. Every value read through the indexer is a new
 * PdfAProblemClass wrapper that owns the native pointer it was given. The enumerator detects
 * modification only by a change in Count since it started, and this collection registers no memory
 * pressure of its own.
 */
namespace DordeRo.Pdf.Reports {

using global::System;
using global::System.Runtime.InteropServices;

public class PdfAProblemClassesCollection : IDisposable, global::System.Collections.Generic.IDictionary<string,PdfAProblemClass>, global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<string, PdfAProblemClass>>, global::System.Collections.IEnumerable
{
	private HandleRef swigCPtr;
	/// <summary>
	/// True when this wrapper must delete the native map on Dispose.
	/// </summary>
	protected bool swigCMemOwn;
	/// <summary>
	/// A reference to a parent object, which keeps that parent reachable for as long as this
	/// collection is.
	/// </summary>
	internal object owner;

	internal PdfAProblemClassesCollection(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	internal static HandleRef getCPtr(PdfAProblemClassesCollection obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	~PdfAProblemClassesCollection() 
	{
		Dispose(false);
	}

	public void Dispose() 
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}


	/// <summary>
	/// Runs under a lock. Only an owning wrapper deletes the native map, and the handle is zeroed
	/// either way, so later Dispose calls do nothing.
	/// </summary>
	protected virtual void Dispose(bool disposing) 
	{
		lock(this) 
		{
		  if(swigCPtr.Handle != IntPtr.Zero) 
		  {
			if (swigCMemOwn) {
			  swigCMemOwn = false;
			  DordeRoNativePINVOKE.delete_DordeRo_Pdf_Reports_PdfAProblemClassesCollection(swigCPtr);
			}
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		  }
		}
	}

  public PdfAProblemClass this[string key]  {
			get {
				return getitem(key);
			}
			set {
				setitem(key, value);
			}
  }

	/// <summary>
	/// A hit costs two native lookups: ContainsKey, then the indexer, which returns a fresh owning
	/// wrapper.
	/// </summary>
	public bool TryGetValue(string key, out PdfAProblemClass value) {
		if (ContainsKey(key))
		{
			value = this[key];
			return true;
		}
		value = null; 
		return false;
	}

	/// <summary>
	/// The native size is unsigned and is cast to int here.
	/// </summary>
	public int Count { get { return (int) size(); } }

	/// <summary>
	/// Reports the collection as writable through the interface.
	/// </summary>
	public bool IsReadOnly { get { return false; } }

	/// <summary>
	/// Returns a new list on each call, so later changes to the map do not show in it. With a size
	/// of 3, the native iterator is created once, advanced three times with get_next_key, then
	/// destroyed; with a size of 0, no iterator is created.
	/// </summary>
	public global::System.Collections.Generic.ICollection<string> Keys {
		get {
			global::System.Collections.Generic.ICollection<string> keys =  new global::System.Collections.Generic.List<string>();
			int size = this.Count;
			if (size > 0) {
				IntPtr iter = this.create_iterator_begin();
				for (int i = 0; i < size; i++)
					keys.Add(this.get_next_key(iter));
				this.destroy_iterator(iter);
			}
			return keys;
		}
	}

	public global::System.Collections.Generic.ICollection<PdfAProblemClass> Values {
		get {
			global::System.Collections.Generic.ICollection<PdfAProblemClass> vals = new global::System.Collections.Generic.List<PdfAProblemClass>();
			// Goes through the enumerator, so each value costs one native lookup by key.
			foreach (global::System.Collections.Generic.KeyValuePair<string, PdfAProblemClass> pair in this) {
				vals.Add(pair.Value);
			}
			return vals;
		}
	}

  public void Add(global::System.Collections.Generic.KeyValuePair<string, PdfAProblemClass> item) {
    Add(item.Key, item.Value);
  }

  /// <summary>
  /// Removes only when the stored value equals the given one. A pair with the right key but a
  /// different value returns false and leaves the map unchanged.
  /// </summary>
  public bool Remove(global::System.Collections.Generic.KeyValuePair<string, PdfAProblemClass> item) {
    if (Contains(item))
      return Remove(item.Key);
    else
      return false;
  }

  public bool Contains(global::System.Collections.Generic.KeyValuePair<string, PdfAProblemClass> item) {
    // The indexer returns a new wrapper, so == falls through to the native IsEqual comparison
    // rather than reference identity.
    if (this[item.Key] == item.Value)
      return true;
    else
      return false;
  }

  public void CopyTo(global::System.Collections.Generic.KeyValuePair<string, PdfAProblemClass>[] array) {
    CopyTo(array, 0);
  }

	public void CopyTo(global::System.Collections.Generic.KeyValuePair<string, PdfAProblemClass>[] 
		array, int arrayIndex)
  {
		if (array == null)
			throw new ArgumentNullException("array");
		if (arrayIndex < 0)
			throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
		if (array.Rank > 1)
			throw new ArgumentException("Multi dimensional array.", "array");
		// Checks for room before copying: with 4 entries and arrayIndex 2, an array shorter than 6
		// is rejected.
		if (arrayIndex+this.Count > array.Length)
			throw new ArgumentException("Number of elements to copy is too large.");

    // Keys are snapshotted first, then each value is fetched by key and written at arrayIndex plus
    // its position in the snapshot.
    global::System.Collections.Generic.IList<string>keyList = new global::System.Collections.Generic.List<string>(this.Keys);
    for (int i = 0; i < keyList.Count; i++) {
      string currentKey = keyList[i];
      array.SetValue(new global::System.Collections.Generic.KeyValuePair<string, PdfAProblemClass>(currentKey, this[currentKey]), arrayIndex+i);
    }
  }

  global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<string, PdfAProblemClass>> global::System.Collections.Generic.IEnumerable<global::System.Collections.Generic.KeyValuePair<string, PdfAProblemClass>>.GetEnumerator() { 
    return new PdfAProblemClassesCollectionEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new PdfAProblemClassesCollectionEnumerator(this);
  }

  public PdfAProblemClassesCollectionEnumerator GetEnumerator() {
    return new PdfAProblemClassesCollectionEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class PdfAProblemClassesCollectionEnumerator : global::System.Collections.IEnumerator
    , global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<string, PdfAProblemClass>>
	{
		/// <summary>
		/// The collection being walked; values are looked up in it on each MoveNext.
		/// </summary>
		private PdfAProblemClassesCollection collectionRef;
        /// <summary>
        /// Key snapshot taken when the enumerator is created, in the native iterator's order.
        /// </summary>
        private global::System.Collections.Generic.IList<string> keyCollection;
        /// <summary>
        /// -1 before the first MoveNext; after the last successful move it holds the last valid
        /// index.
        /// </summary>
        private int currentIndex;
        private object currentObject;
        /// <summary>
        /// Count at creation, compared against the live Count to detect insertions or removals.
        /// </summary>
        private int currentSize;

    public PdfAProblemClassesCollectionEnumerator(PdfAProblemClassesCollection collection) {
			collectionRef = collection;
            keyCollection = new global::System.Collections.Generic.List<string>(collection.Keys);
            currentIndex = -1;
            currentObject = null;
			currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public global::System.Collections.Generic.KeyValuePair<string, PdfAProblemClass> Current {
			get {
                // Throws before the first MoveNext, and whenever currentObject is null, which is
                // the case after any MoveNext that returned false.
                if (currentIndex == -1)
					throw new InvalidOperationException("Enumeration not started.");
                if (currentIndex > currentSize - 1)
					throw new InvalidOperationException("Enumeration finished.");
                if (currentObject == null)
					throw new InvalidOperationException("Collection modified.");
				return (global::System.Collections.Generic.KeyValuePair<string, PdfAProblemClass>)currentObject;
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
				// Stops at the end of the snapshot or when the live Count differs from the
				// starting one. With 3 entries, three calls succeed at indexes 0, 1 and 2; the
				// fourth returns false and clears currentObject, so Current then throws.
				bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
				if (moveOkay) {
				  currentIndex++;
                  string currentKey = keyCollection[currentIndex];
                  // The value is read from the live map, so a value replaced under the same key is
                  // seen even though the key list is a snapshot.
                  currentObject = new global::System.Collections.Generic.KeyValuePair<string, PdfAProblemClass>(currentKey, collectionRef[currentKey]);
				} else {
					currentObject = null;
				}
      return moveOkay;
    }

    /// <summary>
    /// Position is reset before the size check, so even when this throws, the enumerator is back at
    /// its start.
    /// </summary>
    public void Reset() {
            currentIndex = -1;
            currentObject = null;
			if (collectionRef.Count != currentSize) {
				throw new InvalidOperationException("Collection modified.");
			}
    }

    /// <summary>
    /// Only resets position; the enumerator holds no native resource.
    /// </summary>
    public void Dispose() {
                currentIndex = -1;
                currentObject = null;
    }
  }

  public void Clear() {
		DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClassesCollection_Clear(swigCPtr);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private PdfAProblemClass getitem(string key) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClassesCollection_getitem(swigCPtr, key);
		// A zero pointer becomes null. Otherwise the new wrapper takes ownership of the returned
		// native object and sizes it for memory pressure.
		PdfAProblemClass ret = (cPtr == IntPtr.Zero) ? null : new PdfAProblemClass(cPtr, true);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
  }



  private void setitem(string key, PdfAProblemClass x) {
    // A null value is passed as a zero pointer.
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClassesCollection_setitem(swigCPtr, key, PdfAProblemClass.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }



  public bool ContainsKey(string key) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClassesCollection_ContainsKey(swigCPtr, key);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  public void Add(string key, PdfAProblemClass val) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClassesCollection_Add(swigCPtr, key, PdfAProblemClass.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Remove(string key) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClassesCollection_Remove(swigCPtr, key);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private IntPtr create_iterator_begin() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClassesCollection_create_iterator_begin(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private string get_next_key(IntPtr swigiterator) {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClassesCollection_get_next_key(swigCPtr, swigiterator);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void destroy_iterator(IntPtr swigiterator) {
		DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClassesCollection_destroy_iterator(swigCPtr, swigiterator);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an empty native map owned by this wrapper.
  /// </summary>
  public PdfAProblemClassesCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Reports_PdfAProblemClassesCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the other map natively into a new, owned map; a null other is sent as a zero pointer.
  /// </summary>
  public PdfAProblemClassesCollection(PdfAProblemClassesCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Reports_PdfAProblemClassesCollection__SWIG_1(PdfAProblemClassesCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClassesCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native map directly rather than comparing Count with zero.
  /// </summary>
  public bool empty() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClassesCollection_empty(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
