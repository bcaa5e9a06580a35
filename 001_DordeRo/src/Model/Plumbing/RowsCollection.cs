using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DordeRo.Model.Plumbing
{
	/// <summary>
	/// List over a native vector of rows. It is owning unless created with cMemoryOwn false. Unlike
	/// Row, it reports no memory pressure.
	/// </summary>
	public class RowsCollection : IDisposable, IEnumerable, IList<Row>
	{
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;
		/// <summary>
		/// A reference here keeps the parent wrapper reachable while this collection is alive.
		/// </summary>
		internal object owner;
	
		internal RowsCollection(IntPtr cPtr, bool cMemoryOwn)
		{
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(RowsCollection obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~RowsCollection() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			// Only the native delete is guarded here. There is no memory pressure to remove.
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_RowsCollection(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		#region C# Collections

    /// <summary>
    /// Every element must be a Row, otherwise the foreach cast throws InvalidCastException partway
    /// through, leaving a partly filled collection.
    /// </summary>
    public RowsCollection(ICollection c) : this() {
      if (c == null)
	throw new ArgumentNullException("c");

      foreach (Row element in c)
	this.Add(element);
    }

    /// <summary>
    /// A null array throws NullReferenceException from the foreach. An empty array gives an empty
    /// native collection.
    /// </summary>
    public static implicit operator RowsCollection(Row[] inVal) {
      RowsCollection collection = new RowsCollection();
      foreach (Row item in inVal)
	collection.Add(item);
      return collection;
    }

    /// <summary>
    /// The array is filled through getitemcopy, so each slot holds a new wrapper created with
    /// ownership.
    /// </summary>
    public static implicit operator Row[](RowsCollection inVal) {
      Row[] arr = new Row[inVal.Count];
      inVal.CopyTo(arr);
      return arr;
    }

    public static implicit operator RowsCollection(List<Row> inVal) {
      RowsCollection collection = new RowsCollection();
      foreach (Row item in inVal)
	collection.Add(item);
      return collection;
    }

    public static implicit operator List<Row>(RowsCollection inVal) {
      // List<Row> sees ICollection<Row> and copies through CopyTo(Row[], int), so the list also
      // holds wrappers from getitemcopy.
      return new List<Row>(inVal);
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
    /// Each read makes a new wrapper, so two reads of the same index give different objects.
    /// Compare them with == or Equals, not ReferenceEquals.
    /// </summary>
    public Row this[int index]  {
      get {
	return getitem(index);
      }
      set {
	setitem(index, value);
      }
    }

    /// <summary>
    /// Capacity cannot go below Count. For example, with Count 5, setting 3 throws and setting 10
    /// reserves 10.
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

    public int Count {
      get {
	return (int)size();
      }
    }

    /// <summary>
    /// Nothing here synchronizes list operations. Only Dispose takes a lock.
    /// </summary>
    public bool IsSynchronized {
      get {
	return false;
      }
    }

    public void CopyTo(Row[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(Row[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

		/// <summary>
		/// For example, index 2 with count 3 needs Count of at least 5, and arrayIndex 4 needs
		/// array.Length of at least 7.
		/// </summary>
		public void CopyTo(int index, Row[] array, int arrayIndex, int count)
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
      if (index + count > this.Count || arrayIndex + count > array.Length)
	throw new ArgumentException("Number of elements to copy is too large.");
      for (int i=0; i<count; i++)
	array.SetValue(getitemcopy(index + i), arrayIndex + i);
    }

    IEnumerator<Row> IEnumerable<Row>.GetEnumerator() {
      return new RowsCollectionEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new RowsCollectionEnumerator(this);
    }

    public RowsCollectionEnumerator GetEnumerator() {
      return new RowsCollectionEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class RowsCollectionEnumerator : IEnumerator, IEnumerator<Row>, System.IDisposable
    {
      private RowsCollection collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;

      public RowsCollectionEnumerator(RowsCollection collection) {
	collectionRef = collection;
	currentIndex = -1;
	currentObject = null;
	// The size is captured when the enumerator is created. Later calls to MoveNext compare against
	// it.
	currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public Row Current {
	get {
	  if (currentIndex == -1)
	    throw new System.InvalidOperationException("Enumeration not started.");
	  if (currentIndex > currentSize - 1)
	    throw new System.InvalidOperationException("Enumeration finished.");
	  // currentObject is cleared by every MoveNext that returns false, so Current throws after the
	  // end as well as after a size change.
	  if (currentObject == null)
	    throw new System.InvalidOperationException("Collection modified.");
	  return (Row)currentObject;
	}
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
	get {
	  return Current;
	}
      }

      public bool MoveNext() {
	int size = collectionRef.Count;
	// Both conditions must hold. For example, with size 3 and currentIndex 2, 3 < 3 fails and
	// enumeration stops. Adding a row mid-loop also fails the size check.
	bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
		if (moveOkay) {
	  currentIndex++;
	  // Each step goes through the indexer, so every element is a fresh wrapper.
	  currentObject = collectionRef[currentIndex];
	  return moveOkay;
	} else {
	  currentObject = null;
	  return moveOkay;
	}
      }

      public void Reset() {
	currentIndex = -1;
	currentObject = null;
	// The position is rewound before the check, so a throw still leaves the enumerator at the
	// start.
	if (collectionRef.Count != currentSize)
	    throw new System.InvalidOperationException("Collection modified.");
      }

      /// <summary>
      /// This only clears enumeration state. The collection itself is not disposed.
      /// </summary>
      public void Dispose()
      {
	currentIndex = -1;
	currentObject = null;
      }
    }
		#endregion

		#region C# Functions

    public void Clear() {
      DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_Clear(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
    }

    /// <exception cref="System.ObjectDisposedException">Thrown if the Row instance has been disposed and cannot be used.</exception>
    public void Add(Row x) {
      DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_Add(swigCPtr, Row.getCPtr(x));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
    }

    private uint size() {
      uint ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_size(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
      return ret;
    }

    private uint capacity() {
      uint ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_capacity(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
      return ret;
    }

    private void reserve(uint n) {
      DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_reserve(swigCPtr, n);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
    }

    /// <summary>
    /// Allocates a new native collection that this wrapper owns.
    /// </summary>
    public RowsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_RowsCollection__SWIG_0(), true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
    }

    /// <summary>
    /// A null other is passed as a zero pointer to the native copy constructor.
    /// </summary>
    public RowsCollection(RowsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_RowsCollection__SWIG_1(RowsCollection.getCPtr(other)), true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
    }

    public RowsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_RowsCollection__SWIG_2(capacity), true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
    }

    /// <exception cref="System.ArgumentOutOfRangeException">Thrown if the index value is not between 0 and Count-1.</exception>
    private Row getitemcopy(int index) {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_getitemcopy(swigCPtr, index);
			// A zero pointer gives null. Otherwise the wrapper owns the returned copy and adds its
			// native size as memory pressure.
			Row ret = (cPtr == IntPtr.Zero) ? null : new Row(cPtr, true, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}

      return ret;
    }

    /// <exception cref="System.ArgumentOutOfRangeException">Thrown if the index value is not between 0 and Count-1.</exception>
    private Row getitem(int index) {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_getitem(swigCPtr, index);
			Row ret = (cPtr == IntPtr.Zero) ? null : new Row(cPtr, true, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return ret;
    }

    /// <exception cref="System.ArgumentOutOfRangeException">Thrown if the index value is not between 0 and Count-1.</exception>
    private void setitem(int index, Row val) {
      DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_setitem(swigCPtr, index, Row.getCPtr(val));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
    }

    /// <exception cref="System.ArgumentNullException">Thrown if collection is null.</exception>
    /// <exception cref="System.ArgumentOutOfRangeException">Thrown if type of elements in collection is not same as type of elements in this collection.</exception>
    /// <exception cref="System.ObjectDisposedException">Thrown if collection or any of the elements in the collection has been disposed and cannot be used.</exception>
    public void AddRange(RowsCollection values) {
      DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_AddRange(swigCPtr, RowsCollection.getCPtr(values));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
    }

    /// <exception cref="System.InvalidOperationException">Thrown there are insufficient number of elements after index to copy to the returned range.</exception>
    public RowsCollection GetRange(int index, int count) {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_GetRange(swigCPtr, index, count);
			// The returned range is a separate collection that its wrapper owns. A zero pointer
			// gives null.
			RowsCollection ret = (cPtr == IntPtr.Zero) ? null : new RowsCollection(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return ret;
    }

    /// <exception cref="System.ArgumentOutOfRangeException">Thrown if index greater than size of collection.</exception>
    /// <exception cref="System.ObjectDisposedException">Thrown if object has been disposed and cannot be used.</exception>
    public void Insert(int index, Row x) {
      DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_Insert(swigCPtr, index, Row.getCPtr(x));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
    }

    /// <exception cref="System.ArgumentOutOfRangeException">Thrown if index greater than size of collection.</exception>
    /// <exception cref="System.ObjectDisposedException">Thrown if collection or any of the elements in the collection has been disposed and cannot be used.</exception>
    /// <exception cref="System.ArgumentNullException">Thrown if collection is null.</exception>
    public void InsertRange(int index, RowsCollection values) {
      DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_InsertRange(swigCPtr, index, RowsCollection.getCPtr(values));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
    }

    /// <exception cref="System.ArgumentOutOfRangeException">Thrown if the index value is not between 0 and Count-1.</exception>
    public void RemoveAt(int index) {
      DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_RemoveAt(swigCPtr, index);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
    }

    /// <exception cref="System.ArgumentOutOfRangeException">Thrown if the index and count is not within the collection's range.</exception>
    public void RemoveRange(int index, int count) {
      DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_RemoveRange(swigCPtr, index, count);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
    }

    /// <exception cref="System.ArgumentOutOfRangeException">Thrown if the count is not within the range of 0 and System.Int32.MaxValue-1.</exception>
    /// <exception cref="System.ObjectDisposedException">Thrown if value has been disposed and cannot be used.</exception>
    public static RowsCollection Repeat(Row value, int count) {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_Repeat(Row.getCPtr(value), count);
			// Static, so no existing collection is touched. A null value is passed as a zero
			// pointer.
			RowsCollection ret = (cPtr == IntPtr.Zero) ? null : new RowsCollection(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return ret;
    }

    public void Reverse() {
      DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_Reverse__SWIG_0(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
    }

    /// <exception cref="System.ArgumentOutOfRangeException">Thrown if the index and count is not within the collection's range.</exception>
    public void Reverse(int index, int count) {
      DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_Reverse__SWIG_1(swigCPtr, index, count);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
    }

    /// <exception cref="System.ArgumentOutOfRangeException">Thrown if the index and count is not within the collection's range.</exception>
    /// <exception cref="System.ObjectDisposedException">Thrown if collection or any of the elements in the collection has been disposed and cannot be used.</exception>
    /// <exception cref="System.ArgumentNullException">Thrown if collection is null.</exception>
    public void SetRange(int index, RowsCollection values) {
      DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_SetRange(swigCPtr, index, RowsCollection.getCPtr(values));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
    }

    /// <exception cref="System.ObjectDisposedException">Thrown if value has been disposed and cannot be used.</exception>
    public bool Contains(Row value) {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_Contains(swigCPtr, Row.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return ret;
    }

    /// <exception cref="System.ObjectDisposedException">Thrown if value has been disposed and cannot be used.</exception>
    public int IndexOf(Row value) {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_IndexOf(swigCPtr, Row.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return ret;
    }

    /// <exception cref="System.ObjectDisposedException">Thrown if value has been disposed and cannot be used.</exception>
    public int LastIndexOf(Row value) {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_LastIndexOf(swigCPtr, Row.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return ret;
    }

    /// <exception cref="System.ObjectDisposedException">Thrown if value has been disposed and cannot be used.</exception>
    public bool Remove(Row value) {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RowsCollection_Remove(swigCPtr, Row.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return ret;
    }
		#endregion
	}
}
