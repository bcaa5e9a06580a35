/*
 * Presents a native growable list of Annotation objects as an IList<Annotation>. Counting,
 * indexing, insertion, removal, ranges and searches are each forwarded through
 * DordeRoNativePINVOKE, followed by a check that raises any SWIGPendingException. Conversions to
 * and from arrays and List<Annotation> copy element by element through Add or CopyTo, and element
 * reads return Annotation wrappers that do not own their native objects. The nested enumerator
 * walks the list by index and stops early once the element count differs from the count it
 * recorded at creation.
 */
namespace DordeRo.Model.Pdf.Pages.Plumbing {
	using System;
	using System.Runtime.InteropServices;
  using System.Collections;
  using System.Collections.Generic;

  public class AnnotationsCollection : IDisposable, System.Collections.IEnumerable, IList<Annotation> {
		/// <summary>
		/// Handle to the native list; it becomes a zero handle after disposal.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// True when Dispose must delete the native list. The public constructors set it; the
		/// internal constructor takes it from its caller.
		/// </summary>
		protected bool swigCMemOwn;
		internal object owner;

		/// <summary>
		/// Wraps an existing native list. With cMemoryOwn false, this wrapper never deletes the
		/// list, so it outlives the wrapper.
		/// </summary>
		internal AnnotationsCollection(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(AnnotationsCollection obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~AnnotationsCollection() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			// The lock keeps the finalizer and an explicit Dispose from both deleting. The
			// ownership flag is cleared before the delete.
			lock (this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Starts from an empty owned native list through this(), then adds each element in
		/// enumeration order. A non-Annotation element makes the foreach cast throw
		/// InvalidCastException.
		/// </summary>
		public AnnotationsCollection(ICollection c) : this() {
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (Annotation elem in c) {
				this.Add(elem);
			}
		}

		/// <summary>
		/// Copies the array into a new owned list one Add at a time. A null array throws
		/// NullReferenceException at the foreach.
		/// </summary>
		public static implicit operator AnnotationsCollection(Annotation[] inVal) {
			AnnotationsCollection rtn = new AnnotationsCollection();
			foreach (Annotation val in inVal) {
				rtn.Add(val);
			}
			return rtn;
		}

    public static implicit operator Annotation[](AnnotationsCollection inVal)
    {
      // The array is sized from Count first and then filled by CopyTo, which reads each element
      // with getitemcopy.
      Annotation[] arr = new Annotation[inVal.Count];
      inVal.CopyTo(arr);
      return arr;
    }

	  public static implicit operator AnnotationsCollection(List<Annotation> inVal) {
			AnnotationsCollection rtn = new AnnotationsCollection();
			foreach (Annotation val in inVal) {
				rtn.Add(val);
			}
			return rtn;
		}

    public static implicit operator List<Annotation>(AnnotationsCollection inVal)
    {
      // List's constructor receives this collection as an ICollection<Annotation>, so it sizes the
      // list from Count and copies with CopyTo(array, 0).
      return new List<Annotation>(inVal);
    }

    [global::System.Runtime.CompilerServices.IndexerName("Item")]
    public Annotation this[int index] {
      // Reads go through getitem, while CopyTo uses getitemcopy. Both return wrappers that do not
      // own the native element.
      get {
				return getitem(index);
			}
      set {
				setitem(index, value);
			}
		}

	  /// <summary>
	  /// Both IsFixedSize and IsReadOnly are constant false, so the list accepts growth and writes.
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
	
		public int Capacity {
			get {
				return (int)capacity();
			}
			// Setting a capacity below the current element count throws. Because int and uint
			// compare as long, a negative value also throws. Example: with Count 5, Capacity = 3
			// or -1 throws, while Capacity = 10 calls reserve(10).
			set {
				if (value < size())
					throw new System.ArgumentOutOfRangeException("Capacity");
				reserve((uint)value);
			}
		}

		public int Count {
			get {
				// The native unsigned size is cast to int.
				return (int)size();
			}
		}
		
		public bool IsSynchronized {
			get {
				return false;
			}
		}
		
		public void CopyTo(Annotation[] array)
		{
			CopyTo(0, array, 0, this.Count);
		}

    public void CopyTo(Annotation[] array, int arrayIndex)
    {
			CopyTo(0, array, arrayIndex, this.Count);
		}
		
		/// <summary>
		/// Copies count elements, starting at index, into array from arrayIndex on. Every argument
		/// is checked before any element is written, so a call that fails here leaves the array
		/// untouched.
		/// </summary>
		public void CopyTo(int index, Annotation[] array, int arrayIndex, int count)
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
			// Example: with Count 4, index 2 and count 3 asks for elements 2 to 4; 2 + 3 = 5
			// exceeds 4, so this throws ArgumentException.
			if (index+count > this.Count || arrayIndex+count > array.Length)
		  	throw new ArgumentException("Number of elements to copy is too large.");
		    for (int i = 0; i < count; i++)
		    array.SetValue(getitemcopy(index+i), arrayIndex+i);
		}

    IEnumerator<Annotation> global::System.Collections.Generic.IEnumerable<Annotation>.GetEnumerator() {
			return new AnnotationsCollectionEnumerator(this);
		}

    IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
      return new AnnotationsCollectionEnumerator(this);
    }

		/// <summary>
		/// Public overload with the concrete enumerator type, which foreach binds to. The two
		/// explicit interface versions above return the same enumerator.
		/// </summary>
		public AnnotationsCollectionEnumerator GetEnumerator() {
			return new AnnotationsCollectionEnumerator(this);
		}

		public void Clear() {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_Clear(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public void Add(Annotation x) {
			// A null annotation reaches native code as a zero pointer through getCPtr.
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_Add(swigCPtr, Annotation.getCPtr(x));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		private uint size() {
			uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_size(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private uint capacity() {
			uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_capacity(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void reserve(uint n) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_reserve(swigCPtr, n);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// The three public constructors create owned native lists (empty, copied from another
		/// list, or with a given capacity), so Dispose deletes them.
		/// </summary>
		public AnnotationsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection__SWIG_0(), true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// A null argument is passed to native code as a zero pointer.
		/// </summary>
		public AnnotationsCollection(AnnotationsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection__SWIG_1(AnnotationsCollection.getCPtr(other)), true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public AnnotationsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection__SWIG_2(capacity), true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		private Annotation getitemcopy(int index) {
			// makeAnnotation is called with ownership false, so disposing the returned wrapper
			// never deletes the element.
			Annotation ret = DordeRoNativePINVOKE.makeAnnotation(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_getitemcopy(swigCPtr, index), false);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private Annotation getitem(int index) {
			Annotation ret = DordeRoNativePINVOKE.makeAnnotation(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_getitem(swigCPtr, index), false);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void setitem(int index, Annotation val) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_setitem(swigCPtr, index, Annotation.getCPtr(val));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public void AddRange(AnnotationsCollection values) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_AddRange(swigCPtr, AnnotationsCollection.getCPtr(values));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public AnnotationsCollection GetRange(int index, int count) {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_GetRange(swigCPtr, index, count);
			// A zero pointer from native code yields null. Otherwise the returned wrapper owns the
			// new list and frees it on Dispose.
			AnnotationsCollection ret = (cPtr == IntPtr.Zero) ? null : new AnnotationsCollection(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public void Insert(int index, Annotation x) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_Insert(swigCPtr, index, Annotation.getCPtr(x));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public void InsertRange(int index, AnnotationsCollection values) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_InsertRange(swigCPtr, index, AnnotationsCollection.getCPtr(values));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public void RemoveAt(int index) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_RemoveAt(swigCPtr, index);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public void RemoveRange(int index, int count) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_RemoveRange(swigCPtr, index, count);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public static AnnotationsCollection Repeat(Annotation value, int count) {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_Repeat(Annotation.getCPtr(value), count);
			// Same rule as GetRange: null for a zero pointer, otherwise a list owned by the
			// returned wrapper.
			AnnotationsCollection ret = (cPtr == IntPtr.Zero) ? null : new AnnotationsCollection(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public void Reverse() {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_Reverse__SWIG_0(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public void Reverse(int index, int count) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_Reverse__SWIG_1(swigCPtr, index, count);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public void SetRange(int index, AnnotationsCollection values) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_SetRange(swigCPtr, index, AnnotationsCollection.getCPtr(values));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public bool Contains(Annotation value) {
			// Contains, IndexOf, LastIndexOf and Remove pass the argument as a native pointer, so
			// native code decides what matches; Annotation.Equals is not called.
			bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_Contains(swigCPtr, Annotation.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public int IndexOf(Annotation value) {
			int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_IndexOf(swigCPtr, Annotation.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public int LastIndexOf(Annotation value) {
			int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_LastIndexOf(swigCPtr, Annotation.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public bool Remove(Annotation value) {
			bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_AnnotationsCollection_Remove(swigCPtr, Annotation.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
	
	  /// <summary>
	  /// Index-based enumerator over the live list. It records Count at construction and uses it to
	  /// detect a change in size.
	  /// </summary>
	  public sealed class AnnotationsCollectionEnumerator : IEnumerator, IEnumerator<Annotation>
		{
			private AnnotationsCollection collectionRef;
			private int currentIndex;
			private object currentObject;
			/// <summary>
			/// Count at creation; MoveNext compares the live Count against it.
			/// </summary>
			private int currentSize;
	
			public AnnotationsCollectionEnumerator(AnnotationsCollection collection)
			{
				collectionRef = collection;
				// -1 marks the position before the first element; Current throws until MoveNext
				// succeeds.
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}
	
			// Type-safe iterator Current
			public Annotation Current {
				get {
				if (currentIndex == -1)
					throw new InvalidOperationException("Enumeration not started.");
				if (currentIndex > currentSize - 1)
					throw new InvalidOperationException("Enumeration finished.");
				// currentObject is cleared whenever MoveNext fails, so reading Current after a
				// failed move throws here.
				if (currentObject == null)
					throw new InvalidOperationException("Collection modified.");
				return (Annotation)currentObject;
				}
			}

      // Type-unsafe IEnumerator.Current
      object global::System.Collections.IEnumerator.Current {
	     get {
	      return Current;
			}
	    }
	
			public bool MoveNext()
			{
			int size = collectionRef.Count;
			// Advances only while the next index is in range and the size is unchanged. Example:
			// with 3 elements, adding one after the first move makes Count 4, so the next MoveNext
			// returns false instead of throwing.
			bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
				if (moveOkay)
				{
					currentIndex++;
			    // Each step reads the element through the indexer, one native call per element.
			    currentObject = collectionRef[currentIndex];
			    return true;
				}
				else
				{
					currentObject = null;
					return false;
				}
			}
	
			public void Reset()
			{
				// The position is cleared before the size check, so even when this throws, the
				// enumerator is back before the first element.
				currentIndex = -1;
				currentObject = null;
				if (collectionRef.Count != currentSize)
				{
					throw new System.InvalidOperationException("Collection modified.");
				}
			}
	
		  public void Dispose() {
	      // Only resets the position; the collection itself is left intact.
	      currentIndex = -1;
	      currentObject = null;
		  }
    }
  }

}
