/*
 * Exposes read-only facts about a PDF document held in native memory, such as text metadata,
 * dates, flags, first-page size and security settings, each read by a native call when the
 * property is accessed. Every native call is followed by the SWIGPendingException check that
 * rethrows errors recorded on the native side. The wrapper reports the native object's size to the
 * garbage collector as memory pressure when it is created and removes it when disposed. Equality
 * and hash codes are delegated to native code, with the hash cached after its first nonzero
 * result.
 */
namespace DordeRo.Model.Pdf.Pages.Plumbing {
using System;
using System.Runtime.InteropServices;

public class ReadOnlyInfo : System.IEquatable<ReadOnlyInfo>, System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object on dispose.
  /// </summary>
  private bool swigCMemOwnBase;
  /// <summary>
  /// Bytes reported to the GC with AddMemoryPressure; Dispose removes exactly this amount and
  /// resets it to zero so it is removed only once.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// Cached native hash; zero means not yet computed.
  /// </summary>
  private int hashCode;

  /// <summary>
  /// Memory pressure is added only for a nonzero pointer, when calcMemSize is true and the native
  /// size is positive; otherwise nativeSize stays 0 and Dispose removes nothing.
  /// </summary>
  internal ReadOnlyInfo(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if ( IntPtr.Zero != cPtr ) {
      if (calcMemSize) {
        if ( (nativeSize = GetMemorySize()) > 0 ) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(ReadOnlyInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ReadOnlyInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked so that Dispose and the finalizer do not race. The native delete and the pressure
  /// removal are guarded separately, so a wrapper that does not own its native object still gives
  /// back any pressure it added.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure((long) nativeSize);
        nativeSize = 0;
      }
    }
  }

  public ReadOnlyInfo() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string Version {
    get {
      return this.GetVersion();
    }
  }

  private System.String GetVersion() {
    System.String ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_GetVersion(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public System.DateTime CreationDate {
    get {
      return this.GetCreationDate();
    }
  }

  /// <summary>
  /// Takes ownership of the native date object, copies year through second into a System.DateTime,
  /// then disposes it. The Kind is Local when the native value says local time and Unspecified
  /// otherwise, never Utc; a field out of range makes the DateTime constructor throw
  /// ArgumentOutOfRangeException.
  /// </summary>
  private System.DateTime GetCreationDate() {
    DordeRo.Interop.DateTime ret = new DordeRo.Interop.DateTime(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_GetCreationDate(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    var retVal = new System.DateTime(ret.getYear(), ret.getMonth(), ret.getDay(), ret.getHour(), ret.getMinute(), ret.getSecond(), ret.isLocalTime() ? DateTimeKind.Local : DateTimeKind.Unspecified);
    ret.Dispose();
    return retVal;
  }

  public System.DateTime ModificationDate {
    get {
      return this.GetModificationDate();
    }
  }

  /// <summary>
  /// Same conversion as GetCreationDate, applied to the modification date.
  /// </summary>
  private System.DateTime GetModificationDate() {
    DordeRo.Interop.DateTime ret = new DordeRo.Interop.DateTime(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_GetModificationDate(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    var retVal = new System.DateTime(ret.getYear(), ret.getMonth(), ret.getDay(), ret.getHour(), ret.getMinute(), ret.getSecond(), ret.isLocalTime() ? DateTimeKind.Local : DateTimeKind.Unspecified);
    ret.Dispose();
    return retVal;
  }

  public string Creator {
    get {
      return this.GetCreator();
    }
  }

  private System.String GetCreator() {
    System.String ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_GetCreator(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string Producer {
    get {
      return this.GetProducer();
    }
  }

  private System.String GetProducer() {
    System.String ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_GetProducer(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string OpenPassword {
    get {
      return this.GetOpenPassword();
    }
  }

  private System.String GetOpenPassword() {
    System.String ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_GetOpenPassword(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Null is never equal; otherwise the overloaded == is used, which asks native code through
  /// IsEqual.
  /// </summary>
  public bool Equals(ReadOnlyInfo other) {
    if (other == null) return false;
    if (ReferenceEquals(this, other)) return true;
    return this == other;
  }

  /// <summary>
  /// Requires the exact same runtime type, so an instance of a derived class is never equal to a
  /// base ReadOnlyInfo here.
  /// </summary>
  public override bool Equals(object obj) {
    if (obj == null) return false;
    if (ReferenceEquals(this, obj)) return true;
    if (obj.GetType() != GetType()) return false;
    return Equals((ReadOnlyInfo)obj);
  }

  /// <summary>
  /// A native hash of 0 cannot be told apart from not computed, so in that case native code is
  /// called again on every use.
  /// </summary>
  public override int GetHashCode() {
    if (hashCode == 0)
      hashCode = this.GetNativeHashCode();
    return hashCode;
  }

  /// <summary>
  /// Both operands are cast to object so these null checks use reference comparison and do not call
  /// this operator again. Two nulls are equal, one null is not, and two non-null values go to
  /// native IsEqual.
  /// </summary>
  public static bool operator ==(ReadOnlyInfo obj1, ReadOnlyInfo obj2) {
     if((obj1 as object) == null)
             return (obj2 as object) == null;
     if((obj2 as object) == null)
            return false;

    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(ReadOnlyInfo obj1, ReadOnlyInfo obj2) {
    return !(obj1 == obj2);
  }

  /// <summary>
  /// Passes the other object's handle; getCPtr turns null into a zero handle.
  /// </summary>
  private bool IsEqual(ReadOnlyInfo value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_IsEqual(swigCPtr, ReadOnlyInfo.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Called from the constructor to size the memory pressure reported to the GC.
  /// </summary>
  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsTagged {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_IsTagged_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool WasRepaired {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_WasRepaired_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool IsLinearized {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_IsLinearized_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int SizeInBytes {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_SizeInBytes_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double FirstPageWidth {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_FirstPageWidth_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double FirstPageHeight {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_FirstPageHeight_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// AccessPermissions, EncryptionAlgorithm and AuthenticationMode are native integers cast
  /// straight to the enums, so a value with no named member passes through unchanged.
  /// </summary>
  public DordeRo.Pdf.AccessPermissions AccessPermissions {
    get {
      DordeRo.Pdf.AccessPermissions ret = (DordeRo.Pdf.AccessPermissions)DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_AccessPermissions_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public DordeRo.Pdf.EncryptionAlgorithm EncryptionAlgorithm {
    get {
      DordeRo.Pdf.EncryptionAlgorithm ret = (DordeRo.Pdf.EncryptionAlgorithm)DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_EncryptionAlgorithm_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public DordeRo.Pdf.AuthenticationModeType AuthenticationMode {
    get {
      DordeRo.Pdf.AuthenticationModeType ret = (DordeRo.Pdf.AuthenticationModeType)DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_ReadOnlyInfo_AuthenticationMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
