/*
 * Presents a native vector of transactions as an IList<Transaction>, doing every read, write,
 * search and resize through a DordeRoNativePINVOKE call followed by a check for a pending native
 * exception. Conversions to and from arrays and List<Transaction> copy one element at a time,
 * through Add in one direction and CopyTo in the other. The indexer reads through getitem, while
 * CopyTo reads through getitemcopy, and both wrap the result as a new owning Transaction. A nested
 * enumerator records Count when it is created and stops as soon as the size differs.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace DordeRo.Model.Pdf.Pages {
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	
	
	public class TransactionCollection : global::System.IDisposable, global::System.Collections.IEnumerable, global::System.Collections.Generic.IList<Transaction> {
		private HandleRef swigCPtr;
		/// <summary>
		/// True while Dispose must delete the native vector; it is cleared before the delete so the
		/// delete happens once.
		/// </summary>
		protected bool swigCMemOwn;
		internal object owner = null;
		
		internal TransactionCollection(global::System.IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		internal static HandleRef getCPtr(TransactionCollection obj) {
			return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
		}
		
		~TransactionCollection() {
			Dispose(false);
		}
		
		public void Dispose() {
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != global::System.IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_TransactionCollection(swigCPtr);
					}
					swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
				}
			}
		}
		
		/// <summary>
		/// Rejects null first, then adds each item with Add; the typed foreach casts every element,
		/// so a non-Transaction item throws InvalidCastException.
		/// </summary>
		public TransactionCollection(ICollection c) : this()
		{
			if (c == null)
				throw new ArgumentNullException("c");
			foreach (Transaction element in c) {
				this.Add(element);
			}
		}
		
		/// <summary>
		/// Starts from an empty owning collection and adds the elements in array order; a null
		/// array throws inside the foreach.
		/// </summary>
		public static implicit operator TransactionCollection(Transaction[] inVal)
		{
			TransactionCollection col = new TransactionCollection();
			foreach (Transaction val in inVal) {
				col.Add(val);
			}
			return col;
		}
		
		/// <summary>
		/// Sizes the array from Count and fills it through CopyTo, so each slot holds a wrapper
		/// from getitemcopy.
		/// </summary>
		public static implicit operator Transaction[] (TransactionCollection inVal)
		{
			Transaction[] arr = new Transaction[inVal.Count];
			inVal.CopyTo(arr);
			return arr;
		} // Transaction[]
		
		/// <summary>
		/// Adds the list's elements in order to a new owning collection, the same way as the array
		/// conversion.
		/// </summary>
		public static implicit operator TransactionCollection(List<Transaction> inVal)
		{
			TransactionCollection col = new TransactionCollection();
			foreach (Transaction val in inVal) {
				col.Add(val);
			}
			return col;
		}
		
		/// <summary>
		/// List&lt;T&gt; sees an ICollection&lt;Transaction&gt;, so it fills itself with Count and
		/// CopyTo(array, 0) and gets wrappers from getitemcopy.
		/// </summary>
		public static implicit operator List<Transaction>(TransactionCollection inVal)
		{
			return new List<Transaction>(inVal);
		}

				
		#region IList implementation. 
		/// <summary>
		/// Both flags are false because the native vector grows and shrinks through Add, Insert and
		/// the Remove methods.
		/// </summary>
		public bool IsFixedSize  {
			get {
				return false;
			}
		}
		
		public bool IsReadOnly   {
			get {
				return false;
			}
		} // IsReadOnly
		
		/// <summary>
		/// No managed range check happens here; the index goes straight to the native getitem or
		/// setitem.
		/// </summary>
		public Transaction this[int index]  {
			get {
				return getitem(index);
			}
			set {
				setitem(index, value);
			}
		} // this

		/// <summary>
		/// Setting a value below Count throws, and any other value is passed to reserve. The
		/// comparison is done in long, so a negative value always throws; for example, with 5
		/// items, Capacity = 3 throws and Capacity = 10 reserves room for 10.
		/// </summary>
		public int Capacity  {
			get {
				return (int)capacity();
			}
			set {
				if (value < (long)this.size()) {
					throw new System.ArgumentOutOfRangeException("Capacity");
				}
				this.reserve((uint)value);
			}
		}
		
		/// <summary>
		/// The native uint size is cast to int on every read, which is one native call each time.
		/// </summary>
		public int Count  {
			get {
				return (int)size();
			}
		} // Count

		public bool IsSynchronized  {
			get {
				return false;
			}
		} // IsSynchronized
		
		/// <summary>
		/// Copies every element, starting at collection index 0 and array index 0.
		/// </summary>
		public void CopyTo(Transaction[] array)
		{
			CopyTo(0, array, 0, this.Count);
		} // CopyTo
		
		/// <summary>
		/// This overload satisfies ICollection&lt;Transaction&gt;.CopyTo, and it is the one
		/// List&lt;T&gt; calls.
		/// </summary>
		public void CopyTo(Transaction[] array, int arrayIndex)
		{
			CopyTo(0, array, arrayIndex, this.Count);
		} // CopyTo
		
		
		/// <summary>
		/// Checks every argument before copying anything, so a failed check leaves array untouched.
		/// For example, with Count 4, index 2 and count 3, 2 + 3 = 5 &gt; 4 throws, while index 1
		/// and count 3 fills array[arrayIndex] through array[arrayIndex + 2] with items 1 to 3.
		/// </summary>
		public void CopyTo(int index, Transaction[] array, int arrayIndex, int count)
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
			// Each slot gets a new wrapper from getitemcopy, not the one the indexer would return.
			for (int i=0; i<count; i++)
				array.SetValue(getitemcopy(index+i), arrayIndex+i);
		} // CopyTo
		
		
		
		global::System.Collections.Generic.IEnumerator<Transaction> global::System.Collections.Generic.IEnumerable<Transaction>.GetEnumerator() {
			return new TransactionCollectionEnumerator(this);
		}
		
		IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
			return new TransactionCollectionEnumerator(this);
		}
		
		
		/// <summary>
		/// foreach binds to this public method by pattern and uses the concrete enumerator type
		/// directly.
		/// </summary>
		public TransactionCollectionEnumerator GetEnumerator() {
			return new TransactionCollectionEnumerator(this);
		}
		
		// Type-safe enumerator
		
		public sealed class TransactionCollectionEnumerator : global::System.Collections.IEnumerator, global::System.Collections.Generic.IEnumerator<Transaction> {
			private TransactionCollection collectionRef;
			/// <summary>
			/// Starts at -1 and points at the last element returned; a failed MoveNext does not
			/// advance it.
			/// </summary>
			private int currentIndex;
			/// <summary>
			/// Null before the first MoveNext and after any failed one; Current relies on this.
			/// </summary>
			private object currentObject;
			/// <summary>
			/// Count when the enumerator was created; any later difference counts as a
			/// modification.
			/// </summary>
			private int currentSize;
			
			public TransactionCollectionEnumerator(TransactionCollection collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			} // TransactionCollectionEnumerator
			
			// Type-safe iterator Current 
			public Transaction Current {
				get {
					if (currentIndex == -1)
						throw new System.InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new System.InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new System.InvalidOperationException("Collection modified.");
					return (Transaction)currentObject;
				} // get
			} // Current
			
			// Type-unsafe IEnumerator.Current
			object global::System.Collections.IEnumerator.Current {
				get {
					return Current;
				} // get
			} // IEnumerator.Current
			
			/// <summary>
			/// Fails at the end, or when Count differs from the snapshot. For example, with a
			/// snapshot of 3 and the index at 1, an Add that makes Count 4 makes MoveNext return
			/// false.
			/// </summary>
			public bool MoveNext() {
				int size = collectionRef.Count;
				bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
				if (moveOkay) {
					currentIndex++;
					// Reads through the indexer, so each step makes one native getitem call and
					// builds a new wrapper.
					currentObject = collectionRef[currentIndex];
					return moveOkay;
				}
				else {
					currentObject = null;
					return moveOkay;
				} // if
			} // MoveNext
			
			/// <summary>
			/// Rewinds before checking the size, so the enumerator is back at -1 even if this
			/// throws; the snapshot is never refreshed, so after a modification MoveNext keeps
			/// returning false.
			/// </summary>
			public void Reset() {
				currentIndex = -1;
				currentObject = null;
				if (collectionRef.Count != currentSize) {
					throw new System.InvalidOperationException("Collection modified.");
				} // if
			} // Reset
			
			/// <summary>
			/// Clears only the position; the collection is neither disposed nor changed.
			/// </summary>
			public void Dispose() {
				currentIndex = -1;
				currentObject = null;
			}
		} // TransactionCollectionEnumerator
		

		
		private uint size() {
			uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_size(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
		
		private uint capacity() {
			uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_capacity(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
		
		private void reserve(uint n) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_reserve(swigCPtr, n);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
		
		/// <summary>
		/// Creates an empty native vector owned by this wrapper; the ICollection constructor and
		/// the conversions from arrays and lists all start here.
		/// </summary>
		public TransactionCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_TransactionCollection__SWIG_0(), true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
		
		/// <summary>
		/// Builds a new owning native vector from other's contents; a null other is passed as a
		/// zero handle through getCPtr.
		/// </summary>
		public TransactionCollection(TransactionCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_TransactionCollection__SWIG_1(TransactionCollection.getCPtr(other)), true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
		
		/// <summary>
		/// capacity goes to the native constructor as is, with no managed range check.
		/// </summary>
		public TransactionCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_TransactionCollection__SWIG_2(capacity), true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
		

		/// <summary>
		/// A zero pointer yields null; any other pointer is wrapped with ownership set, so
		/// disposing the result calls the native delete, and the Transaction constructor's default
		/// also registers memory pressure.
		/// </summary>
		private Transaction getitemcopy(int index) {
			global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_getitemcopy(swigCPtr, index);
			Transaction ret = (cPtr == global::System.IntPtr.Zero) ? null : new Transaction(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
		
		/// <summary>
		/// Wrapped the same way as in getitemcopy: owning, with memory pressure, and null for a
		/// zero pointer.
		/// </summary>
		private Transaction getitem(int index) {
			global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_getitem(swigCPtr, index);
			Transaction ret = (cPtr == global::System.IntPtr.Zero) ? null : new Transaction(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
		
		private void setitem(int index, Transaction val) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_setitem(swigCPtr, index, Transaction.getCPtr(val));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
		
		/// <summary>
		/// values is passed by handle, so a null collection reaches native code as a zero pointer.
		/// </summary>
		public void AddRange(TransactionCollection values) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_AddRange(swigCPtr, TransactionCollection.getCPtr(values));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Returns a new owning collection, or null if the native call yields a zero pointer.
		/// </summary>
		public TransactionCollection GetRange(int index, int count) {
			global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_GetRange(swigCPtr, index, count);
			TransactionCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new TransactionCollection(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
		
		/// <summary>
		/// This method and the other index-based edits below leave index checks to native code; any
		/// error it records is rethrown by the pending-exception check.
		/// </summary>
		public void Insert(int index, Transaction x) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_Insert(swigCPtr, index, Transaction.getCPtr(x));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
		
		public void InsertRange(int index, TransactionCollection values) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_InsertRange(swigCPtr, index, TransactionCollection.getCPtr(values));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public void RemoveAt(int index) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_RemoveAt(swigCPtr, index);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
		
		public void RemoveRange(int index, int count) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_RemoveRange(swigCPtr, index, count);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
		
		/// <summary>
		/// Static factory whose result is owned by the returned wrapper, or null for a zero
		/// pointer.
		/// </summary>
		public static TransactionCollection Repeat(Transaction value, int count) {
			global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_Repeat(Transaction.getCPtr(value), count);
			TransactionCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new TransactionCollection(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public void Reverse() {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_Reverse__SWIG_0(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
		
		public void Reverse(int index, int count) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_Reverse__SWIG_1(swigCPtr, index, count);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
		
		/// <summary>
		/// Overwrites the elements starting at index with the elements of values; bounds are
		/// checked natively.
		/// </summary>
		public void SetRange(int index, TransactionCollection values) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_SetRange(swigCPtr, index, TransactionCollection.getCPtr(values));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
		
		/// <summary>
		/// The match is made in native code on the handle passed in, not through the managed Equals
		/// or ==.
		/// </summary>
		public bool Contains(Transaction value) {
			bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_Contains(swigCPtr, Transaction.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
		
		/// <summary>
		/// The result is returned exactly as the native call gives it.
		/// </summary>
		public int IndexOf(Transaction value) {
			int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_IndexOf(swigCPtr, Transaction.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public int LastIndexOf(Transaction value) {
			int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_LastIndexOf(swigCPtr, Transaction.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
		
		/// <summary>
		/// Returns the native result, which reports whether an element was removed.
		/// </summary>
		public bool Remove(Transaction value) {
			bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_Remove(swigCPtr, Transaction.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
		
		/// <summary>
		/// Add backs the ICollection constructor and the conversions from arrays and lists, so a
		/// change here affects all of them.
		/// </summary>
		public void Add(Transaction x) {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_Add(swigCPtr, Transaction.getCPtr(x));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
		
		/// <summary>
		/// Empties the native vector; enumerators created before this see a Count change and stop.
		/// </summary>
		public void Clear() {
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_TransactionCollection_Clear(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
		#endregion
	}
}
