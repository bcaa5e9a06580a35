namespace DordeRo.Converters.Plumbing {
using System;
using System.Runtime.InteropServices;

public class ImageWatermark : IEquatable<ImageWatermark>, IDisposable
{
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  private int nativeSize;
  private int hashCode;

  /// <summary>
  /// The native size is registered as GC memory pressure so the collector accounts for memory it
  /// cannot see. calcMemSize false skips the size query.
  /// </summary>
  internal ImageWatermark(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr)
    {
      if (calcMemSize)
      {
        // Only a positive size is added, which matches the nativeSize > 0 check that removes it in
        // Dispose.
        if ((nativeSize = GetMemorySize()) > 0)
        {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(ImageWatermark obj) {
    return ((object)obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImageWatermark() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_Plumbing_ImageWatermark(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }

      // Pressure is removed whether or not this wrapper owned the native object, because it was
      // added regardless of ownership.
      if (nativeSize > 0)
      {
        GC.RemoveMemoryPressure(nativeSize);

        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates a new instance of ImageWatermark
  /// </summary>
  public ImageWatermark() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_Plumbing_ImageWatermark(), true)
  {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  ///  The path of the watermark.
  /// </summary>
  public string Path
  {
    get { return GetPath(); }

    set { SetPath(value); }
  }


  private string GetPath()
  {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ImageWatermark_GetPath(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetPath(string value)
  {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ImageWatermark_SetPath(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Equals(ImageWatermark other)
  {
    if ((object)other == null)
      return false;
    if ((object)this == (object)other)
      return true;
    // The overloaded == decides equality natively through IsEqual, not by reference.
    return this == other;
  }

    /// <summary>
    /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
    /// </summary>
    /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
    /// <returns>
    /// true if the specified <see cref="System.Object"/> is equal to this instance; otherwise, false.
    /// </returns>
    public override bool Equals(object obj)
    {
        if (obj == null)
            return false;
        if ((object)this == obj)
            return true;
        if (obj.GetType() != GetType())
            return false;
        return Equals((ImageWatermark)obj);
    }
    
    /// <summary>
    /// Returns a hash code for this instance.
    /// </summary>
    /// <returns>
    /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
    /// </returns>
    public override int GetHashCode()
    {
        // The native hash is cached after the first call. Setting Path later does not refresh it,
        // and a native hash of 0 is recomputed on every call.
        if (hashCode == 0)
        	hashCode = GetNativeHashCode();
        
        return hashCode;
    }

    /// <summary>
    /// Implements the operator ==.
    /// </summary>
    /// <param name="obj1">The obj1.</param>
    /// <param name="obj2">The obj2.</param>
    public static bool operator ==(ImageWatermark obj1, ImageWatermark obj2)
    {
        // Two nulls are equal. A single null is unequal without any native call.
        if ((object)obj1 == null)
            return (object)obj2 == null;
        
        if ((object)obj2 == null)
            return false;
        
        return obj1.IsEqual(obj2);
    }

    /// <summary>
    /// Implements the operator !=.
    /// </summary>
    /// <param name="obj1">The obj1.</param>
    /// <param name="obj2">The obj2.</param>
    public static bool operator !=(ImageWatermark obj1, ImageWatermark obj2)
    {
        return !(obj1 == obj2);
    }
  
  private bool IsEqual(ImageWatermark value)
  {
    bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ImageWatermark_IsEqual(swigCPtr, ImageWatermark.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ImageWatermark_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ImageWatermark_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_ImageWatermark_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
}
}
