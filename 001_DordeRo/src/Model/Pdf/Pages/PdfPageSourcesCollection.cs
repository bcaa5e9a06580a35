/*
 * Presents a native list of PdfPageSource objects as a .NET IList, passing every element operation
 * through DordeRoNativePINVOKE to the native object behind swigCPtr. After each native call the
 * wrapper checks for an exception left pending on the native side and rethrows it in managed code.
 * Conversions to and from arrays and List<PdfPageSource> copy one element at a time. The nested
 * enumerator reads items through the indexer and stops when Count changes. Disposing deletes the
 * native list only when the wrapper owns it; the public constructors, GetRange and Repeat all
 * create owning wrappers.
 */
namespace DordeRo.Model.Pdf.Pages {
 using System;
 using System.Runtime.InteropServices;
 using System.Collections;
 using System.Collections.Generic;

public class PdfPageSourcesCollection : IDisposable, System.Collections.IEnumerable
 , IList<PdfPageSource>, ICollection<PdfPageSource> , IEnumerable<PdfPageSource> {
  /// <summary>
  /// Pointer to the native list; HandleRef keeps this wrapper reachable for the length of each
  /// interop call. It becomes a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native list on dispose; false when the pointer was
  /// handed over without ownership.
  /// </summary>
  protected bool swigCMemOwn;
  internal object owner;
  
  
  internal PdfPageSourcesCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// Lets native calls take a null collection: null becomes a zero handle instead of causing a
  /// NullReferenceException on obj.swigCPtr.
  /// </summary>
  internal static HandleRef getCPtr(PdfPageSourcesCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PdfPageSourcesCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs from both Dispose and the finalizer, under a lock on this instance so two concurrent
  /// calls cannot both delete. A second call finds a zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock((Object) this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so no later call can delete the same
          // pointer a second time.
          swigCMemOwn = false;
           DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection(swigCPtr);
        }
        // Non-owning wrappers also drop their pointer here, so any member call made after disposal
        // passes a zero handle to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
  
    /// <summary>
    /// Builds an owning empty native list through the parameterless constructor, then adds the
    /// items one at a time. The foreach casts each element to PdfPageSource, so an element of
    /// another type throws InvalidCastException part way, after the earlier items have already been
    /// added.
    /// </summary>
    public PdfPageSourcesCollection(System.Collections.ICollection c) : this() { 
	if (c == null) 
	  throw new ArgumentNullException("c");
	foreach (PdfPageSource element in c) {
	  this.Add(element);
	}
    }
 
    /// <summary>
    /// Creates a new owning native list and appends the array elements in order. A null array
    /// throws NullReferenceException when the foreach starts.
    /// </summary>
    public static implicit operator PdfPageSourcesCollection (PdfPageSource[] inVal) {
	PdfPageSourcesCollection collection = new PdfPageSourcesCollection ();
	foreach (PdfPageSource element in inVal) {
	  collection.Add (element);
	}
	return collection;
    }
 
    /// <summary>
    /// Sizes the array from Count, then fills it through CopyTo, which fetches each item with
    /// getitemcopy rather than through the indexer.
    /// </summary>
    public static implicit operator PdfPageSource[] (PdfPageSourcesCollection inVal) {
      PdfPageSource[] arr = new PdfPageSource[inVal.Count];
      inVal.CopyTo (arr);
      return arr;
    }

    public static implicit operator PdfPageSourcesCollection (List<PdfPageSource> inVal) {
      PdfPageSourcesCollection collection = new  PdfPageSourcesCollection ();
      foreach (PdfPageSource element in inVal) {
	  collection.Add (element);
	}
      return collection;
    }
 
    /// <summary>
    /// List&lt;T&gt;'s constructor sees this type as an ICollection&lt;PdfPageSource&gt;, so it
    /// allocates Count slots and calls CopyTo(array, 0) instead of enumerating.
    /// </summary>
    public static implicit operator List<PdfPageSource> (PdfPageSourcesCollection inVal) {
      return new List<PdfPageSource> (inVal);
    }
    public bool  IsFixedSize  {
	get { return false; }
    }
 
    public bool  IsReadOnly {
	get { return false; }
    }
 
    public PdfPageSource this[int index]  {
	get  { return getitem(index); }
	set  { setitem(index, value); }
    }
 
    /// <summary>
    /// Reads and sets the reserved slot count of the native list; the setter refuses any value
    /// below the number of stored items.
    /// </summary>
    public int  Capacity   {
	get { return (int)capacity(); }
	set {
	  // An int compared with a uint is compared as a long, so every negative value throws: with 0
	  // items, -1 < 0 is true. With 5 items, setting 3 throws, while setting 10 calls reserve(10).
	  if (value < size())
	    throw new System.ArgumentOutOfRangeException("Capacity");
	  reserve((uint)(value));
	}

  }
 
    /// <summary>
    /// The native size is unsigned and is cast to int here; every range check in this class
    /// compares against this value.
    /// </summary>
    public int  Count  {
	get { return (int)size(); }
    }
 
    public bool  IsSynchronized   {
	get { return false; }
    }
 
    public void CopyTo (PdfPageSource[] array)  {
	this.CopyTo(0, array, 0, this.Count);
    }
 
    public void CopyTo (PdfPageSource[] array, int arrayIndex)  {
	this.CopyTo(0, array, arrayIndex, this.Count);
    }
 
    /// <summary>
    /// Copies count items, starting at list position index, into array starting at arrayIndex. The
    /// checks run in order (null array, negative arguments, multi-dimensional array, then range),
    /// so nothing is written unless every check passes. Each item comes from getitemcopy.
    /// </summary>
    public void CopyTo (int index, PdfPageSource[] array, int arrayIndex, int count)  {
	if (array == null)
	  {
	    throw new System.ArgumentNullException("array");
	  }
	
	if (index < 0)
	  {
	    throw new System.ArgumentOutOfRangeException("index", "Value is less than zero");
	  }
	if (arrayIndex < 0)
	  {
	    throw new System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
	  }
	if (count < 0)
	  {
	    throw new System.ArgumentOutOfRangeException("count", "Value is less than zero");
	  }
      if (array.Rank > 1)
	  {
	    throw new System.ArgumentException("Multi dimensional array.", "array");
	  }
      // Example: with Count 4, index 2 and count 3 give 5 > 4, so it throws; count 2 copies
      // positions 2 and 3.
      if (index+count > this.Count || arrayIndex+count > array.Length)
	    {
	      throw new System.ArgumentException("Number of elements to copy is too large.");
	    }
      for (int i = 0; i < count; i++)
	  {
 	array.SetValue(getitemcopy(index+i), arrayIndex+i);
	  }
    }
    
       System.Collections.Generic.IEnumerator<PdfPageSource> global::System.Collections.Generic.IEnumerable<PdfPageSource>.GetEnumerator() {
	return new PdfPageSourcesCollectionEnumerator(this);
    }
 
     System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
	return new PdfPageSourcesCollectionEnumerator(this);
    }
 
