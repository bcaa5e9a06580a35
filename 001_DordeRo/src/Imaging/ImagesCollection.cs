/*
 * Presents a native list of images as a managed IList<Image>. Each operation passes this wrapper's
 * handle, plus the handle of any Image argument, to a native entry point, then rethrows any
 * exception left pending. Conversions from arrays, List<Image> and other collections copy the
 * items in one by one, and conversions out fetch native copies through CopyTo. Dispose deletes the
 * native list only when this wrapper owns it. The nested enumerator walks the list by index
 * through the indexer and stops as soon as the live Count differs from the count it recorded.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
namespace DordeRo.Imaging
{
	/// <summary>
	/// The collection holds no managed copy of its items; every read and write goes through the
	/// native handle.
	/// </summary>
	public class ImagesCollection : IDisposable, IEnumerable, IList<Image>, ICollection<Image>, IEnumerable<Image>
	{
		private HandleRef swigCPtr;

		/// <summary>
		/// When true, Dispose deletes the native list; a wrapper over a borrowed pointer leaves it
		/// in place.
		/// </summary>
		protected bool swigCMemOwn;

		internal object owner;

		/// <summary>
		/// Wraps an existing pointer without checking it for zero; cMemoryOwn decides whether
		/// Dispose later deletes it.
		/// </summary>
		internal ImagesCollection(global::System.IntPtr cPtr, bool cMemoryOwn)
		{
			this.swigCMemOwn = cMemoryOwn;
			this.swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// A null collection becomes a zero handle, which is what AddRange, InsertRange, SetRange
		/// and the copy constructor pass on when they are given null.
		/// </summary>
		internal static HandleRef getCPtr(ImagesCollection obj)
		{
			if (obj == null)
			{
				return new HandleRef(null, global::System.IntPtr.Zero);
			}
			return obj.swigCPtr;
		}

		~ImagesCollection()
		{
			this.Dispose(false);
		}

		public void Dispose()
		{
			this.Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Serialised by a lock on this object. Ownership is cleared before the native delete and
		/// the handle is zeroed afterwards, so a second call does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			lock (this)
			{
				if (this.swigCPtr.Handle != global::System.IntPtr.Zero)
				{
					if (this.swigCMemOwn)
					{
						this.swigCMemOwn = false;
						DordeRoNativePINVOKE.delete_DordeRo_Imaging_ImagesCollection(this.swigCPtr);
					}
					this.swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Chains to the parameterless constructor to get an empty owned list, then adds the items
		/// one at a time. The foreach casts each element to Image, so a non-Image element throws
		/// InvalidCastException after the earlier items have already been added.
		/// </summary>
		public ImagesCollection(ICollection c)
			: this()
		{
			if (c == null)
			{
				throw new ArgumentNullException("c");
			}
			foreach (Image item in c)
			{
				this.Add(item);
			}
		}

		/// <summary>
		/// Builds a new owned list and adds the array's elements in order; the array itself is not
		/// kept. A null array throws from the foreach.
		/// </summary>
		public static implicit operator ImagesCollection(Image[] inVal)
		{
			ImagesCollection imagesCollection = new ImagesCollection();
			foreach (Image val in inVal)
			{
				imagesCollection.Add(val);
			}
			return imagesCollection;
		}

		/// <summary>
		/// Elements come from CopyTo, which fetches native copies, so the array holds new wrappers
		/// rather than the ones the indexer would return.
		/// </summary>
		public static implicit operator Image[](ImagesCollection inVal)
		{
			Image[] array = new Image[inVal.Count];
			inVal.CopyTo(array);
			return array;
		}

		public static implicit operator ImagesCollection(global::System.Collections.Generic.List<Image> inVal)
		{
			ImagesCollection imagesCollection = new ImagesCollection();
			foreach (Image current in inVal)
			{
				imagesCollection.Add(current);
			}
			return imagesCollection;
		}

		/// <summary>
		/// List&lt;T&gt; copies through this type's ICollection&lt;Image&gt;.CopyTo, so the new
		/// list also receives native copies.
		/// </summary>
		public static implicit operator global::System.Collections.Generic.List<Image>(ImagesCollection inVal)
		{
			return new global::System.Collections.Generic.List<Image>(inVal);
		}

		public bool IsFixedSize
		{
			get
			{
				return false;
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// A read wraps the native getitem result as an owning Image, or returns null for a zero
		/// pointer. A write passes the value's handle, so a null Image reaches native code as a
		/// zero pointer.
		/// </summary>
		public Image this[int index]
		{
			get
			{
				return this.getitem(index);
			}
			set
			{
				this.setitem(index, value);
			}
		}

		/// <summary>
		/// Both size and capacity are unsigned in native code and cast to int here. Setting a
		/// capacity below the current count throws: with Count 5, Capacity = 3 throws, while
		/// Capacity = 8 reserves room for 8.
		/// </summary>
		public int Capacity
		{
			get
			{
				return (int)this.capacity();
			}
			set
			{
				if (value < (long)this.size())
				{
					throw new ArgumentOutOfRangeException("Capacity");
				}
				this.reserve((uint)value);
			}
		}

		public int Count
		{
			get
			{
				return (int)this.size();
			}
		}

		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}

		public void CopyTo(Image[] array)
		{
			this.CopyTo(0, array, 0, this.Count);
		}

		public void CopyTo(Image[] array, int arrayIndex)
		{
			this.CopyTo(0, array, arrayIndex, this.Count);
		}

		/// <summary>
		/// The checks run in this order: null array, negative index, negative arrayIndex, negative
		/// count, multidimensional array, then range. For example, with Count 4, index 2 and count
		/// 3 ask for items 2 to 4; since 2 + 3 = 5 exceeds 4, the call throws before anything is
		/// copied.
		/// </summary>
		public void CopyTo(int index, Image[] array, int arrayIndex, int count)
		{
			if (array == null)
			{
				throw new ArgumentNullException("array");
			}
			if (index < 0)
			{
				throw new ArgumentOutOfRangeException("index", "Value is less than zero");
			}
			if (arrayIndex < 0)
			{
				throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
			}
			if (count < 0)
			{
				throw new ArgumentOutOfRangeException("count", "Value is less than zero");
			}
			if (array.Rank > 1)
			{
				throw new ArgumentException("Multi dimensional array.", "array");
			}
			if (index + count > this.Count || arrayIndex + count > array.Length)
			{
				throw new ArgumentException("Number of elements to copy is too large.");
			}
			for (int i = 0; i < count; i++)
			{
				// Each slot receives a fresh native copy from getitemcopy, not the element the
				// indexer would wrap.
				array.SetValue(this.getitemcopy(index + i), arrayIndex + i);
			}
		}

		global::System.Collections.Generic.IEnumerator<Image> global::System.Collections.Generic.IEnumerable<Image>.GetEnumerator()
		{
			return new ImagesCollectionEnumerator(this);
		}

		global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
		{
			return new ImagesCollectionEnumerator(this);
		}

		/// <summary>
		/// Returns the concrete enumerator type, so foreach over an ImagesCollection binds to it
		/// directly.
		/// </summary>
		public ImagesCollectionEnumerator GetEnumerator()
		{
			return new ImagesCollectionEnumerator(this);
		}

		public void Clear()
		{
			DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_Clear(this.swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		/// <summary>
		/// The image's handle is passed, so a null Image reaches native code as a zero pointer.
		/// </summary>
		public void Add(Image x)
		{
			DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_Add(this.swigCPtr, Image.getCPtr(x));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		private uint size()
		{
			uint result = DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_size(this.swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return result;
		}

		private uint capacity()
		{
			uint result = DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_capacity(this.swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return result;
		}

		private void reserve(uint n)
		{
			DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_reserve(this.swigCPtr, n);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		public ImagesCollection()
			: this(DordeRoNativePINVOKE.new_DordeRo_Imaging_ImagesCollection__SWIG_0(), true)
		{
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		/// <summary>
		/// Passes the other list's handle to native code; a null other becomes a zero pointer.
		/// </summary>
		public ImagesCollection(ImagesCollection other)
			: this(DordeRoNativePINVOKE.new_DordeRo_Imaging_ImagesCollection__SWIG_1(getCPtr(other)), true)
		{
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		public ImagesCollection(int capacity)
			: this(DordeRoNativePINVOKE.new_DordeRo_Imaging_ImagesCollection__SWIG_2(capacity), true)
		{
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		/// <summary>
		/// getitemcopy and getitem both build an owning Image over the returned pointer, or return
		/// null for a zero pointer; they differ only in the native entry point they call.
		/// </summary>
		private Image getitemcopy(int index)
		{
			global::System.IntPtr intPtr = DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_getitemcopy(this.swigCPtr, index);
			Image result = (!(intPtr == global::System.IntPtr.Zero)) ? new Image(intPtr, true, true) : null;
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return result;
		}

		private Image getitem(int index)
		{
			global::System.IntPtr intPtr = DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_getitem(this.swigCPtr, index);
			Image result = (!(intPtr == global::System.IntPtr.Zero)) ? new Image(intPtr, true, true) : null;
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return result;
		}

		private void setitem(int index, Image val)
		{
			DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_setitem(this.swigCPtr, index, Image.getCPtr(val));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		public void AddRange(ImagesCollection values)
		{
			DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_AddRange(this.swigCPtr, getCPtr(values));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		/// <summary>
		/// Returns a new owned list built by native code, or null when native code returns a zero
		/// pointer.
		/// </summary>
		public ImagesCollection GetRange(int index, int count)
		{
			global::System.IntPtr intPtr = DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_GetRange(this.swigCPtr, index, count);
			ImagesCollection result = (!(intPtr == global::System.IntPtr.Zero)) ? new ImagesCollection(intPtr, true) : null;
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return result;
		}

		public void Insert(int index, Image x)
		{
			DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_Insert(this.swigCPtr, index, Image.getCPtr(x));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		public void InsertRange(int index, ImagesCollection values)
		{
			DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_InsertRange(this.swigCPtr, index, getCPtr(values));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		public void RemoveAt(int index)
		{
			DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_RemoveAt(this.swigCPtr, index);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		public void RemoveRange(int index, int count)
		{
			DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_RemoveRange(this.swigCPtr, index, count);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		/// <summary>
		/// A static builder that returns a new owned list, or null when native code returns a zero
		/// pointer.
		/// </summary>
		public static ImagesCollection Repeat(Image value, int count)
		{
			global::System.IntPtr intPtr = DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_Repeat(Image.getCPtr(value), count);
			ImagesCollection result = (!(intPtr == global::System.IntPtr.Zero)) ? new ImagesCollection(intPtr, true) : null;
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return result;
		}

		public void Reverse()
		{
			DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_Reverse__SWIG_0(this.swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		public void Reverse(int index, int count)
		{
			DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_Reverse__SWIG_1(this.swigCPtr, index, count);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		public void SetRange(int index, ImagesCollection values)
		{
			DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_SetRange(this.swigCPtr, index, getCPtr(values));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		/// <summary>
		/// Contains, IndexOf, LastIndexOf and Remove pass only the value's handle, so how items are
		/// matched is decided by native code.
		/// </summary>
		public bool Contains(Image value)
		{
			bool result = DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_Contains(this.swigCPtr, Image.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return result;
		}

		public int IndexOf(Image value)
		{
			int result = DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_IndexOf(this.swigCPtr, Image.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return result;
		}

		public int LastIndexOf(Image value)
		{
			int result = DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_LastIndexOf(this.swigCPtr, Image.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return result;
		}

		public bool Remove(Image value)
		{
			bool result = DordeRoNativePINVOKE.DordeRo_Imaging_ImagesCollection_Remove(this.swigCPtr, Image.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
			{
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			return result;
		}

		/// <summary>
		/// Reads items by index through the indexer, so each step makes one native call. It uses
		/// the count recorded at creation to detect a change in size.
		/// </summary>
		public sealed class ImagesCollectionEnumerator : IEnumerator, global::System.Collections.Generic.IEnumerator<Image>, IDisposable
		{
			private ImagesCollection collectionRef;

			private int currentIndex;

			private object currentObject;

			/// <summary>
			/// Count recorded when the enumerator was created; MoveNext compares it with the live
			/// Count on every call, and it is never refreshed.
			/// </summary>
			private int currentSize;

			public ImagesCollectionEnumerator(ImagesCollection collection)
			{
				this.collectionRef = collection;
				this.currentIndex = -1;
				this.currentObject = null;
				this.currentSize = this.collectionRef.Count;
			}

			/// <summary>
			/// Index -1 means MoveNext has not yet succeeded. When MoveNext returns false it clears
			/// currentObject without moving the index, so Current then throws "Collection
			/// modified."; it throws the same when the indexer returned null for an element.
			/// </summary>
			public Image Current
			{
				get
				{
					if (this.currentIndex == -1)
					{
						throw new InvalidOperationException("Enumeration not started.");
					}
					if (this.currentIndex > this.currentSize - 1)
					{
						throw new InvalidOperationException("Enumeration finished.");
					}
					if (this.currentObject == null)
					{
						throw new InvalidOperationException("Collection modified.");
					}
					return (Image)this.currentObject;
				}
			}

			object global::System.Collections.IEnumerator.Current
			{
				get
				{
					return this.Current;
				}
			}

			/// <summary>
			/// Example with Count 2 and no changes: the first two calls move to index 0 and then 1
			/// and return true. The third call finds 1 + 1 = 2, which is not below 2, so it returns
			/// false. Any change in Count also makes it return false.
			/// </summary>
			public bool MoveNext()
			{
				int count = this.collectionRef.Count;
				bool flag = this.currentIndex + 1 < count && count == this.currentSize;
				if (flag)
				{
					this.currentIndex++;
					this.currentObject = this.collectionRef[this.currentIndex];
					return flag;
				}
				this.currentObject = null;
				return flag;
			}

			/// <summary>
			/// State is cleared before the size check, so even when this throws the enumerator sits
			/// before the first element again.
			/// </summary>
			public void Reset()
			{
				this.currentIndex = -1;
				this.currentObject = null;
				if (this.collectionRef.Count != this.currentSize)
				{
					throw new InvalidOperationException("Collection modified.");
				}
			}

			/// <summary>
			/// Only resets the enumerator's own state; the collection is neither disposed nor
			/// released.
			/// </summary>
			public void Dispose()
			{
				this.currentIndex = -1;
				this.currentObject = null;
			}
		}
	}
}
