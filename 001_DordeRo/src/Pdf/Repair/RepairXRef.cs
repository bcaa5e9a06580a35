using System;
using System.Runtime.InteropServices;

namespace DordeRo.Pdf.Repair {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>Class used to repair PDF Structures (eg. xRef table) broken (deliberately or accidentally) by the user.</para>
/// </summary>
public class RepairXRef : IEquatable<RepairXRef>, IDisposable {
    private HandleRef swigCPtr;
    private bool swigCMemOwnBase;
    private int nativeSize;
    private int hashCode;

    /// <summary>
    /// Same ownership and memory-pressure rules as PdfAResult: cMemoryOwn decides the delete, and
    /// calcMemSize decides the GC pressure.
    /// </summary>
    internal RepairXRef(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);

      if (IntPtr.Zero != cPtr) {
        if (calcMemSize) {
          //* Get approx. memory usage
          if ((nativeSize = this.GetMemorySize()) > 0) {
            GC.AddMemoryPressure(nativeSize);
          }
        }
      }
    }

    /// <summary>
    /// A null wrapper maps to a zero handle for native calls.
    /// </summary>
    internal static HandleRef getCPtr(RepairXRef obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~RepairXRef() {
      Dispose(false);
    }

    /// <summary>
    ///   <para>Destroy the instance, releasing the native memory.</para>
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Locked, and the handle is cleared after the delete, so repeated Dispose or finalization does
    /// nothing more. Pressure is removed exactly once, then zeroed.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            DordeRoNativePINVOKE.delete_DordeRo_Pdf_Repair_RepairXRef(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        if (nativeSize > 0) {
          //* Update memory usage
          GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
        }
      }
    }

    /// <summary>
    ///  <para>Determines if file is a PDF.</para>
    /// </summary>
    public static bool IsPDF(string path) {
      // Static; it works from the path alone and needs no instance.
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Repair_RepairXRef_IsPDF(path);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static RepairResult Rebuild(string originalPath, string repairedPath) {
      // The native status code is cast straight to RepairResult, so both sides must use the same
      // numbering.
      RepairResult ret = (RepairResult)DordeRoNativePINVOKE.DordeRo_Pdf_Repair_RepairXRef_Rebuild__SWIG_0(originalPath, repairedPath);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static RepairResult Rebuild(string originalPath, string repairedPath, bool overwrite) {
      // Calls a separate native entry point from the two-argument overload, which never passes an
      // overwrite value.
      RepairResult ret = (RepairResult)DordeRoNativePINVOKE.DordeRo_Pdf_Repair_RepairXRef_Rebuild__SWIG_1(originalPath, repairedPath, overwrite);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    //* Equality operators
    public bool Equals(RepairXRef other) {
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Uses operator ==, so equality is decided by native comparison, not by reference.
      return this == other;
    }

    public override bool Equals(object obj) {
      if (obj == null) return false;
      if (ReferenceEquals(this, obj)) return true;
      if (obj.GetType() != this.GetType()) return false;
      return Equals((RepairXRef)obj);
    }

    public override int GetHashCode() {
      //* Due to immutability, hashcode is always the same.
      if (this.hashCode == 0){
        this.hashCode = GetNativeHashCode();
      }
      return this.hashCode;
    }

    public static bool operator == (RepairXRef obj1, RepairXRef obj2) {
      // The casts to object avoid recursing into this operator.
      if (((object)obj1) == null)
        return ((object)obj2) == null;
      if (((object)obj2) == null)
        return false;
      return obj1.IsEqual(obj2);
    }

    public static bool operator != (RepairXRef obj1, RepairXRef obj2) {
      return !(obj1 == obj2);
    }

    private bool IsEqual(RepairXRef value) {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Repair_RepairXRef_IsEqual(swigCPtr, RepairXRef.getCPtr(value));
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    internal int GetNativeHashCode() {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Repair_RepairXRef_GetNativeHashCode(swigCPtr);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    internal int GetMemorySize() {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Repair_RepairXRef_GetMemorySize(swigCPtr);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    internal void OnMemorySizeChanged() {
      DordeRoNativePINVOKE.DordeRo_Pdf_Repair_RepairXRef_OnMemorySizeChanged(swigCPtr);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    private byte[] bits;

    /// <summary>
    /// The bytes of the file held by the native object, which PdfObjectBits parses. They are
    /// copied once, on first use.
    /// </summary>
    internal byte[] GetBytes() {
      if (bits == null) {
        using (BytesArray ret = new BytesArray(DordeRoNativePINVOKE.DordeRo_Pdf_Repair_RepairXRef_GetBytes(swigCPtr), true)) {
          if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
          bits = ret;
        }
      }
      return bits;
    }

    internal char GetChar(int offset) {
      return (char)GetBytes()[offset];
    }

    internal bool IsWhiteSpace(int offset) {
      return Character.IsWhiteSpace(GetBytes()[offset]);
    }

    /// <summary>
    /// True when the bytes at offset spell keyWord; a keyword that would run past either end of
    /// the file does not match.
    /// </summary>
    internal bool IsKeyWord(int offset, string keyWord) {
      byte[] b = GetBytes();
      if (offset < 0 || offset + keyWord.Length > b.Length) return false;
      for (int i = 0; i < keyWord.Length; i++) {
        if (b[offset + i] != keyWord[i]) return false;
      }
      return true;
    }

    /// <summary>
    /// One byte per character, as PDF tokens are written; callers keep characters within 0..255.
    /// </summary>
    internal static byte[] ToBytes(string text) {
      byte[] ret = new byte[text.Length];
      for (int i = 0; i < text.Length; i++) ret[i] = (byte)text[i];
      return ret;
    }

    /// <summary>
    ///  <para>If this is set to 0, function will try to determine PDF version from document structure.</para>
    /// </summary>
    public int Version {
      set {
        DordeRoNativePINVOKE.DordeRo_Pdf_Repair_RepairXRef_Version_set(swigCPtr, value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Repair_RepairXRef_Version_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
}
}
