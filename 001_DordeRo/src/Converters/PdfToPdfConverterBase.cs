/*
 * Wraps a native PDF-to-PDF converter in a managed class. Each property and method forwards to a
 * native entry point on DordeRoNativePINVOKE and rethrows any exception the native side left
 * pending. The public constructor creates a native object, reports its memory size to the garbage
 * collector and registers callbacks, so native code can call managed overrides declared in
 * subclasses. Each overridable method uses reflection to choose between a native entry that runs
 * only the base behavior and the normal virtual entry. Dispose deletes an owned native object at
 * most once, clears the handle and removes the reported memory pressure.
 */
namespace DordeRo.Converters {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Keeps its own pointer and ownership flag apart from the Converter base. The base is built from
  /// the pointer after a native upcast, so both levels refer to the same native object through
  /// their own handles.
  /// </summary>
  public class PdfToPdfConverterBase : Converter {
    /// <summary>
    /// HandleRef pairs the native pointer with this wrapper, which keeps the wrapper reachable
    /// while a native call that uses the pointer is running. Dispose resets it to a zero handle.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object. Dispose clears it before the delete,
    /// so a second Dispose or a finalizer run cannot delete the object again.
    /// </summary>
    private bool swigCMemOwnDerived;
    /// <summary>
    /// Byte count last passed to GC.AddMemoryPressure. It is kept so the same amount can be removed
    /// later. Zero means nothing is currently reported.
    /// </summary>
    private int nativeSize;

    /// <summary>
    /// When calcMemSize is true and the pointer is non-zero, the size from GetMemorySize is
    /// reported to the GC. For example, a size of 120000 adds 120000 bytes of pressure, while 0 or
    /// a negative size adds nothing.
    /// </summary>
    internal PdfToPdfConverterBase(global::System.IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_SWIGSmartPtrUpcast(cPtr), true, false) {
      swigCMemOwnDerived = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      // A zero pointer skips the size query, so nativeSize stays 0 and Dispose later removes no
      // pressure.
      if (System.IntPtr.Zero != cPtr) {
        if (calcMemSize) {
          nativeSize = GetMemorySize();
          if (nativeSize > 0) {
            global::System.GC.AddMemoryPressure(nativeSize);
          }
        }
      }
    }

    /// <summary>
    /// Returns a zero handle for a null wrapper, so callers can pass an absent object to native
    /// code without dereferencing null.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(PdfToPdfConverterBase obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Dispose suppresses finalization, so this finalizer only does the cleanup when Dispose was
    /// never called explicitly.
    /// </summary>
    ~PdfToPdfConverterBase() {
      Dispose();
    }

    public override void Dispose() {
      // The lock keeps two overlapping Dispose calls from both reaching the native delete.
      lock(this) {
        // A zero handle means the native object was already released. In that case deletion is
        // skipped, but the base Dispose and the pressure bookkeeping still run.
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwnDerived) {
            // The flag is cleared before the delete, so a repeated call sees the object as not
            // owned.
            swigCMemOwnDerived = false;
            DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToPdfConverterBase(swigCPtr);
          }
          // The handle is cleared even when the object was not owned. Later calls through this
          // wrapper then pass a zero pointer instead of a pointer to memory that may have been
          // freed.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
        base.Dispose();
        // Removal must match the earlier AddMemoryPressure amount. Resetting to 0 makes a repeated
        // Dispose remove nothing.
        if (nativeSize > 0) {
          global::System.GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
        }
      }
    }

