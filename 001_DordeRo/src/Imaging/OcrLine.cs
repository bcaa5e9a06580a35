namespace DordeRo.Imaging {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;


/// <summary>
/// Contains all OcrWords that define a line of an image that was processed with OCR.
/// </summary>
public class OcrLine:IEquatable<OcrLine>, IEnumerable, IEnumerable<OcrWord>, IDisposable {
  /// <summary>
  /// Wraps a native line. The ownership flag decides whether disposal deletes it, and a positive
  /// native size is reported to the GC as memory pressure.
  /// </summary>
  private HandleRef swigCPtr;

  private bool swigCMemOwnBase;
  private int nativeSize;
  private OcrWordsCollection childrenCollection = null;
  private int hashCode = 0;

  /// <summary>
  /// A zero pointer skips the size query, so nativeSize stays 0 and Dispose removes no pressure.
  /// </summary>
  internal OcrLine(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  internal static HandleRef getCPtr(OcrLine obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer to delete unmanaged memory resources.
  /// </summary>
  ~OcrLine() {
    // Runs only when Dispose was never called, because Dispose suppresses finalization.
    Dispose(false);
  }

  /// <summary>
  /// Disposes of the OcrLine instance.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Disposes of the OcrLine instance.
  /// </summary>
  /// <param name="disposing">
  /// If true, the instance is being disposed by user action.
  /// If false, the instance is being destroyed by the garbage collector.
  /// </param>
  protected virtual void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Imaging_OcrLine(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Create a new instance of the OcrLine class.
  /// </summary>
  /// <param name="words">An <see cref="OcrWordsCollection"/> with the words of the line.</param>
  public OcrLine(OcrWordsCollection words) : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_OcrLine(OcrWordsCollection.getCPtr(words)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  IEnumerator<OcrWord> IEnumerable<OcrWord>.GetEnumerator() {
    return GetOcrWords().GetEnumerator();
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetOcrWords().GetEnumerator();
  }

  /// <summary>
  /// Gets the <see cref="OcrWord"/> with a given index in the <see cref="OcrWordsCollection"/>.
  /// </summary>
  /// <param name="index">The index the desired <see cref="OcrWord"/>.</param>
  /// <returns>The desired <see cref="OcrWord"/>.</returns>
  public OcrWord this[int index] {
    get => GetOcrWords()[index];
  }

  /// <summary>
  /// Gets all <see cref="OcrWord"/>s that define this line.
  /// </summary>
  /// <returns>An <see cref="OcrWordsCollection"/> with all <see cref="OcrWord"/>s of this line.</returns>
  public OcrWordsCollection GetOcrWords() {
    // Created once on first use and cached, so the indexer and both enumerators share one wrapper.
    if (childrenCollection == null) {
      childrenCollection = Native_GetOcrWords();
      // Storing this line as owner keeps it reachable, and so not finalized, for as long as the
      // word collection is referenced.
      childrenCollection.owner = this;
    }
    return childrenCollection;
  }

  private OcrWordsCollection Native_GetOcrWords() {
    // The word collection is created without ownership of its native pointer.
    OcrWordsCollection ret = new OcrWordsCollection(DordeRoNativePINVOKE.DordeRo_Imaging_OcrLine_GetOcrWords(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a <see cref="String"/> that represents the current <see cref="OcrLine"/>.
  /// </summary>
  /// <returns>A <see cref="String"/> containing the text values of all <see cref="OcrWord"/>s - separated by blanks - of this line.</returns>
  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrLine_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Indicates whether the current object is equal to another object of the same type.
  /// </summary>
  /// <param name="other">An object to compare with this object.</param>
  /// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
  public bool Equals(OcrLine other) {
    if (other is null)
      return false;

    // Optimization for a common success case.
    if ((object)this == other)
      return true;
    // Delegates to the native IsEqual, so distinct wrappers can compare equal; reference identity
    // is only a shortcut.
    return this == other;
  }

  /// <summary>
  /// Determines whether the specified object is equal to the current object.
  /// </summary>
  /// <param name="obj">The object to compare with the current object.</param>
  /// <returns><c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.</returns>
  public override bool Equals(object obj) {
    if (obj is null)
      return false;

    // Optimization for a common success case.
    if (this == obj)
      return true;

    // An exact type match is required, so an instance of a derived type is never equal through
    // this overload.
    if (obj.GetType() != GetType())
      return false;

    return Equals((OcrLine)obj);
  }

  /// <summary>
  /// Gets the hash code of this instance.
  /// </summary>
  public override int GetHashCode() {
    // Zero marks "not computed", so a native hash of zero is fetched again on every call; any
    // other value stays fixed from its first read.
    if (hashCode == 0)
      hashCode = GetNativeHashCode();
    return hashCode;
  }

  /// <summary>
  /// Implements the ==
  /// </summary>
  /// <param name="obj1">The object to compare with the current object.</param>
  /// <param name="obj2">The object to compare with the current object.</param>
  public static bool operator ==(OcrLine obj1, OcrLine obj2) {
    // Null equals only null; neither case reaches the native comparison.
    if (obj1 is null) {
      return obj2 is null;
    }
    if (obj2 is null)
      return false;

    return obj1.IsEqual(obj2);
  }

  /// <summary>
  /// Implements the !=
  /// </summary>
  /// <param name="obj1">The object to compare with the current object.</param>
  /// <param name="obj2">The object to compare with the current object.</param>
  public static bool operator !=(OcrLine obj1, OcrLine obj2) {
    return !(obj1 == obj2);
  }

  private bool IsEqual(OcrLine value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrLine_IsEqual(swigCPtr, OcrLine.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrLine_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrLine_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrLine_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the number of <see cref="OcrWord"/>s in this line.
  /// </summary>
  public int Count {
    get {
      // Read from the native line on each call, not from the cached word collection.
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrLine_Count_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

}

}
