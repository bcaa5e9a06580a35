/*
 * Wraps a native list of colors behind IList<System.Drawing.Color>, so managed code can index,
 * search, insert and enumerate while the elements stay in unmanaged memory. Each member forwards
 * to a DordeRoNativePINVOKE entry point with the wrapped pointer, then rethrows any exception the
 * native side left pending. Colors cross the boundary as temporary native Color objects. On the
 * way in they are built from R, G, B and A, and on the way out they are read back through
 * FromArgb; both are disposed right away. Dispose or the finalizer frees the native storage only
 * when this wrapper owns it.
 */
namespace DordeRo.Interop {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class ColorsCollection : IDisposable, IEnumerable
    , IList<System.Drawing.Color>
 {
  /// <summary>
  /// Native pointer, wrapped so the garbage collector keeps this wrapper alive while a native call
  /// is using it. It is reset to a zero handle on dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native list. It is cleared before the delete call so
  /// deletion happens at most once.
  /// </summary>
  protected bool swigCMemOwn;
  internal object owner;

  /// <summary>
  /// Wraps an existing native pointer. cMemoryOwn decides whether Dispose deletes it, so pass false
  /// for a list that is owned elsewhere.
  /// </summary>
  internal ColorsCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorsCollection obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer rather than
    // failing here with a managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~ColorsCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // A second Dispose, or the finalizer after a Dispose, finds the handle already zero and does
    // nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Interop_ColorsCollection(swigCPtr);
        }
        // The handle is cleared even for a non-owning wrapper, so later calls pass a null pointer
        // instead of a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Starts from an empty native list and appends one element at a time. Each element is unboxed to
  /// Color, so a collection holding any other type throws InvalidCastException during the loop.
  /// </summary>
  public ColorsCollection(ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (System.Drawing.Color element in c) {
      this.Add(element);
    }
  }

    /// <summary>
    /// Each array element costs one native Add and one temporary native Color.
    /// </summary>
    public static implicit operator ColorsCollection(System.Drawing.Color[] inVal) {
      var result = new ColorsCollection();
      foreach (System.Drawing.Color entry in inVal) {
        result.Add(entry);
      }
      return result;
    }

    public static  implicit operator System.Drawing.Color[](ColorsCollection inVal) {
      // Allocates exactly Count slots and fills them through CopyTo. CopyTo reads each element
      // with getitemcopy.
      System.Drawing.Color[] result = new System.Drawing.Color[inVal.Count];
      inVal.CopyTo(result);
      return result;
    }

    public static implicit operator ColorsCollection(List<System.Drawing.Color> inVal) {
      var result = new ColorsCollection();
      foreach (System.Drawing.Color entry in inVal) {
        result.Add(entry);
      }
      return result;
    }

    public static  implicit operator List<System.Drawing.Color>(ColorsCollection inVal) {
      // List's constructor receives an ICollection<Color>, so it sizes itself from Count and fills
      // itself through CopyTo.
      List<System.Drawing.Color> result = new List<System.Drawing.Color>(inVal);
      return result;
    }

    /// <summary>
    /// Both IsFixedSize and IsReadOnly are false because the native list can grow, shrink and
    /// accept writes.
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

