/*
 * Base wrapper for a native style set that owns, or borrows, one native pointer. Equality and
 * hashing are both delegated to native code, so two distinct wrappers compare equal when the
 * native side says they match. The hash is fetched once and cached. GetObjectType reports which
 * StyleSetType the native object is.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Model.Plumbing
{
	public class StyleSet : IEquatable<StyleSet>, IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal StyleSet(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(StyleSet obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~StyleSet() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when this wrapper owns it, then zeroes the handle so later
  /// calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_StyleSet(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  internal StyleSetType GetObjectType() {
    StyleSetType ret = (StyleSetType)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_StyleSet_GetObjectType(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null and same-reference cases are settled in managed code. Anything else goes through == to
  /// the native IsEqual call.
  /// </summary>
  public bool Equals(StyleSet other) {
    if (ReferenceEquals(null, other)) return false;
    if (ReferenceEquals(this, other)) return true;
    return this == other;
  }

  public override bool Equals(object obj) {
    if (ReferenceEquals(null, obj)) return false;
    if (ReferenceEquals(this, obj)) return true;
    // An exact runtime type match is required here. So a StyleSet and a ListStyleSet are never
    // equal through this overload, even though == would ask native.
    if (obj.GetType() != GetType()) return false;
    return Equals((StyleSet)obj);
  }

  /// <summary>
  /// Zero marks "not yet computed". If the native hash is itself 0, every call goes back to native,
  /// because the cache never holds a value.
  /// </summary>
  private int hashCode = 0;

  public override int GetHashCode() {
    if (hashCode==0)
      hashCode = GetNativeHashCode();
    return hashCode;
  }

  /// <summary>
  /// Two nulls are equal and one null is not; only two non-null operands reach native code.
  /// </summary>
  public static bool operator ==(StyleSet obj1, StyleSet obj2) {
    if (ReferenceEquals(obj1, null))
      return ReferenceEquals(obj2, null);
    if (ReferenceEquals(obj2, null)) return false;
    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(StyleSet obj1, StyleSet obj2) {
    return !(obj1 == obj2);
  }

  private bool IsEqual(StyleSet value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_StyleSet_IsEqual(swigCPtr, StyleSet.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_StyleSet_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
