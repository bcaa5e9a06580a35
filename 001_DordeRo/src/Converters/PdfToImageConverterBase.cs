/*
 * Wraps a native PDF-to-image converter object so that .NET code can drive it and subclasses can
 * override its steps. Each overridable member uses reflection to check whether a subclass
 * overrides it, then calls either the "SwigExplicit" native entry (when overridden) or the plain
 * one. After every native call it rethrows any exception the native side left pending. The public
 * constructor creates the native object and then registers delegates, one for each overridden
 * method, so native code can call back into the managed overrides through the SwigDirector
 * methods. The object's native memory size is reported to the GC as pressure, and Dispose removes
 * that pressure and deletes the native object once.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Converters {
  public class PdfToImageConverterBase : GarmeVex {
    /// <summary>
    /// Handle to the native object that every native call in this class receives; Dispose resets it
    /// to a zero handle.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True while this wrapper must delete the native object; Dispose clears it before deleting so
    /// a second Dispose does not delete again.
    /// </summary>
    private bool swigCMemOwnDerived;
    /// <summary>
    /// Bytes reported to the GC with AddMemoryPressure, kept so Dispose removes exactly the same
    /// amount; 0 means nothing was reported.
    /// </summary>
    private int nativeSize = 0;

    /// <summary>
    /// The base receives the pointer after the native upcast, while this class keeps the original
    /// pointer and its own ownership flag. Memory size is read only for a non-null pointer when
    /// calcMemSize is true. For example, a size of 4096 adds 4096 bytes of pressure, and Dispose
    /// later removes the same 4096; a size of 0 or less adds nothing.
    /// </summary>
    internal PdfToImageConverterBase(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_SWIGSmartPtrUpcast(cPtr), true, false) {
      swigCMemOwnDerived = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);

      if (cPtr != IntPtr.Zero) {
        if (calcMemSize) {
          nativeSize = GetMemorySize();
          if (nativeSize > 0)
            GC.AddMemoryPressure(nativeSize);
        }
      }
    }

    /// <summary>
    /// A null wrapper maps to a zero handle, so a native call gets a null pointer instead of this
    /// method throwing.
    /// </summary>
    internal static HandleRef getCPtr(PdfToImageConverterBase obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    /// <summary>
    /// The finalizer runs the same Dispose path, so an owned native object is still released if
    /// Dispose was never called.
    /// </summary>
    ~PdfToImageConverterBase() {
      Dispose();
    }

    /// <summary>
    /// Runs under a lock on this object. It deletes the native object if owned, zeroes the handle,
    /// suppresses finalization, disposes the base and then removes memory pressure. A repeated call
    /// finds a zero handle and a nativeSize of 0, so it deletes nothing and removes no pressure
    /// twice.
    /// </summary>
    public override void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnDerived) {
            swigCMemOwnDerived = false;
            DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToImageConverterBase(swigCPtr);
          }
          // The handle is zeroed even when the object was not owned, so later native calls on this
          // wrapper receive a null pointer rather than a dangling one.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
        if (nativeSize > 0) {
          GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
        }
      }
    }

    /// <summary>
    /// Creates an owned native object and reports its size through the chained constructor, which
    /// also sets swigCPtr before the body runs. The pending-exception check comes first so a failed
    /// native construction throws before any delegates are registered.
    /// </summary>
    public PdfToImageConverterBase() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToImageConverterBase(), true, true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      // Must run after swigCPtr is set, because director_connect hands the delegates to this
      // native object.
      SwigDirectorConnect();
    }

    /// <summary>
    /// The managed Bitmap is wrapped in an Interop.Bitmap so its native pointer can be passed. Only
    /// the branch that is chosen runs, so each call creates one wrapper, and the method returns the
    /// native result.
    /// </summary>
    public virtual bool SaveImage(System.Drawing.Bitmap image, String path) {
      bool ret = (SwigDerivedClassHasMethod("SaveImage", swigMethodTypes11) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_SaveImageSwigExplicitPdfToImageConverterBase(swigCPtr, DordeRo.Interop.Bitmap.getCPtr(new DordeRo.Interop.Bitmap(image)), path) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_SaveImage(swigCPtr, DordeRo.Interop.Bitmap.getCPtr(new DordeRo.Interop.Bitmap(image)), path));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// If a subclass declares Convert, the explicit native entry is called; otherwise the plain one
    /// is called. Every forwarding member below follows this same choice.
    /// </summary>
    public override void Convert() {
      if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_ConvertSwigExplicitPdfToImageConverterBase(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_Convert(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Overload for a path string; swigMethodTypes1 ({String}) makes the reflection check look at
    /// this overload and not the Document one.
    /// </summary>
    public override void AddSourceFile(global::System.String fullpath) {
      if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_AddSourceFileSwigExplicitPdfToImageConverterBase__SWIG_0(swigCPtr, fullpath); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_AddSourceFile__SWIG_0(swigCPtr, fullpath);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Overload for a Document, checked with swigMethodTypes2; the native side receives the
    /// document's handle.
    /// </summary>
    public override void AddSourceFile(DordeRo.Plumbing.Document document) {
      if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_AddSourceFileSwigExplicitPdfToImageConverterBase__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document)); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native status arrives as an int and is cast to ConversionStatus.
    /// </summary>
    public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(global::System.String fullpath, bool overwrite) {
      DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)(SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_ConvertToSwigExplicitPdfToImageConverterBase(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_ConvertTo(swigCPtr, fullpath, overwrite));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Protected virtual hook; a subclass override is reached from native code through
    /// SwigDirectorClose.
    /// </summary>
    protected virtual void Close() {
      if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_CloseSwigExplicitPdfToImageConverterBase(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_Close(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns the native string result, or the override's result when native code calls back
    /// through SwigDirectorGetSourceFileExtension.
    /// </summary>
    protected virtual String GetSourceFileExtension() {
      String ret = SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_GetSourceFileExtensionSwigExplicitPdfToImageConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_GetSourceFileExtension(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    protected virtual String GetOutputFileExtension() {
      String ret = SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_GetOutputFileExtensionSwigExplicitPdfToImageConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_GetOutputFileExtension(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The returned pointer is wrapped with ownership false, so this wrapper never deletes the
    /// result object. The wrapping happens before the pending-exception check.
    /// </summary>
    protected virtual DordeRo.Converters.Plumbing.IConversionResult DoConversion(Converter.SourceFile sourceFile) {
      IntPtr cPtr = SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_DoConversionSwigExplicitPdfToImageConverterBase(swigCPtr, Converter.SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_DoConversion(swigCPtr, Converter.SourceFile.getCPtr(sourceFile));
      DordeRo.Converters.Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult(cPtr, false);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Forwards to native like the others, and is reachable from native code through
    /// SwigDirectorCalcMemorySize when overridden.
    /// </summary>
    protected virtual int CalcMemorySize() {
      int ret = SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_CalcMemorySizeSwigExplicitPdfToImageConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_CalcMemorySize(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Asks native code to cast a Converter to this type. A zero result gives null; otherwise the
    /// new wrapper owns the pointer and, by the default argument, reports its memory size.
    /// </summary>
    internal static new PdfToImageConverterBase DynamicCast(Converter value) {
      IntPtr returnValue = DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_DynamicCast(Converter.getCPtr(value));
      PdfToImageConverterBase ret = (returnValue == IntPtr.Zero) ? null : new PdfToImageConverterBase(returnValue, true);
      return ret;
    }

    /// <summary>
    /// No range check happens here; the int goes to native code as it is, and any native failure
    /// surfaces as the pending exception.
    /// </summary>
    public int PageDPI {
      set {
        DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_PageDPI_set(swigCPtr, value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }
      get {
        int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_PageDPI_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The enum crosses the native boundary as an int in both directions.
    /// </summary>
    public DordeRo.Converters.Plumbing.ImageDocumentType OutputType {
      set {
        DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_OutputType_set(swigCPtr, (int)value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }
      get {
        DordeRo.Converters.Plumbing.ImageDocumentType ret = (DordeRo.Converters.Plumbing.ImageDocumentType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_OutputType_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public DordeRo.Converters.Plumbing.ImageConversionType ConversionType {
      set {
        DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_ConversionType_set(swigCPtr, (int)value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }
      get {
        DordeRo.Converters.Plumbing.ImageConversionType ret = (DordeRo.Converters.Plumbing.ImageConversionType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_ConversionType_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }


  /// <summary>
  /// Cdecl callback signatures, one per overridable method. The number in each name matches the
  /// swigMethodTypes array and the delegate field with the same number. String parameters and
  /// returns go through the custom StringMarshaler.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToImageConverterBase_0();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToImageConverterBase_1([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")] global::System.String fullpath);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToImageConverterBase_2(IntPtr document);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToImageConverterBase_3([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")] global::System.String fullpath, bool overwrite);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToImageConverterBase_4();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")]
  internal delegate String SwigDelegatePdfToImageConverterBase_5();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")]
  internal delegate String SwigDelegatePdfToImageConverterBase_6();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate IntPtr SwigDelegatePdfToImageConverterBase_7(IntPtr sourceFile);
  /// <summary>
  /// Progress and warning callbacks pass their event arguments as raw pointers.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToImageConverterBase_8(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToImageConverterBase_9(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToImageConverterBase_10();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate bool SwigDelegatePdfToImageConverterBase_11(IntPtr image, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")] global::System.String path);

  /// <summary>
  /// The delegates are kept in fields so they stay reachable while native code holds their function
  /// pointers. A field stays null when its method is not overridden, and that null is passed to
  /// director_connect.
  /// </summary>
  private SwigDelegatePdfToImageConverterBase_0 swigDelegate0;
  private SwigDelegatePdfToImageConverterBase_1 swigDelegate1;
  private SwigDelegatePdfToImageConverterBase_2 swigDelegate2;
  private SwigDelegatePdfToImageConverterBase_3 swigDelegate3;
  private SwigDelegatePdfToImageConverterBase_4 swigDelegate4;
  private SwigDelegatePdfToImageConverterBase_5 swigDelegate5;
  private SwigDelegatePdfToImageConverterBase_6 swigDelegate6;
  private SwigDelegatePdfToImageConverterBase_7 swigDelegate7;
  private SwigDelegatePdfToImageConverterBase_8 swigDelegate8;
  private SwigDelegatePdfToImageConverterBase_9 swigDelegate9;
  private SwigDelegatePdfToImageConverterBase_10 swigDelegate10;
  private SwigDelegatePdfToImageConverterBase_11 swigDelegate11;

  /// <summary>
  /// Creates a delegate only for each method a subclass actually declares, then registers all
  /// twelve slots in one native call, nulls included.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfToImageConverterBase_0(SwigDirectorConvert);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfToImageConverterBase_1(SwigDirectorAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfToImageConverterBase_2(SwigDirectorAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePdfToImageConverterBase_3(SwigDirectorConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      swigDelegate4 = new SwigDelegatePdfToImageConverterBase_4(SwigDirectorClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
      swigDelegate5 = new SwigDelegatePdfToImageConverterBase_5(SwigDirectorGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
      swigDelegate6 = new SwigDelegatePdfToImageConverterBase_6(SwigDirectorGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
      swigDelegate7 = new SwigDelegatePdfToImageConverterBase_7(SwigDirectorDoConversion);
    if (SwigDerivedClassHasMethod("FireProgress", swigMethodTypes8))
      swigDelegate8 = new SwigDelegatePdfToImageConverterBase_8(SwigDirectorFireProgress);
    if (SwigDerivedClassHasMethod("FireWarning", swigMethodTypes9))
      swigDelegate9 = new SwigDelegatePdfToImageConverterBase_9(SwigDirectorFireWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
      swigDelegate10 = new SwigDelegatePdfToImageConverterBase_10(SwigDirectorCalcMemorySize);
    if (SwigDerivedClassHasMethod("SaveImage", swigMethodTypes11))
      swigDelegate11 = new SwigDelegatePdfToImageConverterBase_11(SwigDirectorSaveImage);
    // The argument order must match the native director_connect signature exactly: delegate 0
    // through delegate 11.
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverterBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11);
  }

  /// <summary>
  /// GetMethod looks for public and non-public instance methods with exactly the given parameter
  /// types, starting at the runtime type. For a plain PdfToImageConverterBase, Convert's declaring
  /// type is PdfToImageConverterBase itself, and IsSubclassOf returns false for a type compared
  /// with itself. For a subclass that overrides Convert, the declaring type is that subclass, so
  /// the result is true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(DordeRo.Converters.PdfToImageConverterBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Called from native code, it invokes the virtual method, so the subclass override runs.
  /// </summary>
  private void SwigDirectorConvert() {
    Convert();
  }

  private void SwigDirectorAddSourceFile__SWIG_0([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")] global::System.String fullpath) {
    AddSourceFile(fullpath);
  }

  /// <summary>
  /// The native document pointer is wrapped without ownership, so disposing that wrapper leaves the
  /// native document alone.
  /// </summary>
  private void SwigDirectorAddSourceFile__SWIG_1(IntPtr document) {
    AddSourceFile(new DordeRo.Plumbing.Document(document, false));
  }

  /// <summary>
  /// The override's ConversionStatus is turned back into the int the native callback expects.
  /// </summary>
  private int SwigDirectorConvertTo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")] global::System.String fullpath, bool overwrite) {
    return (int)(ConvertTo(fullpath, overwrite));
  }

  private void SwigDirectorClose() {
    Close();
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")]
  private String SwigDirectorGetSourceFileExtension() {
    return GetSourceFileExtension();
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")]
  private String SwigDirectorGetOutputFileExtension() {
    return GetOutputFileExtension();
  }

  /// <summary>
  /// Wraps the native source file without ownership and hands back the raw handle of the result the
  /// override returns.
  /// </summary>
  private IntPtr SwigDirectorDoConversion(IntPtr sourceFile) {
    return DordeRo.Converters.Plumbing.IConversionResult.getCPtr(DoConversion(new DordeRo.Converters.Converter.SourceFile(sourceFile, false))).Handle;
  }

  /// <summary>
  /// Wraps the native progress arguments without ownership and raises them through OnProgress.
  /// </summary>
  private void SwigDirectorFireProgress(IntPtr args) {
    OnProgress(new DordeRo.ProgressEventArgs(args, false));
  }

  /// <summary>
  /// Same as the progress callback, but the arguments go to OnWarning.
  /// </summary>
  private void SwigDirectorFireWarning(IntPtr args) {
    OnWarning(new DordeRo.WarningEventArgs(args, false));
  }

  private int SwigDirectorCalcMemorySize() {
    return CalcMemorySize();
  }

  /// <summary>
  /// Wraps the native image without ownership and converts it to a System.Drawing.Bitmap through
  /// the cast before calling the override.
  /// </summary>
  private bool SwigDirectorSaveImage(IntPtr image, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")] global::System.String path) {
    return SaveImage((System.Drawing.Bitmap)new DordeRo.Interop.Bitmap(image, false), path);
  }

  /// <summary>
  /// Parameter type lists used by SwigDerivedClassHasMethod, indexed like the delegates. Arrays 0,
  /// 4, 5, 6 and 10 are empty because those methods take no arguments.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] {};
  private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] {typeof(String)};
  private static global::System.Type[] swigMethodTypes2 = new global::System.Type[] {typeof(DordeRo.Plumbing.Document)};
  private static global::System.Type[] swigMethodTypes3 = new global::System.Type[] {typeof(String), typeof(bool)};
  private static global::System.Type[] swigMethodTypes4 = new global::System.Type[] {};
  private static global::System.Type[] swigMethodTypes5 = new global::System.Type[] {};
  private static global::System.Type[] swigMethodTypes6 = new global::System.Type[] {};
  private static global::System.Type[] swigMethodTypes7 = new global::System.Type[] {typeof(DordeRo.Converters.Converter.SourceFile)};
  /// <summary>
  /// The FireProgress and FireWarning checks use the event-argument types, which match the
  /// parameters of the director callbacks with the same numbers.
  /// </summary>
  private static global::System.Type[] swigMethodTypes8 = new global::System.Type[] {typeof(DordeRo.ProgressEventArgs)};
  private static global::System.Type[] swigMethodTypes9 = new global::System.Type[] {typeof(DordeRo.WarningEventArgs)};
  private static global::System.Type[] swigMethodTypes10 = new global::System.Type[] {};
  /// <summary>
  /// Matches SaveImage's managed signature (Bitmap, String), not the IntPtr signature of its native
  /// callback.
  /// </summary>
  private static global::System.Type[] swigMethodTypes11 = new global::System.Type[] {typeof(System.Drawing.Bitmap), typeof(String)};

  }
}