    public System.Drawing.Color this[int index] {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    public int Capacity {
      get {
        // The native reserved slot count, which can exceed Count. It is cast from uint to int.
        return (int)capacity();
      }
      set {
        // Comparing an int with the uint size widens both to long, so negative values also throw
        // here. For example, with Count 3, setting Capacity = 2 throws, while Capacity = 10
        // reserves ten slots.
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

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    public void CopyTo(System.Drawing.Color[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(System.Drawing.Color[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    public void CopyTo(int index, System.Drawing.Color[] array, int arrayIndex, int count)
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
      // Both ranges are checked before anything is copied, so a failure leaves the array
      // untouched. For example, with Count 5, index 3 and count 3, 3 + 3 = 6 > 5, so the call
      // throws.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      // Fetches each element with its own native call through getitemcopy and stores it with
      // SetValue.
      for (int i = 0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    IEnumerator<System.Drawing.Color> System.Collections.Generic.IEnumerable<System.Drawing.Color>.GetEnumerator() {
      return new ColorsCollectionEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new ColorsCollectionEnumerator(this);
    }

    /// <summary>
    /// foreach over a ColorsCollection binds to this public overload. The two explicit interface
    /// versions return the same enumerator type.
    /// </summary>
    public ColorsCollectionEnumerator GetEnumerator() {
      return new ColorsCollectionEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class ColorsCollectionEnumerator : IEnumerator
        , System.Collections.Generic.IEnumerator<System.Drawing.Color>
     {
      private ColorsCollection collectionRef;
      /// <summary>
      /// -1 before the first MoveNext, and again after Reset or Dispose.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// The boxed current color, or null once MoveNext fails. A boxed Color is never null, so null
      /// marks that no valid element is held.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count captured at creation. Any later change in size makes MoveNext stop and Reset throw.
      /// </summary>
      private int currentSize;

      public ColorsCollectionEnumerator(ColorsCollection collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public System.Drawing.Color Current {
        get {
          // Checks run in order: not started, past the end of the snapshot, then no element held
          // after a failed MoveNext.
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (System.Drawing.Color)currentObject;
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
        // Advances only while the next index is inside the list and the size still matches the
        // snapshot. Example: the snapshot is 3 and an Add brings Count to 4, so the next call
        // returns false even though index 1 < 4.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // Reads through the indexer, which uses the native getitem call, and boxes the result.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        // The position is rewound before the size check, so the enumerator is already reset when
        // the exception is thrown.
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      public void Dispose() {
        // Only clears the enumerator's own state; the collection is untouched.
        currentIndex = -1;
        currentObject = null;
      }
    }


    public ColorsCollection()
      : this(DordeRoNativePINVOKE.new_DordeRo_Interop_ColorsCollection__SWIG_0(), true) {
    // Native failures are recorded as a pending exception instead of being thrown across the
    // boundary. This call, and every wrapper below, checks for one and rethrows it here.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

    public ColorsCollection(ColorsCollection other)
      : this(DordeRoNativePINVOKE.new_DordeRo_Interop_ColorsCollection__SWIG_1(ColorsCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

    public ColorsCollection(int capacity)
      : this(DordeRoNativePINVOKE.new_DordeRo_Interop_ColorsCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private System.Drawing.Color getitemcopy(int index) {
    // Wraps the native result as an owned Color and converts it with FromArgb in alpha, red,
    // green, blue order. The temporary is then disposed, which frees its native memory before the
    // value is returned.
    var tmpRetVal = new Color(DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_getitemcopy(swigCPtr, index), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
     System.Drawing.Color result = System.Drawing.Color.FromArgb(tmpRetVal.getAlpha(), tmpRetVal.getRed(), tmpRetVal.getGreen(), tmpRetVal.getBlue());
    tmpRetVal.Dispose();
    return result;
  }

  private System.Drawing.Color getitem(int index) {
    // Same conversion as getitemcopy but through the native getitem entry point. The indexer uses
    // this one; CopyTo uses the copy variant.
    var tmpRetVal = new Color(DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_getitem(swigCPtr, index), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
     System.Drawing.Color result = System.Drawing.Color.FromArgb(tmpRetVal.getAlpha(), tmpRetVal.getRed(), tmpRetVal.getGreen(), tmpRetVal.getBlue());
    tmpRetVal.Dispose();
    return result;
  }

  /// <summary>
  /// The temporary native Color is built from R, G, B and A and freed in finally, so it is released
  /// even when the pending-exception check throws.
  /// </summary>
  private void setitem(int index, System.Drawing.Color val) {

    {
      //Ensure a valid object is created before setting the overridden class values
  Color tmpRetVal = new Color(val.R, val.G, val.B, val.A);
  try {
    DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_setitem(swigCPtr, index, Color.getCPtr(tmpRetVal));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  } finally {
    tmpRetVal.Dispose();
  }
}
  }

  public void AddRange(ColorsCollection values) {
    // values is passed as a raw pointer, so a null collection reaches native code as a null
    // pointer.
    DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_AddRange(swigCPtr, ColorsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorsCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_GetRange(swigCPtr, index, count);
    // A zero result maps to null. Otherwise the new wrapper owns the returned list, and the caller
    // should dispose it.
    ColorsCollection ret = (cPtr == IntPtr.Zero) ? null : new ColorsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same temporary-Color pattern as setitem, disposed in finally.
  /// </summary>
  public void Insert(int index, System.Drawing.Color x) {

    {
      //Ensure a valid object is created before setting the overridden class values
  Color tmpRetVal = new Color(x.R, x.G, x.B, x.A);
  try {
    DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_Insert(swigCPtr, index, Color.getCPtr(tmpRetVal));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  } finally {
    tmpRetVal.Dispose();
  }
}
  }

  public void InsertRange(int index, ColorsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_InsertRange(swigCPtr, index, ColorsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static ColorsCollection Repeat(System.Drawing.Color value, int count) {

   {
     //Ensure a valid object is created before setting the overridden class values
  Color tmpRetVal = new Color(value.R, value.G, value.B, value.A);
  try {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_Repeat(Color.getCPtr(tmpRetVal), count);
    // A zero pointer becomes null. Otherwise the caller receives an owned list, while the
    // temporary Color is still freed in finally.
    ColorsCollection ret = (cPtr == IntPtr.Zero) ? null : new ColorsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } finally {
    tmpRetVal.Dispose();
  }
}
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, ColorsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_SetRange(swigCPtr, index, ColorsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only R, G, B and A reach the native comparison, so the name carried by a System.Drawing.Color
  /// plays no part in the match.
  /// </summary>
  public bool Contains(System.Drawing.Color value) {
    {
      //Ensure a valid object is created before setting the overridden class values
  Color tmpRetVal = new Color(value.R, value.G, value.B, value.A);
  try {
    bool ret = DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_Contains(swigCPtr, Color.getCPtr(tmpRetVal));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } finally {
    tmpRetVal.Dispose();
  }
}
  }

  /// <summary>
  /// Matching uses the same ARGB-only conversion as Contains. The value for a missing color is
  /// passed through as native code returns it.
  /// </summary>
  public int IndexOf(System.Drawing.Color value) {

    {
      //Ensure a valid object is created before setting the overridden class values
  Color tmpRetVal = new Color(value.R, value.G, value.B, value.A);
  try {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_IndexOf(swigCPtr, Color.getCPtr(tmpRetVal));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } finally {
    tmpRetVal.Dispose();
  }
}
  }

  public int LastIndexOf(System.Drawing.Color value) {

    {
      //Ensure a valid object is created before setting the overridden class values
  Color tmpRetVal = new Color(value.R, value.G, value.B, value.A);
  try {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_LastIndexOf(swigCPtr, Color.getCPtr(tmpRetVal));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } finally {
    tmpRetVal.Dispose();
  }
}
  }

  /// <summary>
  /// Matches on ARGB only, as in Contains, and returns the native result unchanged.
  /// </summary>
  public bool Remove(System.Drawing.Color value) {

    {
      //Ensure a valid object is created before setting the overridden class values
  Color tmpRetVal = new Color(value.R, value.G, value.B, value.A);
  try {
    bool ret = DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_Remove(swigCPtr, Color.getCPtr(tmpRetVal));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } finally {
    tmpRetVal.Dispose();
  }
}
  }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The ICollection constructor and the implicit conversions from arrays and lists all call this,
  /// paying one native round trip and one temporary Color per element.
  /// </summary>
  public void Add(System.Drawing.Color x) {

    {
      //Ensure a valid object is created before setting the overridden class values
  Color tmpRetVal = new Color(x.R, x.G, x.B, x.A);
  try {
    DordeRoNativePINVOKE.DordeRo_Interop_ColorsCollection_Add(swigCPtr, Color.getCPtr(tmpRetVal));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  } finally {
    tmpRetVal.Dispose();
  }
}
  }

}

}