    /// <summary>
    /// foreach binds to this public method, which returns the concrete enumerator; the two explicit
    /// interface versions above return the same type.
    /// </summary>
    public PdfPageSourcesCollectionEnumerator GetEnumerator() {
	return new PdfPageSourcesCollectionEnumerator(this);
    }
 
 
    /// <summary>
    /// Index-based enumerator over the live collection. It records Count when it is created and
    /// stops as soon as Count differs, so it never reads past the end of a list that has shrunk.
    /// </summary>
    public sealed class PdfPageSourcesCollectionEnumerator : System.Collections.IEnumerator
      , System.Collections.Generic.IEnumerator<PdfPageSource>
    {
        private PdfPageSourcesCollection collectionRef;
        private int currentIndex;
        private object currentObject;
        private int currentSize;
        
        public PdfPageSourcesCollectionEnumerator(PdfPageSourcesCollection collection) {
            collectionRef = collection;
            currentIndex = -1;
            currentObject = null;
	        currentSize = collectionRef.Count;
        }
        
        // Type-safe iterator Current
        public PdfPageSource Current {
            get {
                if (currentIndex == -1)
  	                throw new System.InvalidOperationException("Enumeration not started.");
                if (currentIndex > currentSize - 1)
  	                throw new System.InvalidOperationException("Enumeration finished.");
                // Once enumeration has started, a MoveNext that returns false leaves currentObject
                // null, so a later read of Current throws here.
                if (currentObject == null)
  	                throw new System.InvalidOperationException("Collection modified.");
                return (PdfPageSource)currentObject;
            }
        }


        object System.Collections.IEnumerator.Current { get { return Current; } }
        
        public bool MoveNext() {
		int size = collectionRef.Count;
		// Advances only while a next index exists and the size still matches the snapshot.
		// Example: with a snapshot of 3, after items 0, 1 and 2 the fourth call finds 3 < 3 false
		// and returns false. If an item is added midway, size 4 != 3 also stops the enumeration.
		bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
            if (moveOkay) {
                currentIndex++;
                // Each step reads through the indexer, so the items come from getitem, not
                // getitemcopy.
                currentObject = collectionRef[currentIndex];
                return moveOkay;
            }
            else {
		        currentObject = null;
                return moveOkay;
	        }
        }
        
        /// <summary>
        /// Rewinds to before the first item, then throws if Count has changed since creation. The
        /// snapshot is never refreshed, so a modified collection needs a new enumerator.
        /// </summary>
        public void Reset() { 
		currentIndex = -1;
	    currentObject = null;
            if (collectionRef.Count != currentSize) {
	        throw new System.InvalidOperationException("Collection modified.");
  	    }
        }

        /// <summary>
        /// Clears only the position and the current item; the collection is left untouched and
        /// stays usable.
        /// </summary>
        public void Dispose()
        {
            currentIndex = -1;
            currentObject = null;
        }
    }
    /// <summary>
    /// Every native call below is followed by this check: an exception that native code recorded as
    /// pending is retrieved and thrown here, after the call has returned.
    /// </summary>
    public void Clear() {
       DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_Clear(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Add(PdfPageSource x) {
       DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_Add(swigCPtr, PdfPageSource.getCPtr(x));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    private uint size() {
      uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_size(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private uint capacity() {
      uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_capacity(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void reserve(uint n) {
       DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_reserve(swigCPtr, n);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Creates a new empty native list and owns it, so Dispose or the finalizer deletes it.
    /// </summary>
    public PdfPageSourcesCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection__SWIG_0(), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Passes the other collection's handle to native code to build a separate owned list; a null
    /// argument is passed as a zero handle.
    /// </summary>
    public PdfPageSourcesCollection(PdfPageSourcesCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection__SWIG_1(PdfPageSourcesCollection.getCPtr(other)), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Passes capacity straight to native code, without the range check that the Capacity setter
    /// performs.
    /// </summary>
    public PdfPageSourcesCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection__SWIG_2(capacity), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// A zero native pointer becomes null; any other pointer is wrapped in a new PdfPageSource on
    /// each call.
    /// </summary>
    private PdfPageSource getitemcopy(int index) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_getitemcopy(swigCPtr, index);
      PdfPageSource ret = (cPtr == IntPtr.Zero) ? null : new PdfPageSource(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Each call creates a new PdfPageSource wrapper, so two reads of the same index return
    /// distinct managed objects; a zero pointer gives null.
    /// </summary>
    private PdfPageSource getitem(int index) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_getitem(swigCPtr, index);
      PdfPageSource ret = (cPtr == IntPtr.Zero) ? null : new PdfPageSource(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, PdfPageSource val) {
       DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_setitem(swigCPtr, index, PdfPageSource.getCPtr(val));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(PdfPageSourcesCollection values) {
       DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_AddRange(swigCPtr, PdfPageSourcesCollection.getCPtr(values));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public PdfPageSourcesCollection GetRange(int index, int count) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_GetRange(swigCPtr, index, count);
      // The returned collection owns its native list; a zero pointer from native code yields null.
      PdfPageSourcesCollection ret = (cPtr == IntPtr.Zero) ? null : new PdfPageSourcesCollection(cPtr, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, PdfPageSource x) {
       DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_Insert(swigCPtr, index, PdfPageSource.getCPtr(x));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, PdfPageSourcesCollection values) {
       DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_InsertRange(swigCPtr, index, PdfPageSourcesCollection.getCPtr(values));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
       DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_RemoveAt(swigCPtr, index);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
       DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_RemoveRange(swigCPtr, index, count);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static: asks native code for a new list holding value count times and wraps it as an owning
    /// collection, or returns null for a zero pointer.
    /// </summary>
    public static PdfPageSourcesCollection Repeat(PdfPageSource value, int count) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_Repeat(PdfPageSource.getCPtr(value), count);
      PdfPageSourcesCollection ret = (cPtr == IntPtr.Zero) ? null : new PdfPageSourcesCollection(cPtr, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
       DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_Reverse__SWIG_0(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Reverse(int index, int count) {
       DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_Reverse__SWIG_1(swigCPtr, index, count);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, PdfPageSourcesCollection values) {
       DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_SetRange(swigCPtr, index, PdfPageSourcesCollection.getCPtr(values));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public bool Contains(PdfPageSource value) {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_Contains(swigCPtr, PdfPageSource.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int IndexOf(PdfPageSource value) {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_IndexOf(swigCPtr, PdfPageSource.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int LastIndexOf(PdfPageSource value) {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_LastIndexOf(swigCPtr, PdfPageSource.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool Remove(PdfPageSource value) {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSourcesCollection_Remove(swigCPtr, PdfPageSource.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

}

}