    /// <summary>
    /// Creates a new native object owned by this wrapper. The pending-exception check runs before
    /// SwigDirectorConnect, so a failed native construction throws before any callbacks are
    /// registered.
    /// </summary>
    public PdfToPdfConverterBase() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToPdfConverterBase(), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();SwigDirectorConnect();
    }

    /// <summary>
    /// Not cached: every get and set goes to the native object.
    /// </summary>
    public string OcrLanguage { get => GetOcrLanguage(); set => SetOcrLanguage(value); }

    private string GetOcrLanguage() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_GetOcrLanguage(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret; 
    }

    private void SetOcrLanguage(string value) {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_SetOcrLanguage(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The value lives in the native object. The getter returns whatever string the native side
    /// currently holds.
    /// </summary>
    public string Password { get => GetPassword(); set => SetPassword(value); }

    private string GetPassword() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_GetPassword(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret; 
    }

    private void SetPassword(string value) {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_SetPassword(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public DordeRo.Converters.Plumbing.TextWatermark TextWatermark { get => GetTextWatermark(); set => SetTextWatermark(value); }

    /// <summary>
    /// A zero pointer yields null. Otherwise each get builds a new wrapper marked as owning the
    /// pointer, so two reads return two distinct managed objects.
    /// </summary>
    private DordeRo.Converters.Plumbing.TextWatermark GetTextWatermark() {
      global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_GetTextWatermark(swigCPtr);
      DordeRo.Converters.Plumbing.TextWatermark ret = (cPtr == global::System.IntPtr.Zero) ? null : new DordeRo.Converters.Plumbing.TextWatermark(cPtr, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Assigning a watermark can change the native object's size, so the reported memory pressure
    /// is recalculated afterwards.
    /// </summary>
    private void SetTextWatermark(DordeRo.Converters.Plumbing.TextWatermark value) {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_SetTextWatermark(swigCPtr, DordeRo.Converters.Plumbing.TextWatermark.getCPtr(value));
      // The old amount is removed before the new one is measured. For example, going from 4000 to
      // 6500 bytes removes 4000 and then adds 6500, so only the current size stays reported.
      if (nativeSize > 0) {
        global::System.GC.RemoveMemoryPressure(nativeSize);
      }
      nativeSize = GetMemorySize();
      if (nativeSize > 0) {
        global::System.GC.AddMemoryPressure(nativeSize);
      }
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// If a subclass overrides Convert, native code reaches that override through the registered
    /// callback. This base method must then call the explicit native entry, which runs only the
    /// native base behavior. Calling the normal virtual entry would route straight back into the
    /// override. Without an override, the normal virtual entry is used.
    /// </summary>
    public override void Convert() {
      if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_ConvertSwigExplicitPdfToPdfConverterBase__SWIG_0(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_Convert__SWIG_0(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Uses swigMethodTypes1 (a single string), so the reflection check tells this overload apart
    /// from the Document overload below.
    /// </summary>
    public override void AddSourceFile(string fullpath) {
      if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_AddSourceFileSwigExplicitPdfToPdfConverterBase__SWIG_0(swigCPtr, fullpath); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_AddSourceFile__SWIG_0(swigCPtr, fullpath);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Uses swigMethodTypes2 (a single Document), matching only an override of this overload.
    /// </summary>
    public override void AddSourceFile(DordeRo.Plumbing.Document document) {
      if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_AddSourceFileSwigExplicitPdfToPdfConverterBase__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document)); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native side returns an int, which is cast to ConversionStatus. The same
    /// explicit-or-virtual choice as in Convert applies.
    /// </summary>
    public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite) {
      DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)(SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_ConvertToSwigExplicitPdfToPdfConverterBase(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_ConvertTo(swigCPtr, fullpath, overwrite));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Protected and virtual, so a subclass can override it. Native code then calls the override
    /// through callback slot 4.
    /// </summary>
    protected virtual void Close() {
      if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_CloseSwigExplicitPdfToPdfConverterBase(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_Close(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns the string the native side gives back, unless a subclass overrides the method. In
    /// that case the explicit base entry is called here.
    /// </summary>
    protected virtual string GetSourceFileExtension() {
      string ret = (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_GetSourceFileExtensionSwigExplicitPdfToPdfConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_GetSourceFileExtension(swigCPtr));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    protected virtual string GetOutputFileExtension() {
      string ret = (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_GetOutputFileExtensionSwigExplicitPdfToPdfConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_GetOutputFileExtension(swigCPtr));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The result wrapper is built with ownership false, so disposing it does not free the native
    /// result.
    /// </summary>
    protected virtual DordeRo.Converters.Plumbing.IConversionResult DoConversion(Converter.SourceFile sourceFile) {
      global::System.IntPtr cPtr = (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_DoConversionSwigExplicitPdfToPdfConverterBase(swigCPtr, Converter.SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_DoConversion(swigCPtr, Converter.SourceFile.getCPtr(sourceFile)));
      DordeRo.Converters.Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult(cPtr, false);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Static one-shot conversion that needs no instance. `new` hides the static of the same
    /// signature inherited from Converter. The overloads below add overwrite and then an OCR
    /// language.
    /// </summary>
    public static new DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName) {
      DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_Convert__SWIG_1(sourceFileName, destinationFileName);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static new DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName, bool overwrite) {
      DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_Convert__SWIG_2(sourceFileName, destinationFileName, overwrite);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Passes the OCR language straight to the native static call, separate from any instance
    /// OcrLanguage setting.
    /// </summary>
    public static new DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName, bool overwrite, string ocrLanguage) {
      DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_Convert__SWIG_3(sourceFileName, destinationFileName, overwrite, ocrLanguage);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Uses swigMethodTypes11 and slot 11. The indexes follow the callback slot order, not the
    /// order the methods appear in this class.
    /// </summary>
    protected virtual DordeRo.Converters.Plumbing.ConversionStatus ApplyWatermark(DordeRo.Pdf.PdfDocument document) {
      DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)(SwigDerivedClassHasMethod("ApplyWatermark", swigMethodTypes11) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_ApplyWatermarkSwigExplicitPdfToPdfConverterBase(swigCPtr, DordeRo.Pdf.PdfDocument.getCPtr(document)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_ApplyWatermark(swigCPtr, DordeRo.Pdf.PdfDocument.getCPtr(document)));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Slot 10 in the callback table. When a subclass overrides it, native code asks the override
    /// for the size.
    /// </summary>
    protected virtual int CalcMemorySize() {
      int ret = (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_CalcMemorySizeSwigExplicitPdfToPdfConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_CalcMemorySize(swigCPtr));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The native cast returns zero when the native object behind value is not of this type, and
    /// that becomes null. A successful cast gets a new owning wrapper, and its memory size is
    /// measured because calcMemSize defaults to true.
    /// </summary>
    internal static DordeRo.Converters.PdfToPdfConverterBase DynamicCast(Converter value) {
      global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_DynamicCast(Converter.getCPtr(value));
      DordeRo.Converters.PdfToPdfConverterBase ret = (cPtr == global::System.IntPtr.Zero) ? null : new DordeRo.Converters.PdfToPdfConverterBase(cPtr, true);
      return ret;
    }

    /// <summary>
    /// Unlike the properties above, these accessors call the native getter and setter inline. There
    /// is no private Get or Set method between them.
    /// </summary>
    public bool OcrAlways { set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_OcrAlways_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
      get {
        bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_OcrAlways_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public bool OcrAutoRotate { set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_OcrAutoRotate_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
      get {
        bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_OcrAutoRotate_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    public bool CreateTags { set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_CreateTags_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
      get {
        bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_CreateTags_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// The enum crosses to native code as an int. The getter casts the returned int back without
    /// checking it, so any number the native side holds becomes an OcrType value.
    /// </summary>
    public DordeRo.Converters.Plumbing.OcrType OcrType { set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_OcrType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
      get {
        DordeRo.Converters.Plumbing.OcrType ret = (DordeRo.Converters.Plumbing.OcrType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_OcrType_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same int round trip as OcrType, here for the OCR engine choice.
    /// </summary>
    public DordeRo.Converters.Plumbing.TextRecoveryEngine OcrEngine { set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_OcrEngine_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
      get {
        DordeRo.Converters.Plumbing.TextRecoveryEngine ret = (DordeRo.Converters.Plumbing.TextRecoveryEngine)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_OcrEngine_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Same int round trip, for the compression used on OCR images.
    /// </summary>
    public DordeRo.Imaging.Plumbing.ImageCompression OcrImageCompression { set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_OcrImageCompression_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
      get {
        DordeRo.Imaging.Plumbing.ImageCompression ret = (DordeRo.Imaging.Plumbing.ImageCompression)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_OcrImageCompression_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Holds the callback delegates for as long as this wrapper lives. Native code keeps only
    /// function pointers, so without these fields the garbage collector could collect a delegate
    /// that native code would still call. Slots for methods a subclass does not override stay null.
    /// </summary>
    private SwigDelegatePdfToPdfConverterBase_0 swigDelegate0;
    private SwigDelegatePdfToPdfConverterBase_1 swigDelegate1;
    private SwigDelegatePdfToPdfConverterBase_2 swigDelegate2;
    private SwigDelegatePdfToPdfConverterBase_3 swigDelegate3;
    private SwigDelegatePdfToPdfConverterBase_4 swigDelegate4;
    private SwigDelegatePdfToPdfConverterBase_5 swigDelegate5;
    private SwigDelegatePdfToPdfConverterBase_6 swigDelegate6;
    private SwigDelegatePdfToPdfConverterBase_7 swigDelegate7;
    private SwigDelegatePdfToPdfConverterBase_8 swigDelegate8;
    private SwigDelegatePdfToPdfConverterBase_9 swigDelegate9;
    private SwigDelegatePdfToPdfConverterBase_10 swigDelegate10;
    private SwigDelegatePdfToPdfConverterBase_11 swigDelegate11;

    /// <summary>
    /// Each delegate type declares the Cdecl signature of one native callback slot. The numeric
    /// suffix is the slot index passed to director_connect.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePdfToPdfConverterBase_0();
    /// <summary>
    /// The path string is marshaled through StringMarshaler, matching the attribute on
    /// SwigDirectorAddSourceFile__SWIG_0.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePdfToPdfConverterBase_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.StringMarshaler))]  string fullpath);
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePdfToPdfConverterBase_2(global::System.IntPtr document);
    /// <summary>
    /// Returns a ConversionStatus as a plain int, because the enum cannot cross the boundary as-is.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    internal delegate int SwigDelegatePdfToPdfConverterBase_3([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.StringMarshaler))]  string fullpath, bool overwrite);
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePdfToPdfConverterBase_4();
    /// <summary>
    /// Returned strings are marshaled back to native code through StringMarshaler.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.StringMarshaler))]
    internal delegate string SwigDelegatePdfToPdfConverterBase_5();
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.StringMarshaler))]
    internal delegate string SwigDelegatePdfToPdfConverterBase_6();
    /// <summary>
    /// Takes and returns raw pointers. SwigDirectorDoConversion wraps the input and unwraps the
    /// result.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    internal delegate global::System.IntPtr SwigDelegatePdfToPdfConverterBase_7(global::System.IntPtr sourceFile);
    /// <summary>
    /// Slots 8 and 9 carry a raw event-args pointer for progress and warning notifications.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePdfToPdfConverterBase_8(global::System.IntPtr args);
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePdfToPdfConverterBase_9(global::System.IntPtr args);
    /// <summary>
    /// Returns the memory size computed by a managed override.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    internal delegate int SwigDelegatePdfToPdfConverterBase_10();
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    internal delegate int SwigDelegatePdfToPdfConverterBase_11(global::System.IntPtr document);

    /// <summary>
    /// Builds a delegate only for each method the runtime type overrides and leaves the other slots
    /// null. For a plain PdfToPdfConverterBase, all twelve slots are null, so native code keeps its
    /// own behavior everywhere.
    /// </summary>
    private void SwigDirectorConnect() {
      if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
        swigDelegate0 = new SwigDelegatePdfToPdfConverterBase_0(SwigDirectorConvert__SWIG_0);
      if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
        swigDelegate1 = new SwigDelegatePdfToPdfConverterBase_1(SwigDirectorAddSourceFile__SWIG_0);
      if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
        swigDelegate2 = new SwigDelegatePdfToPdfConverterBase_2(SwigDirectorAddSourceFile__SWIG_1);
      if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
        swigDelegate3 = new SwigDelegatePdfToPdfConverterBase_3(SwigDirectorConvertTo);
      if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
        swigDelegate4 = new SwigDelegatePdfToPdfConverterBase_4(SwigDirectorClose);
      if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
        swigDelegate5 = new SwigDelegatePdfToPdfConverterBase_5(SwigDirectorGetSourceFileExtension);
      if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
        swigDelegate6 = new SwigDelegatePdfToPdfConverterBase_6(SwigDirectorGetOutputFileExtension);
      if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
        swigDelegate7 = new SwigDelegatePdfToPdfConverterBase_7(SwigDirectorDoConversion);
      if (SwigDerivedClassHasMethod("FireProgress", swigMethodTypes8))
        swigDelegate8 = new SwigDelegatePdfToPdfConverterBase_8(SwigDirectorFireProgress);
      if (SwigDerivedClassHasMethod("FireWarning", swigMethodTypes9))
        swigDelegate9 = new SwigDelegatePdfToPdfConverterBase_9(SwigDirectorFireWarning);
      if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
        swigDelegate10 = new SwigDelegatePdfToPdfConverterBase_10(SwigDirectorCalcMemorySize);
      if (SwigDerivedClassHasMethod("ApplyWatermark", swigMethodTypes11))
        swigDelegate11 = new SwigDelegatePdfToPdfConverterBase_11(SwigDirectorApplyWatermark);
      // Arguments must follow slot order 0 through 11, because native code tells the callbacks
      // apart only by position.
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverterBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11);
    }

    /// <summary>
    /// GetType() gives the runtime type, so the lookup finds the most derived public or non-public
    /// instance method with exactly these parameter types. For example, if class MyConverter :
    /// PdfToPdfConverterBase overrides Close, DeclaringType is MyConverter and the check returns
    /// true. Without an override, DeclaringType is this class or an ancestor, and IsSubclassOf
    /// returns false, because a type is not a subclass of itself.
    /// </summary>
    private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
      global::System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
      bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PdfToPdfConverterBase));
      return hasDerivedMethod;
    }

    /// <summary>
    /// Entry point for native code. The virtual call dispatches to the subclass override that
    /// caused this delegate to be registered.
    /// </summary>
    private void SwigDirectorConvert__SWIG_0() {
      Convert();
    }

    private void SwigDirectorAddSourceFile__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.StringMarshaler))]  string fullpath) {
      AddSourceFile(fullpath);
    }

    private void SwigDirectorAddSourceFile__SWIG_1(global::System.IntPtr document) {
      // Wraps the native document without ownership, so the managed wrapper never frees memory
      // that native code still owns.
      AddSourceFile(new DordeRo.Plumbing.Document(document, false));
    }

    private int SwigDirectorConvertTo([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.StringMarshaler))]  string fullpath, bool overwrite) {
      // The status is converted to int to match the delegate's native return type.
      return (int)ConvertTo(fullpath, overwrite);
    }

    private void SwigDirectorClose() {
      Close();
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.StringMarshaler))]
    private string SwigDirectorGetSourceFileExtension() {
      return GetSourceFileExtension();
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.StringMarshaler))]
    private string SwigDirectorGetOutputFileExtension() {
      return GetOutputFileExtension();
    }

    private global::System.IntPtr SwigDirectorDoConversion(global::System.IntPtr sourceFile) {
      // Wraps the incoming source file without ownership, runs the override and hands back the raw
      // native pointer held by the returned result.
      return DordeRo.Converters.Plumbing.IConversionResult.getCPtr(DoConversion(new Converter.SourceFile(sourceFile, false))).Handle;
    }

    private void SwigDirectorFireProgress(global::System.IntPtr args) {
      // Wraps the native event args without ownership and raises them through the managed
      // OnProgress.
      OnProgress(new ProgressEventArgs(args, false));
    }

    private void SwigDirectorFireWarning(global::System.IntPtr args) {
      // Same as the progress path, but raises the args through OnWarning.
      OnWarning(new WarningEventArgs(args, false));
    }

    private int SwigDirectorCalcMemorySize() {
      return CalcMemorySize();
    }

    private int SwigDirectorApplyWatermark(global::System.IntPtr document) {
      // Wraps the native PDF document without ownership and returns the override's status as an
      // int.
      return (int)ApplyWatermark(new DordeRo.Pdf.PdfDocument(document, false));
    }

    /// <summary>
    /// Parameter-type signatures used by the reflection lookup, indexed like the callback slots. An
    /// empty array selects the parameterless overload of a method.
    /// </summary>
    private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] {  };
    private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] { typeof(string) };
    private static global::System.Type[] swigMethodTypes2 = new global::System.Type[] { typeof(DordeRo.Plumbing.Document) };
    private static global::System.Type[] swigMethodTypes3 = new global::System.Type[] { typeof(string), typeof(bool) };
    private static global::System.Type[] swigMethodTypes4 = new global::System.Type[] {  };
    private static global::System.Type[] swigMethodTypes5 = new global::System.Type[] {  };
    private static global::System.Type[] swigMethodTypes6 = new global::System.Type[] {  };
    private static global::System.Type[] swigMethodTypes7 = new global::System.Type[] { typeof(Converter.SourceFile) };
    private static global::System.Type[] swigMethodTypes8 = new global::System.Type[] { typeof(ProgressEventArgs) };
    private static global::System.Type[] swigMethodTypes9 = new global::System.Type[] { typeof(WarningEventArgs) };
    private static global::System.Type[] swigMethodTypes10 = new global::System.Type[] {  };
    private static global::System.Type[] swigMethodTypes11 = new global::System.Type[] { typeof(DordeRo.Pdf.PdfDocument) };
  }
}
