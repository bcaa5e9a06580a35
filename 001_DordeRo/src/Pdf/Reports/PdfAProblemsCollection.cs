/*
 * Wraps a native list of PdfAProblem objects, reached through a HandleRef, so .NET code can use it
 * as an IList<PdfAProblem>. Each list operation calls a DordeRoNativePINVOKE entry point and then
 * checks SWIGPendingException, rethrowing any error the native side recorded during that call. The
 * wrapper deletes the native list only when it owns it, in Dispose or in the finalizer, and then
 * zeroes its handle so later deletes are skipped. Conversions to and from arrays and
 * List<PdfAProblem> copy element by element through Add and CopyTo. The nested enumerator walks
 * the list by index through the indexer.
 */
namespace DordeRo.Pdf.Reports {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class PdfAProblemsCollection : IDisposable, global::System.Collections.IEnumerable, global::System.Collections.Generic.IList<PdfAProblem>, global::System.Collections.Generic.ICollection<PdfAProblem>, global::System.Collections.Generic.IEnumerable<PdfAProblem>
 {
	/// <summary>
	/// Pointer to the native list, or IntPtr.Zero once disposed; HandleRef keeps this wrapper
	/// reachable for the length of each native call it is passed to.
	/// </summary>
	private HandleRef swigCPtr;
	/// <summary>
	/// True while this wrapper must delete the native list; it is cleared before the delete call so
	/// a second Dispose or the finalizer cannot delete the list again.
	/// </summary>
	protected bool swigCMemOwn;
	internal object owner;

