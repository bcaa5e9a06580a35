namespace DordeRo {
namespace Language {
using System;
using System.Runtime.InteropServices;
using DordeRo.Model.Plumbing;

/// <summary>
/// Object to detect and check a language
/// </summary>
public class Language : IEquatable<Language>, IDisposable {
  /// <summary>
  /// Native Language pointer. It is zeroed on disposal, so later calls pass a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Only an owning wrapper deletes the native object. The flag is cleared first so the delete
  /// happens once.
  /// </summary>
  private bool swigCMemOwnBase;
  private int nativeSize;
  /// <summary>
  /// Cached native hash; 0 means not yet computed.
  /// </summary>
  private int hashCode;

  internal Language(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    // Pressure is added only for a non-null pointer when calcMemSize is set. Otherwise nativeSize
    // stays 0 and Dispose removes nothing.
    if (IntPtr.Zero != cPtr)
      if (calcMemSize)
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
  }

  internal static HandleRef getCPtr(Language obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Language() {
    // The finalizer passes false. Only the native object and the memory pressure are released.
    Dispose(false); 
  }

  public void Dispose() {
    Dispose(true);
    // After explicit disposal the finalizer is suppressed, so the release is not attempted a
    // second time.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps the finalizer and an explicit Dispose from releasing twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Language_Language(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  ///<summary>
  ///Creates an instance of the Language class
  ///</summary>
  ///<returns> instance of the Language class</returns>
  public Language() : this(DordeRoNativePINVOKE.new_DordeRo_Language_Language(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  ///<summary>
  ///Detects the most probable language for the text 
  ///</summary>
  ///<param name="text">text in the operator's native language </param>
  ///<param name="useEntireText">specifies whether to use the whole text or not</param>
  ///<returns> the most probable language code (see https://tools.ietf.org/html/bcp47 for codes)</returns>
  public string Detect(string text, bool useEntireText) {
    string ret = DordeRoNativePINVOKE.DordeRo_Language_Language_Detect__SWIG_0(swigCPtr, text, useEntireText);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  ///<summary>
  ///Detects the most probable language for the text 
  ///</summary>
  ///<param name="text">text in the operator's native language</param>
  ///<returns>the most probable language code (see https://tools.ietf.org/html/bcp47 for codes)</returns>
  public string Detect(string text) {
    string ret = DordeRoNativePINVOKE.DordeRo_Language_Language_Detect__SWIG_1(swigCPtr, text);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  // Method has output parameters

  ///<summary>
  ///Detects the most probable languages 
  ///</summary>
  ///<param name="text">text in the operator's native language</param>
  ///<param name="useEntireText">specifies whether to use the whole text or not </param>
  ///<param name="languages">array of possible language codes (see https://tools.ietf.org/html/bcp47 for codes) </param>
  ///<param name="scores">array of scores, correspondent to the languages</param>
  public void DetectLanguages(string text, bool useEntireText, StringsArray languages, FloatsArray scores) {
    // Results are written into the caller's languages and scores arrays, passed by pointer. Each
    // score belongs to the language at the same index.
    DordeRoNativePINVOKE.DordeRo_Language_Language_DetectLanguages(swigCPtr, text, useEntireText, StringsArray.getCPtr(languages), FloatsArray.getCPtr(scores));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  ///<summary>
  ///Checks whether the word is proper or not, using dictionaries
  ///</summary>
  ///<param name="wlanguageCode">language code (see https://tools.ietf.org/html/bcp47 for codes)</param>
  ///<returns>true if the word is the proper one; otherwise - false</returns>
  public bool IsWord(string text, string wlanguageCode) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Language_Language_IsWord(swigCPtr, text, wlanguageCode);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  ///<summary>
  ///Checks whether two parts of a word, divided by a specific character) are a hyphenated word or not
  ///</summary>
  ///<param name="firstPart">the first part of the word </param>
  ///<param name="secondPart">the second part of the word</param>
  ///<param name="wlanguageCode">language code (see https://tools.ietf.org/html/bcp47 for codes)</param>
  ///<returns>true if words are a hyphenated word; otherwise - false</returns>
  public bool IsSoftHyphen(string firstPart, string secondPart, string wlanguageCode) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Language_Language_IsSoftHyphen(swigCPtr, firstPart, secondPart, wlanguageCode);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  ///<summary>
  ///Collects a dictionary with words of the selected text's language
  ///</summary>
  ///<param name="wlanguageCode">language code (see https://tools.ietf.org/html/bcp47 for codes)</param>
  ///<returns>true if the method is successful; otherwise - false</returns>
  public bool HarvestWords(string text, string wlanguageCode) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Language_Language_HarvestWords(swigCPtr, text, wlanguageCode);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  ///<summary>
  ///Tests for value equality of instances of the class.
  ///</summary>
  public bool Equals(Language other) {
    if (ReferenceEquals(other, null)) return false;
    if (ReferenceEquals(this, other)) return true;

    // Delegates to operator ==, which compares the native objects. Two distinct wrappers are equal
    // when their native languages compare equal.
    return this == other;
  }

  ///<summary>
  ///Tests for equality of instances of the class.
  ///</summary>
  public override bool Equals(Object obj) {
    if (obj == null) return false;
    if (ReferenceEquals(this, obj)) return true;
    // Requires an exact type match, so an instance of a subclass never equals a plain Language.
    if (obj.GetType() != GetType()) return false;

    return Equals((Language) obj);
  }

  ///<summary>
  ///Returns a hash code for the object.
  ///</summary>
  public override int GetHashCode() {
    // A native hash of 0 cannot be told apart from "not computed", so it is fetched again on every
    // call.
    if (hashCode == 0) {
       hashCode = GetNativeHashCode();
    }
    return hashCode;
  }

  public static bool operator ==(Language obj1, Language obj2) {
    // Two nulls are equal and one null is not. Only non-null pairs reach the native comparison.
    if (ReferenceEquals(obj1, null)) {
      return ReferenceEquals(obj2, null);
    }
    if (ReferenceEquals(obj2, null)) {
      return false;
    }

    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(Language obj1, Language obj2) {
    return !(obj1 == obj2);
  }


  private bool IsEqual(Language value) {
    // Native value comparison. The argument is never null here because operator == filters nulls
    // out first.
    bool ret = DordeRoNativePINVOKE.DordeRo_Language_Language_IsEqual(swigCPtr, Language.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal  int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Language_Language_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Called from the constructor to size the GC memory pressure. Dispose later removes that same
  /// amount.
  /// </summary>
  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Language_Language_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Language_Language_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}

}
