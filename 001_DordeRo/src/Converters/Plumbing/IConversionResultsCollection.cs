namespace DordeRo.Converters.Plumbing {
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

/// <summary>
///Wrapper class for an Std::Vector of type IConversionResult
/// </summary>
public class IConversionResultsCollection : IDisposable, System.Collections.IEnumerable
, IList<IConversionResult>
	{
  /// <summary>
  /// Handle to the native vector. Dispose replaces it with a zero handle, so calls made afterwards
  /// pass a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native vector. The public constructors, GetRange and Repeat
  /// all create owning wrappers.
  /// </summary>
  protected bool swigCMemOwn;
  internal object owner;

  /// <summary>
  /// Wraps an existing native pointer without copying it. cMemoryOwn decides whether Dispose
  /// deletes that pointer.
  /// </summary>
  internal IConversionResultsCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null collection maps to a zero handle, so null arguments reach native calls as a zero
  /// pointer instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(IConversionResultsCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs when Dispose was never called, and releases an owned native vector.
  /// </summary>
  ~IConversionResultsCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Finalization is no longer needed because the native memory has already been released.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps two racing Dispose calls, or Dispose and the finalizer, from releasing the
    // vector twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the delete and the handle is zeroed afterwards, so a
          // second call finds nothing to release.
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_Plumbing_IConversionResultsCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

//A Default constructor is required for collection classes
public IConversionResultsCollection()
:this(DordeRoNativePINVOKE.new_DordeRo_Converters_Plumbing_IConversionResultsCollection__SWIG_0(), true) {
  // Native failures are held as a pending exception during the call and rethrown here. Every
  // native call in these wrappers is followed by this check.
  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
}

public IConversionResultsCollection(IConversionResultsCollection other)
:this(DordeRoNativePINVOKE.new_DordeRo_Converters_Plumbing_IConversionResultsCollection__SWIG_1(IConversionResultsCollection.getCPtr(other)), true) {
  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
}

public IConversionResultsCollection(int capacity)
:this(DordeRoNativePINVOKE.new_DordeRo_Converters_Plumbing_IConversionResultsCollection__SWIG_2(capacity), true) {
  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
}

	/// <summary>
	/// Initializes a new instance of the <see cref="IConversionResultsCollection"/> class.
	/// </summary>
	/// <param name="c">The System.Collections.ICollection whose elements are copied to the new collection.</param>
	/// <exception cref="T:System.ArgumentNullException"><paramref name="c"/> is <see langword="null"/>.</exception>
	public IConversionResultsCollection( System.Collections.ICollection c ) : this()
	{
		// this() has already allocated an owning native vector by this point. If this throws, that
		// vector is left for the finalizer.
		if ( c == null )
			throw new System.ArgumentNullException( "c" );

		// Each element is cast to IConversionResult. A collection holding other types throws
		// InvalidCastException partway through, after the earlier items were added.
		foreach ( IConversionResult tItem in c )
			Add( tItem );
	}

	//- Any additional code goes below.
	/// <summary>
	/// Converts from a C++-style collection type to the corresponding managed array.
	/// <param name="inVal">A collection whose item type is IConversionResult.</param>
	/// <returns>The corresponding managed array.</returns>
	/// </summary>
	public static implicit operator IConversionResult[]( IConversionResultsCollection inVal )
	{
		// The array length is fixed from Count before copying, and CopyTo fills exactly that many
		// slots.
		IConversionResult[] tRet = new IConversionResult[ inVal.Count ];
		inVal.CopyTo( tRet );
		return tRet;
	}

	/// <summary>
	/// Converts from a managed array of IConversionResult to the corresponding C++-style collection type.
	/// <param name="inVal">A managed array of type IConversionResult.</param>
	/// <returns>The corresponding collection.</returns>
	/// </summary>
	public static implicit operator IConversionResultsCollection( IConversionResult[] inVal )
	{
		// Each conversion allocates a new owning native vector, released on Dispose or
		// finalization.
		IConversionResultsCollection tRet = new IConversionResultsCollection();
		foreach ( IConversionResult tItem in inVal )
			tRet.Add( tItem );
		return tRet;
	}

	/// <summary>
	/// Converts from a C#-style List to the corresponding C++-style IConversionResultsCollection collection type.
	/// <param name="inVal">A list of type IConversionResult.</param>
	/// <returns>The corresponding collection.</returns>
	/// </summary>
	public static implicit operator IConversionResultsCollection( List<IConversionResult> inVal )
	{
		IConversionResultsCollection tRet = new IConversionResultsCollection();
		foreach ( IConversionResult tItem in inVal )
			tRet.Add( tItem );
		return tRet;
	}

	/// <summary>
	/// Converts from a C++-style IConversionResultsCollection collection type to the corresponding C#-style List.
	/// <param name="inVal">A collection whose item type is IConversionResult.</param>
	/// <returns>The corresponding list.</returns>
	/// </summary>
	public static implicit operator List<IConversionResult>( IConversionResultsCollection inVal )
	{
		// List<T> sees an ICollection<T> here, so it fills itself through Count and CopyTo(array,
		// 0) rather than through the enumerator.
		return new List<IConversionResult>(inVal);
	}

	//<summary>Whether or not this list can ever be resized.</summary>
	public bool IsFixedSize
	{ get { return false; } }

	//<summary>Whether this list is read-only.</summary>
	public bool IsReadOnly
	{ get { return false; } }

	/// <summary>
	/// There is no managed bounds check. An out-of-range index is left to the native call and
	/// surfaces through the pending exception.
	/// </summary>
	public IConversionResult this[int index]
	{
	    get { return getitem(index); }
    	set { setitem(index, value); }
	}

	/// <summary>
	/// The number of elements this ArrayList can contain 
	/// before it must resize (in .Net 2.0 this represents
	/// the .Capacity property of System.Collections.Generic.List.
	/// <remarks>See the .Net Documentation for IList.Capacity
	/// in terms of semantics.</remarks>
	/// </summary>
	public int Capacity
	{
		get
		{
			// Native capacity is unsigned. Values above int.MaxValue would wrap negative in this
			// cast.
			return ( int )capacity();
		}

		set
		{
			// Comparing int with uint promotes both to long. A negative value is therefore below
			// size() and throws here as well.
			if ( value < size() )
				throw new System.ArgumentOutOfRangeException("Capacity");
			// value is at least size() here and so never negative, which means the uint cast
			// cannot wrap.
			this.reserve(( uint )value);
		}
	}

	/// <summary>
	/// The number of elements in this collection.
	/// </summary>
	public int Count
	{
		get
		{
			// Same unsigned-to-int narrowing as Capacity.
			return ( int )size();
		}
	}

	//<summary>Whether access to this collection is synchronized.</summary>
	public bool IsSynchronized
	{ get { return false; } }

	/// <summary>
	/// Copies the elements of this ArrayList of Type IConversionResult to a new array of type IConversionResult.
	/// </summary>
	/// <returns>An array of Type IConversionResult containing copies of the elements of the ArrayList.</returns>
	public void CopyTo( IConversionResult[] array )
	{
		this.CopyTo( 0, array, 0, this.Count );
	}

	/// <summary>
	/// Copies the ArrayList or a portion of it to a one-dimensional array of Type IConversionResult.
	/// </summary>
	/// <param name="array">The one-dimensional array of Type IConversionResult that is the destination of the elements copied from ArrayList. The array must have zero-based indexing. </param>
	/// <param name="arrayIndex">The zero-based index in array at which copying begins. </param>
	/// <exception cref="T:System.ArgumentOutOfRangeException">
	///				 <para>arrayIndex is less than zero.</para>
	///				 <para>-or-</para>
	///				 <para>arrayIndex is equal to or greater than the length of array.</para>
	///			 </exception>
	/// <exception cref="T:System.ArgumentException">array is multidimensional.
	///				 <para>-or-</para>
	///				 <para>count is greater than the number of elements from index to the end of the source ArrayList.</para>
	///				 <para>-or-</para>
	///				 <para>The number of elements in the source ArrayList is greater than the number of elements that the destination array can contain.</para>
	///			 </exception>
	/// <exception cref="T:System.ArgumentNullException">array is null.</exception>
	public void CopyTo( IConversionResult[] array, int arrayIndex )
	{
		this.CopyTo( 0, array, arrayIndex, this.Count );
	}

	/// <summary>
	/// Copies the ArrayList or a portion of it to a one-dimensional array of Type IConversionResult.
	/// </summary>
	/// <param name="index">The zero-based index in the source ArrayList at which copying begins. </param>
	/// <param name="array">The one-dimensional array of type IConversionResult that is the destination of the elements copied from ArrayList. The array must have zero-based indexing. </param>
	/// <param name="arrayIndex">The zero-based index in array at which copying begins. </param>
	/// <param name="count">The number of elements to copy. </param>
	///			 <exception cref="T:System.ArgumentOutOfRangeException">
	///				<para>index or count is less than zero.</para>
	///				<para>-or-</para>
	///				<para>arrayIndex is less than zero.</para>
	///				<para>-or-</para>
	///				<para>index is equal to or greater than first element in this instance list.</para>
	///				<para>-or-</para>
	///				<para>arrayIndex is equal to or greater than the length of array.</para> 
	///		 </exception>
	/// <exception cref="T:System.ArgumentException">
	///				<para>array is multidimensional.</para>
	///				<para>-or-</para>
	///				<para>The number of elements in the source ArrayList is greater than the number of elements that the destination array can contain.</para>
	///		 </exception>
	/// <exception cref="T:System.ArgumentNullException">array is null reference (Nothing in Visual Basic).</exception>
	public void CopyTo( int index, IConversionResult[] array, int arrayIndex, int count )
	{
		if ( array == null )
			throw new System.ArgumentNullException("array");
		if ( index < 0 )
			throw new System.ArgumentOutOfRangeException("index", "Value is less than zero");
		if ( arrayIndex < 0 )
			throw new System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
		if ( count < 0 )
			throw new System.ArgumentOutOfRangeException("count", "Value is less than zero");
		if ( array.Rank > 1 )
			throw new System.ArgumentException("Multi dimensional array.", "array");
		// Example: with Count 5, index 3 and count 3, the sum 6 exceeds 5 and throws. Index 5 with
		// count 0 passes and copies nothing.
		if ( index+count > this.Count || arrayIndex+count > array.Length )
			throw new System.ArgumentException("Number of elements to copy is too large.");
		// Elements come from getitemcopy rather than the indexer, and are stored through the
		// untyped Array.SetValue.
		for ( int i = 0; i < count; ++i )
			array.SetValue(getitemcopy(index+i), arrayIndex+i);
	}


	/// <summary>
	/// Returns an enumerator that can iterate through the elements of this ConversionResultsCollection.
	/// </summary>
	/// <returns>An System.Collections.Generic.IEnumerable for this ConversionResultsCollection.</returns>
	System.Collections.Generic.IEnumerator<IConversionResult> System.Collections.Generic.IEnumerable<IConversionResult>.GetEnumerator() 
	{
		return new IConversionResultsCollectionEnumerator(this);
	}

	//<summary>Returns an enumerator that can iterate through the elements of this Collection.</summary>
	//<returns>An System.Collections.IEnumerable for this Collection.</returns>
	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
	{
		return new IConversionResultsCollectionEnumerator(this);
	}
	
	/// <summary>
	/// foreach binds to this concrete-typed overload. The two interface versions return the same
	/// enumerator type.
	/// </summary>
	public IConversionResultsCollectionEnumerator GetEnumerator() 
	{
		return new IConversionResultsCollectionEnumerator(this);
	}

	/// <summary>
	/// Clears the contents of the collection.
	/// </summary>
	public void Clear()
	{
		DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_Clear(swigCPtr);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// Adds the given element to the end of this list. The size increases by 1.
	/// </summary>
	public void Add(IConversionResult x)
{
  DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_Add(swigCPtr, IConversionResult.getCPtr(x));
  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
}

  /// <summary>
  /// Size and capacity come back unsigned from native code. Count and Capacity narrow them to int.
  /// </summary>
  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private IConversionResult getitemcopy(int index) {
    IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult(DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_getitemcopy(swigCPtr,index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private IConversionResult getitem(int index) {
    IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult(DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_getitem(swigCPtr,index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, IConversionResult val) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_setitem(swigCPtr,index,IConversionResult.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds the elements of the given collection to the end of this list. If
  /// required, the capacity of the list is increased to twice the previous
  /// capacity or the new size, whichever is larger.
  /// </summary>
  /// <param name="values">List of elements to add.</param>
  public void AddRange(IConversionResultsCollection values)
{
  DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_AddRange(swigCPtr, IConversionResultsCollection.getCPtr(values));
  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
}

  /// <summary>
  /// Retrieves a range of elements.
  /// </summary>
  /// <exception cref="ArgumentOutOfRangeException">
  ///  Index is less than zero or >= size.
  /// </exception>
  public IConversionResultsCollection GetRange(int index, int count)
  {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_GetRange(swigCPtr, index, count);
    // A zero pointer from native code yields null. A non-null result owns the returned native
    // vector and deletes it on Dispose.
    IConversionResultsCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new IConversionResultsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts an element into this list at a given position.
  /// </summary>
  /// <exception cref="ArgumentOutOfRangeException">
  ///  Index is less than zero or >= size.
  /// </exception>
  public void Insert(int index, IConversionResult x)
{
  DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_Insert(swigCPtr, index, IConversionResult.getCPtr(x));
  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
}

  /// <summary>
  /// Insert the elements of a collection into this list at a given index.
  /// </summary>
  /// <exception cref="ArgumentOutOfRangeException">
  ///  Index is less than zero or >= size.
  /// </exception>
  public void InsertRange(int index, IConversionResultsCollection values)
{
  DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_InsertRange(swigCPtr, index, IConversionResultsCollection.getCPtr(values));
  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
}

  /// <summary>
  /// Removes the element at a given position.
  /// </summary>
  /// <exception cref="ArgumentOutOfRangeException">
  ///  Index is less than zero or &gt;= size.
  /// </exception>
  public void RemoveAt(int index)
{
  DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_RemoveAt(swigCPtr, index);
  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
}

  /// <summary>
  /// Removes a range of elements. 
  /// </summary>
  /// <exception cref="ArgumentOutOfRangeException">
  /// Specified range is exceeds the bounds of the list.
  /// </exception>
  public void RemoveRange(int index, int count)
{
  DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_RemoveRange(swigCPtr, index, count);
  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
}

  /// <summary>
  /// Creates a collection by repeating a given element.
  /// </summary>
  public static IConversionResultsCollection Repeat(IConversionResult value, int count) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_Repeat(IConversionResult.getCPtr(value), count);
    // Same as GetRange: null on a zero pointer, otherwise an owning wrapper.
    IConversionResultsCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new IConversionResultsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reverses the order of the elements in this list.
  /// </summary>
  public void Reverse()
{
  DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_Reverse__SWIG_0(swigCPtr);
  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
}

  /// <summary>
  /// Reverses the order of a given range.
  /// </summary>
  /// <exception cref="ArgumentOutOfRangeException">
  ///  Index is less than zero or >= size.
  /// </exception>
  public void Reverse(int index, int count)
{
  DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_Reverse__SWIG_1(swigCPtr, index, count);
  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
}

  /// <summary>
  /// Sets a range of elements in this collection.
  /// </summary>
  /// <exception cref="ArgumentOutOfRangeException">
  /// Specified range is exceeds the bounds of the list.
  /// </exception>
  public void SetRange(int index, IConversionResultsCollection values)
{
  DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_SetRange(swigCPtr, index, IConversionResultsCollection.getCPtr(values));
  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
}

	
	/// <summary>Determines whether a given element is in the list </summary>
	/// <param name="value">The value to locate in the List.</param>
	/// <returns>true if value is found in the ConversionResultsCollection; otherwise, false.</returns>
	public bool Contains( IConversionResult value )
	{
		// Matching happens in native code on the element handle. The managed Equals overrides take
		// no part in Contains, IndexOf, LastIndexOf or Remove.
		bool tRet = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_Contains(swigCPtr, IConversionResult.getCPtr(value));
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return tRet;
	}
	
	/// <summary>
	/// Determines the index a given element in the list using equals.
	/// </summary>
	/// <param name="value">The object to locate in the ConversionResultsCollection.</param>
	/// <returns>The index of item if found in the list; otherwise, -1.</returns>
	public int IndexOf( IConversionResult value )
  	{
		int tRet = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_IndexOf(swigCPtr, IConversionResult.getCPtr(value));
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return tRet;
  	}
	

	/// <summary>
	/// The index of the last occurence of a given value in the list using equals.
	/// </summary>
	/// <param name="value">The object to locate in the ConversionResultsCollection.</param>
	/// <returns>The index of value if found in the list; otherwise, -1.</returns>
	public int LastIndexOf( IConversionResult value )
	{
		int tRet = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_LastIndexOf(swigCPtr, IConversionResult.getCPtr(value));
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return tRet;
	}
	
	/// <summary>
	/// Removes the given object from the ConversionResultsCollection.
	/// </summary>
	/// <param name="value">The object to remove from the ConversionResultsCollection.</param>
	/// <returns>true if value is found in the ConversionResultsCollection and removed; otherwise, false.</returns>
	public bool Remove( IConversionResult value )
	{
		bool tRet = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResultsCollection_Remove(swigCPtr, IConversionResult.getCPtr(value));
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return tRet;
	}
	//- End of additional code block

#region Enumerator
	/// <summary> Supports a simple iteration over an IConversionResultsCollection.</summary>
	public sealed class IConversionResultsCollectionEnumerator : System.Collections.IEnumerator, IEnumerator<IConversionResult>
	{
		
		private IConversionResultsCollection collectionRef;
		private int currentIndex;
		private object currentObject;
		/// <summary>
		/// Count is captured once at construction. Only a change in size is treated as
		/// modification.
		/// </summary>
		private int currentSize;

		/// <summary>Initializes a new instance of the <see cref="IConversionResultsCollectionEnumerator"/> class.</summary>
		/// <param name="collection">The collection.</param>
		public IConversionResultsCollectionEnumerator(IConversionResultsCollection collection) 
		{
			collectionRef = collection;
			currentIndex = -1;
			currentObject = null;
			currentSize = collectionRef.Count;
		}
		
		/// <summary>The current element.</summary>
		public IConversionResult Current 
		{
			get 
			{
			    // Current was read before the first MoveNext.
			    if (currentIndex == -1)
				    throw new InvalidOperationException("Enumeration not started.");
				if (currentIndex > currentSize - 1) 
				    throw new InvalidOperationException("Enumeration finished.");
				// MoveNext clears currentObject whenever it returns false, so reading Current
				// after the last element also lands here.
				if (currentObject == null)
				    throw new InvalidOperationException("Collection modified.");
				return (IConversionResult)currentObject;
			}
		}
		
		object  System.Collections.IEnumerator.Current 
		{
			get 
			{
				return (Current);
			}
		}
		
		/// <summary>Advances to the next element unless the end of the collection has been reached.</summary>
		/// <returns>
		/// True or False 
		/// </returns>
		public bool MoveNext() 
		{
			
			int size = collectionRef.Count;
			// An element replaced in place keeps the count equal, so that change goes undetected.
			bool moveOkay = currentIndex + 1 < size && size == currentSize ;
			if (moveOkay) 
			{
				currentIndex ++;
				// Current holds whatever wrapper the indexer produced at the moment of the move.
				currentObject = collectionRef[currentIndex];
				return moveOkay;
			} 
			else 
			{
				currentObject = null;
				return moveOkay;
			}
		}
		
		/// <summary>Resets the current enumerator.</summary>
		public void Reset() 
		{
			// The position is rewound before the size check, and currentSize is never refreshed.
			// After a size change the enumerator stays unusable.
			currentIndex = -1;
			currentObject = null;
			if (collectionRef.Count != currentSize) 
			{
				throw new System.InvalidOperationException("Collection modified.");
			}
		}
		
		/// <summary>Performs application- defined tasks associated with freeing, releasing, or resetting unmanaged resources</summary>
		public void Dispose ()
		{
			// Nothing native is released here. Clearing the position makes Current throw
			// afterwards.
			currentIndex = -1;
			currentObject = null;
		}
			
	} //end of enumerator internal class
#endregion
}
} //namespace DordeRo.Converters.Plumbing