	/// <summary>
	/// Adopts an existing native pointer, and cMemoryOwn decides whether this wrapper becomes
	/// responsible for deleting it; a zero pointer is accepted without a check.
	/// </summary>
	internal PdfAProblemsCollection(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	/// <summary>
	/// Gives interop calls the native pointer; a null wrapper becomes a zero handle rather than
	/// throwing.
	/// </summary>
	internal static HandleRef getCPtr(PdfAProblemsCollection obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	/// <summary>
	/// Runs only if Dispose was not called, because Dispose suppresses finalization; it frees the
	/// native list when it is owned.
	/// </summary>
	~PdfAProblemsCollection() {
		Dispose(false);
	}

	public void Dispose() {
		Dispose(true);
		global::System.GC.SuppressFinalize(this);
	}

	protected virtual void Dispose(bool disposing) {
		// The lock means concurrent Dispose calls delete an owned list at most once.
		lock(this) {
			if (swigCPtr.Handle != IntPtr.Zero) {
				if (swigCMemOwn) {
					swigCMemOwn = false;
					DordeRoNativePINVOKE.delete_DordeRo_Pdf_Reports_PdfAProblemsCollection(swigCPtr);
				}
				// The handle is zeroed even when the list was not owned, so any later Dispose
				// skips this block entirely.
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
		}
	}
    /// <summary>
    /// Creates a new owned native list, then appends each element in enumeration order; every
    /// element must be a PdfAProblem, or the cast in the foreach throws InvalidCastException.
    /// </summary>
    public PdfAProblemsCollection(System.Collections.ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (PdfAProblem element in c) {
      this.Add(element);
      }
    }

    /// <summary>
    /// Allocates a new owned native list and appends the array's elements in order; a null array
    /// makes the foreach throw.
    /// </summary>
    public static implicit operator PdfAProblemsCollection(PdfAProblem[] inVal) {
            PdfAProblemsCollection result = new PdfAProblemsCollection();
            foreach (PdfAProblem element in inVal) {
              result.Add(element);
            }
            return result;
         }
    /// <summary>
    /// Sizes the array from Count and fills it through CopyTo, so each slot gets a wrapper from
    /// getitemcopy rather than from the indexer.
    /// </summary>
    public static implicit operator PdfAProblem[](PdfAProblemsCollection inVal) {
            PdfAProblem[] result = new PdfAProblem[inVal.Count];
            inVal.CopyTo(result);
            return result;
         }

    /// <summary>
    /// Same as the array conversion: a new owned native list filled by Add in list order.
    /// </summary>
    public static implicit operator PdfAProblemsCollection(System.Collections.Generic.List<PdfAProblem> inVal) {
            PdfAProblemsCollection result = new PdfAProblemsCollection();
            foreach (PdfAProblem element in inVal) {
              result.Add(element);
            }
            return result;
         }

    /// <summary>
    /// Because this type implements ICollection&lt;PdfAProblem&gt;, the List constructor takes its
    /// size from Count and fills itself through CopyTo(array, 0).
    /// </summary>
    public static implicit operator global::System.Collections.Generic.List<PdfAProblem>(PdfAProblemsCollection inVal) {
            return new global::System.Collections.Generic.List<PdfAProblem>(inVal);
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
    /// No index check is made here; what an out-of-range index does depends on the native getitem
    /// or setitem call and surfaces through the pending-exception rethrow.
    /// </summary>
    public PdfAProblem this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// The getter casts the unsigned native capacity to int. The setter rejects any value below the
    /// element count, and the int/uint comparison is done as long, so negative values always throw:
    /// with 5 elements, both 3 and -1 throw, while 8 calls reserve(8).
    /// </summary>
    public int Capacity {
      get {
        return (int)capacity();
      }
      set {
        if (value < size())
          throw new System.ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

    /// <summary>
    /// The unsigned native size is cast to int.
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

    /// <summary>
    /// Copies the whole list to the start of array.
    /// </summary>
    public void CopyTo(PdfAProblem[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(PdfAProblem[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// All arguments are checked before any element is copied, so a bad call leaves array
    /// untouched. Example: with Count 4, index 2 and count 3 give 5 &gt; 4 and throw, while index 1
    /// and count 3 fill array[arrayIndex] through array[arrayIndex+2] with elements 1 to 3.
    /// </summary>
    public void CopyTo(int index, PdfAProblem[] array, int arrayIndex, int count)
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
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      // Each slot receives a new wrapper built by getitemcopy.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    /// <summary>
    /// Both interface forms return the same enumerator type as the public GetEnumerator, which
    /// foreach binds to directly.
    /// </summary>
    IEnumerator<PdfAProblem> global::System.Collections.Generic.IEnumerable<PdfAProblem>.GetEnumerator() {
      return new PdfAProblemsCollectionEnumerator(this);
    }

    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
      return new PdfAProblemsCollectionEnumerator(this);
    }

    public PdfAProblemsCollectionEnumerator GetEnumerator() {
      return new PdfAProblemsCollectionEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class PdfAProblemsCollectionEnumerator : global::System.Collections.IEnumerator, global::System.Collections.Generic.IEnumerator<PdfAProblem>, IDisposable
    {
      private PdfAProblemsCollection collectionRef;
      private int currentIndex;
      /// <summary>
      /// Null before the first MoveNext and after any MoveNext that returns false; Current relies
      /// on this.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count captured when the enumerator is created; if the live count later differs, MoveNext
      /// stops.
      /// </summary>
      private int currentSize;

      public PdfAProblemsCollectionEnumerator(PdfAProblemsCollection collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public PdfAProblem Current {
        get {
          // The checks run in order: not started, past the end, then a null current object, which
          // is reported as a modification.
          if (currentIndex == -1)
            throw new System.InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new System.InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new System.InvalidOperationException("Collection modified.");
          return (PdfAProblem)currentObject;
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
        // Advances only while a next index exists and the size still equals the snapshot. Example:
        // with a snapshot of 3 and a list grown to 4, every further MoveNext returns false.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // Reads through the indexer, so each step creates a new wrapper via getitem.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// The position is cleared before the size check, so even when Reset throws the enumerator
      /// sits before the first element. currentSize is not refreshed, so Reset keeps throwing until
      /// the size matches the snapshot again.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new System.InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Clears only the position; the collection is left as it is.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  public void Clear() {
    // If this changes the count, enumerators created earlier stop at their next MoveNext.
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(PdfAProblem x) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_Add(swigCPtr, PdfAProblem.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The private helpers return unsigned native values, which Count and Capacity cast to int.
  /// </summary>
  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached only through the Capacity setter, after its size check.
  /// </summary>
  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Allocates an empty native list that this wrapper owns.
  /// </summary>
  public PdfAProblemsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Reports_PdfAProblemsCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Allocates a new owned native list from other's pointer; a null other passes a zero handle.
  /// </summary>
  public PdfAProblemsCollection(PdfAProblemsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Reports_PdfAProblemsCollection__SWIG_1(PdfAProblemsCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfAProblemsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Reports_PdfAProblemsCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Used by CopyTo; a zero native pointer becomes null instead of a wrapper.
  /// </summary>
  private PdfAProblem getitemcopy(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_getitemcopy(swigCPtr, index);
    PdfAProblem ret = (cPtr == IntPtr.Zero) ? null : new PdfAProblem(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Backs the indexer getter, and so every step of MoveNext; a zero pointer becomes null.
  /// </summary>
  private PdfAProblem getitem(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_getitem(swigCPtr, index);
    PdfAProblem ret = (cPtr == IntPtr.Zero) ? null : new PdfAProblem(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, PdfAProblem val) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_setitem(swigCPtr, index, PdfAProblem.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends natively in a single call; values goes in as its native pointer, so a null values
  /// becomes a zero handle.
  /// </summary>
  public void AddRange(PdfAProblemsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_AddRange(swigCPtr, PdfAProblemsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new collection that owns its native list, or null when the native call gives a zero
  /// pointer.
  /// </summary>
  public PdfAProblemsCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_GetRange(swigCPtr, index, count);
    PdfAProblemsCollection ret = (cPtr == IntPtr.Zero) ? null : new PdfAProblemsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, PdfAProblem x) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_Insert(swigCPtr, index, PdfAProblem.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, PdfAProblemsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_InsertRange(swigCPtr, index, PdfAProblemsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static; returns a new owned collection, or null when the native call gives a zero pointer.
  /// </summary>
  public static PdfAProblemsCollection Repeat(PdfAProblem value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_Repeat(PdfAProblem.getCPtr(value), count);
    PdfAProblemsCollection ret = (cPtr == IntPtr.Zero) ? null : new PdfAProblemsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, PdfAProblemsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_SetRange(swigCPtr, index, PdfAProblemsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Contains(PdfAProblem value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_Contains(swigCPtr, PdfAProblem.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(PdfAProblem value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_IndexOf(swigCPtr, PdfAProblem.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(PdfAProblem value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_LastIndexOf(swigCPtr, PdfAProblem.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(PdfAProblem value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemsCollection_Remove(swigCPtr, PdfAProblem.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
