/*
 * Exposes a native list of page holders as an IList<IPageHolder>. Each operation (add, insert,
 * remove, search, range edits, reverse) calls a DordeRoNativePINVOKE entry point, then rethrows
 * any pending native exception. Elements go to native code as handles from IPageHolder.getCPtr,
 * and reads wrap the returned pointer in a new IPageHolder that does not own it. Conversions to
 * and from arrays and List<IPageHolder> copy element by element. A nested enumerator walks the
 * list by index and stops once the count changes.
 */
namespace DordeRo.Model.Pdf.Pages
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;

#pragma warning disable 1591

public class IPageHoldersCollection : IDisposable, System.Collections.IEnumerable
    , IList<IPageHolder>
 {
	private HandleRef swigCPtr;
	/// <summary>
	/// True for lists built by the public constructors, GetRange and Repeat, so Dispose deletes
	/// them; an internally wrapped list follows the flag it was given.
	/// </summary>
	protected bool swigCMemOwn;
	internal object owner;

	internal IPageHoldersCollection(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	internal static HandleRef getCPtr(IPageHoldersCollection obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	~IPageHoldersCollection() {
		Dispose(false);
	}

	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// The handle is zeroed whether or not the list was owned, and no memory pressure is tracked
	/// for the collection itself.
	/// </summary>
	protected virtual void Dispose(bool disposing) {
		lock(this) {
			if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
				swigCMemOwn = false;
				DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_IPageHoldersCollection(swigCPtr);
			}
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		}
	}


/// <summary>
/// Builds an empty native list and then adds each element in order; an element that is not an
/// IPageHolder throws InvalidCastException at the foreach cast.
/// </summary>
public IPageHoldersCollection(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new System.ArgumentNullException("c");
    foreach (IPageHolder element in c) {
      this.Add(element);
    }
}


/// <summary>
/// A null array throws NullReferenceException from the foreach; null elements are added as zero
/// handles.
/// </summary>
public static implicit operator IPageHoldersCollection(IPageHolder[] inVal)
{
    IPageHoldersCollection result = new IPageHoldersCollection();
    foreach(IPageHolder var in inVal)
    {
        result.Add(var);
    }
	return result;
}

/// <summary>
/// The array length is fixed from Count at call time, and elements are read through CopyTo, which
/// uses getitemcopy.
/// </summary>
public static implicit operator IPageHolder[](IPageHoldersCollection inVal)
{
    IPageHolder[] result = new IPageHolder[inVal.Count];
    inVal.CopyTo(result);
    return result;
}


public static implicit operator IPageHoldersCollection(List<IPageHolder> inVal)
{
    IPageHoldersCollection result = new IPageHoldersCollection();
    foreach(IPageHolder var in inVal)
    {
        result.Add(var);
    }
	return result;
}

/// <summary>
/// The List constructor enumerates the collection, so the copy goes through the enumerator and
/// getitem.
/// </summary>
public static implicit operator List<IPageHolder>(IPageHoldersCollection inVal)
{
    return new List<IPageHolder>(inVal);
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

    // indexer
    public IPageHolder this[int index] {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// For example, with 5 elements, setting 3 throws, while setting 10 reserves 10; because value
    /// is at least size(), it is non-negative before the uint cast.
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
    /// The native size is unsigned and is cast to int for the IList contract.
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
    /// Copies every element starting at array index 0; the four-argument overload does the checks.
    /// </summary>
    public void CopyTo(IPageHolder[] array)
{
    CopyTo(0, array, 0, this.Count);
}

public void CopyTo(IPageHolder[] array, int arrayIndex)
{
    CopyTo(0, array, arrayIndex, this.Count);
}

/// <summary>
/// Checks run in order: null array, negative arguments, rank, then bounds. For example, with Count
/// 5, index 2 and count 4, 2+4=6 exceeds 5 and throws; nothing is written until all checks pass.
/// </summary>
public void CopyTo(int index, IPageHolder[] array, int arrayIndex, int count)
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
    for (int i = 0; i < count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
}

    System.Collections.Generic.IEnumerator<IPageHolder> System.Collections.Generic.IEnumerable<IPageHolder>.GetEnumerator() {
      return new IPageHoldersCollectionEnumerator(this);
    }
    
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new IPageHoldersCollectionEnumerator(this);
    }

    /// <summary>
    /// Returns the concrete enumerator type, so a foreach over IPageHoldersCollection uses it
    /// without going through an interface.
    /// </summary>
    public IPageHoldersCollectionEnumerator GetEnumerator() {
      return new IPageHoldersCollectionEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class IPageHoldersCollectionEnumerator : System.Collections.IEnumerator
        , System.Collections.Generic.IEnumerator<IPageHolder>
    {
      private IPageHoldersCollection collectionRef;
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// The count captured at construction; any later change in size makes MoveNext return false
      /// and Reset throw.
      /// </summary>
      private int currentSize;

      public IPageHoldersCollectionEnumerator(IPageHoldersCollection collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public IPageHolder Current {
        get {
          if (currentIndex == -1)
            throw new System.InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new System.InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new System.InvalidOperationException("Collection modified.");
          return (IPageHolder)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Advances only while the next index is in range and the size is unchanged; with currentSize
      /// 3 and currentIndex 2, 3&lt;3 is false, so it returns false, and it also returns false if
      /// an Add has made the size 4.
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
      /// Position is cleared before the size check, so even when Reset throws the enumerator is
      /// back before the first element.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new System.InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only resets the enumerator's own state; the collection is untouched.
      /// </summary>
      public void Dispose() {
         currentIndex = -1;
         currentObject = null;
       }
    }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null element is sent as a zero handle; how the native list treats it is decided there.
  /// </summary>
  public void Add(IPageHolder x) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_Add(swigCPtr, IPageHolder.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an empty native list owned by this wrapper.
  /// </summary>
  public IPageHoldersCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_IPageHoldersCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned native list from the other collection's handle; a null other passes a zero
  /// pointer.
  /// </summary>
  public IPageHoldersCollection(IPageHoldersCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_IPageHoldersCollection__SWIG_1(IPageHoldersCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned native list with the given initial capacity.
  /// </summary>
  public IPageHoldersCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_IPageHoldersCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Used only by CopyTo; the indexer and enumerator use getitem instead, and both wrap the result
  /// without ownership.
  /// </summary>
  private IPageHolder getitemcopy(int index) {
    IPageHolder ret = DordeRoNativePINVOKE.makeIPageHolder(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_getitemcopy(swigCPtr, index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private IPageHolder getitem(int index) {
    IPageHolder ret = DordeRoNativePINVOKE.makeIPageHolder(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_getitem(swigCPtr, index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, IPageHolder val) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_setitem(swigCPtr, index, IPageHolder.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The range is passed as a native handle, so elements are never wrapped on the managed side; a
  /// null collection passes a zero pointer.
  /// </summary>
  public void AddRange(IPageHoldersCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_AddRange(swigCPtr, IPageHoldersCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned collection owns its native list, or is null when native code returns a zero
  /// pointer.
  /// </summary>
  public IPageHoldersCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_GetRange(swigCPtr, index, count);
    IPageHoldersCollection ret = (cPtr == IntPtr.Zero) ? null : new IPageHoldersCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, IPageHolder x) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_Insert(swigCPtr, index, IPageHolder.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, IPageHoldersCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_InsertRange(swigCPtr, index, IPageHoldersCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static: builds an owned list holding count entries for value, or returns null on a zero
  /// pointer.
  /// </summary>
  public static IPageHoldersCollection Repeat(IPageHolder value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_Repeat(IPageHolder.getCPtr(value), count);
    IPageHoldersCollection ret = (cPtr == IntPtr.Zero) ? null : new IPageHoldersCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, IPageHoldersCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_SetRange(swigCPtr, index, IPageHoldersCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The comparison happens in native code, not through the managed Equals or operator==.
  /// </summary>
  public bool Contains(IPageHolder value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_Contains(swigCPtr, IPageHolder.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(IPageHolder value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_IndexOf(swigCPtr, IPageHolder.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(IPageHolder value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_LastIndexOf(swigCPtr, IPageHolder.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(IPageHolder value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHoldersCollection_Remove(swigCPtr, IPageHolder.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
