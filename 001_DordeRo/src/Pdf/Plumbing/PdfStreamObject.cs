/*
 * Wraps a native stream object, which is also a dictionary, and exposes its data as a raw pointer,
 * as a length, as a string, as a managed byte copy, or rendered to a bitmap. The native size is
 * registered as GC memory pressure at construction. The Data getter and GetDataAsString re-measure
 * that size after their native call and swap the old pressure for the new. Dispose frees the owned
 * pointer, then the base, then the pressure, and every native call is followed by a rethrow of any
 * pending native exception.
 */
namespace DordeRo.Pdf.Plumbing {
using System;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;

public class PdfStreamObject : PdfDictionary {
  /// <summary>
  /// PdfDictionary gets an owning upcast pointer with calcMemSize false, so memory pressure is
  /// counted only by this class.
  /// </summary>
  internal PdfStreamObject(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfStreamObject_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
        if (IntPtr.Zero != cPtr)
            if (calcMemSize)
                if ((nativeSize = GetMemorySize()) > 0)
                    GC.AddMemoryPressure(nativeSize);
  }

  internal static HandleRef getCPtr(PdfStreamObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
    private HandleRef swigCPtr;
    private bool swigCMemOwnDerived;
    private int nativeSize;


  protected override void Dispose(bool disposing) {
        // Clearing ownership before the delete, under the lock, keeps a repeated Dispose from
        // freeing the native stream twice.
        lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwnDerived) {
                    swigCMemOwnDerived = false;
                    DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfStreamObject(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            // nativeSize holds the latest re-measured size, so this removes exactly what is
            // currently registered, then zeroes it to stop a double removal.
            base.Dispose(disposing);
                if (nativeSize > 0) {
                    GC.RemoveMemoryPressure(nativeSize);
                    nativeSize = 0;
                }
        }
  }

  /// <summary>
  /// The result is null, not an empty collection, when DataLength is 0 or negative; for example, a
  /// length of 3 copies 3 bytes into a new array.
  /// </summary>
  public ReadOnlyCollection<Byte> DataAsReadOnlyCollection {
    get {
      ReadOnlyCollection<Byte> ret_collection = null;
      {
        // The length is read before Data; that getter can re-measure memory pressure, but it does
        // not change how many bytes are copied.
        int dataLength = DataLength;
        if (dataLength > 0)
        {
          Byte[] buffer = new Byte[dataLength];
          // Copies from native memory into a managed array, so the collection stays valid after
          // the stream changes or is disposed.
          Marshal.Copy(Data, buffer, 0, dataLength);
          ret_collection = new ReadOnlyCollection<Byte>(buffer);
        }
      }
      return ret_collection;
    }
  }

  public PdfStreamObject(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfStreamObject(PdfDocument.getCPtr(pdfDocument)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetDataAsString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfStreamObject_GetDataAsString(swigCPtr);
        // The old pressure is withdrawn and the re-measured size added; for example, 100
        // registered and 400 measured gives a net change to 400, and a measure of 0 leaves none.
        if (nativeSize > 0) GC.RemoveMemoryPressure(nativeSize);
        if ((nativeSize = GetMemorySize()) > 0) GC.AddMemoryPressure(nativeSize);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The pending-exception check runs before conversion, so a failed native render throws before
  /// ToSystemBitmap is reached.
  /// </summary>
  public System.Drawing.Bitmap ToBitmap(PdfDocument document) {
      DordeRo.Interop.Bitmap interopBitmap = new DordeRo.Interop.Bitmap(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfStreamObject_ToBitmap(swigCPtr, PdfDocument.getCPtr(document)), true, true); 
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      System.Drawing.Bitmap managedBitmap = interopBitmap.ToSystemBitmap();
      // The interop wrapper is disposed right after conversion; the caller receives only the
      // System.Drawing.Bitmap and must dispose it.
      interopBitmap.Dispose();
      return managedBitmap;
  }

  internal static PdfStreamObject DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfStreamObject_DynamicCast(PdfItem.getCPtr(value));
    // A zero result from the native cast means the item is not a stream object, so null is
    // returned.
    PdfStreamObject ret = (cPtr == IntPtr.Zero) ? null : new PdfStreamObject(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a raw native pointer that the wrapper does not own; pair it with DataLength to know
  /// how many bytes it covers.
  /// </summary>
  public IntPtr Data {
    get {
      IntPtr ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfStreamObject_Data_get(swigCPtr);
        if (nativeSize > 0) GC.RemoveMemoryPressure(nativeSize);
        if ((nativeSize = GetMemorySize()) > 0) GC.AddMemoryPressure(nativeSize);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// This reads a different native value from DataLength; DataAsReadOnlyCollection sizes its copy
  /// by DataLength, not by this.
  /// </summary>
  public int Length {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfStreamObject_Length_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int DataLength {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfStreamObject_DataLength_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
