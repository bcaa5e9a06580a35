/*
 * Wraps a native PDF-to-data converter object in a managed class, forwarding export settings such
 * as encoding, separators, delimiters and output type, and the conversion calls, to native entry
 * points through the handle in swigCPtr. Construction creates the native object, reports its size
 * as garbage-collector memory pressure and then registers callbacks, so native code can call back
 * into managed overrides of the virtual methods. Each virtual method asks
 * SwigDerivedClassHasMethod whether a subclass overrides it and picks the matching native entry
 * point. After a native call the wrapper rethrows any exception the native layer left pending, and
 * Dispose releases the native object and the memory pressure under a lock.
 */
namespace DordeRo.Converters {

using System;
using System.Runtime.InteropServices;

/*!
 * \brief Converts PDF to delimited file formats.
 */
public class PdfToDataConverter : PdfToOfficeDocumentConverter {
	/// <summary>
	/// Handle to this class's view of the native object; Dispose zeroes it, so later calls pass a
	/// null pointer instead of the released one.
	/// </summary>
	private HandleRef swigCPtr;
	/// <summary>
	/// True while this wrapper must delete the native object itself; Dispose clears it before the
	/// delete, so the delete runs at most once.
	/// </summary>
	private bool swigCMemOwnDerived;
	/// <summary>
	/// Bytes reported to the garbage collector through AddMemoryPressure; kept so that Dispose
	/// removes exactly the same amount, then reset to zero.
	/// </summary>
	private int nativeSize;

	/// <summary>
	/// The base gets the upcast pointer with its ownership flag set and its size flag false; memory
	/// pressure for the object is added by this constructor instead. cMemoryOwn decides only
	/// whether this level deletes the native object in Dispose.
	/// </summary>
	internal PdfToDataConverter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_SWIGSmartPtrUpcast(cPtr), true, false) {
		swigCMemOwnDerived = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
		// A zero pointer skips the size query, so the wrapper holds a null handle and adds no
		// memory pressure.
		if(IntPtr.Zero != cPtr) {
			if(calcMemSize) {
				// Only a positive size is reported; zero or a negative value is still stored, but
				// Dispose tests nativeSize > 0 and so skips RemoveMemoryPressure for it.
				if((nativeSize = GetMemorySize()) > 0) System.GC.AddMemoryPressure(nativeSize);
			}
		}
	}

	/// <summary>
	/// Lets other wrappers pass this object to native calls; a null argument yields a zero handle,
	/// so native code receives a null pointer instead of the call throwing.
	/// </summary>
	internal static HandleRef getCPtr(PdfToDataConverter obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	/*! explicit Dispose implementation to release native resources */
	protected override void Dispose(bool disposing) {
		// The lock stops two concurrent Dispose calls from both seeing a non-zero handle and
		// deleting the native object twice.
		lock(this) {
			if(swigCPtr.Handle != IntPtr.Zero) {
				// Only an owning wrapper deletes the native object; a non-owning one just drops
				// its pointer.
				if(swigCMemOwnDerived) {
					swigCMemOwnDerived = false;
					DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToDataConverter(swigCPtr);
				}
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			// The base releases its own handle only after this level has dropped its pointer.
			base.Dispose(disposing);
			// Pressure is removed once and nativeSize is zeroed, so a repeated Dispose leaves the
			// garbage collector's count unchanged.
			if(nativeSize > 0) {
				System.GC.RemoveMemoryPressure(nativeSize);
				nativeSize = 0;
			}
		}
	}

/// <summary>
/// Creates a native converter that this wrapper owns, with its size measured, then connects the
/// callbacks. The connection has to come after the chained constructor because it passes swigCPtr,
/// which that constructor sets.
/// </summary>
public PdfToDataConverter() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToDataConverter(), true, true) {
  // A failure raised while the native constructor ran is stored as pending and rethrown here,
  // before any callback is registered.
  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  SwigDirectorConnect();
}

  /*! Gets or sets the Encoding of the code page that will be used when saving delimited txt or csv file formats. */
  public System.Text.Encoding Encoding {
    get {
      // The native side stores only a code page number, so the getter builds an Encoding from it;
      // System.Text.Encoding.GetEncoding throws if that code page is not available on the
      // platform.
      return System.Text.Encoding.GetEncoding(GetEncoding());
    }
    set {
      // Only the code page crosses over. Setting Encoding.UTF8 stores 65001, and the getter later
      // returns an Encoding built from 65001, not the instance that was set.
      SetEncoding(value.CodePage);
    }
  }
  private int GetEncoding() {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_GetEncoding(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetEncoding(int value) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_SetEncoding(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

/*!
Converts the loaded document to another file type.
The conversion is performed on the calling thread.
*/
public override void Convert() {
  // When a subclass overrides Convert, the explicit entry point runs the native implementation
  // directly instead of dispatching back into the managed override, so a base.Convert() call
  // inside an override does not recurse into itself. With no override, the normal virtual entry
  // point is used.
  if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_ConvertSwigExplicitPdfToDataConverter(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_Convert(swigCPtr);
  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
}

  public override void AddSourceFile(string fullpath) {
    // swigMethodTypes1 selects the string overload, so overriding only the Document overload does
    // not change which entry point this one uses.
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_AddSourceFileSwigExplicitPdfToDataConverter__SWIG_0(swigCPtr, fullpath); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void AddSourceFile(DordeRo.Plumbing.Document document) {
    // Document.getCPtr turns a null document into a zero handle, so native code receives a null
    // pointer.
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_AddSourceFileSwigExplicitPdfToDataConverter__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document)); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

/*!
* Converts the loaded PDF data into a target file format. The target file is specified by the fullpath parameter.
* The overwrite argument determines whether an existing output file may be replaced.
* The result of the conversion operation is given by the return value of the method.
*/
  public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite) {
    // The native result comes back as an int and is cast straight to ConversionStatus; a code with
    // no named member still comes through as that numeric enum value.
    int ret = (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_ConvertToSwigExplicitPdfToDataConverter(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_ConvertTo(swigCPtr, fullpath, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (DordeRo.Converters.Plumbing.ConversionStatus)ret;
  }

  /// <summary>
  /// Protected and virtual so that subclasses can override it; native code reaches an override
  /// through the callback that SwigDirectorConnect registers for Close.
  /// </summary>
  protected virtual void Close() {
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_CloseSwigExplicitPdfToDataConverter(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

/*! Gets the preferred extension for the source data type expected by the converter. */
  protected virtual string GetSourceFileExtension() {
    string ret = (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_GetSourceFileExtensionSwigExplicitPdfToDataConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_GetSourceFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /*! Gets the preferred extension for the output data type created by the converter. */
  protected virtual string GetOutputFileExtension() {
    string ret = (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_GetOutputFileExtensionSwigExplicitPdfToDataConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_GetOutputFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected virtual DordeRo.Converters.Plumbing.IConversionResult DoConversion(Converter.SourceFile sourceFile) {
    // The raw pointer from whichever entry point the override check picks is wrapped by
    // makeIConversionResult, with false as its second argument.
    DordeRo.Converters.Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult((SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_DoConversionSwigExplicitPdfToDataConverter(swigCPtr, Converter.SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_DoConversion(swigCPtr, Converter.SourceFile.getCPtr(sourceFile)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected virtual int CalcMemorySize() {
    // Gives the native object's size; native code reaches a managed override of this method
    // through its registered callback.
    int ret = (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_CalcMemorySizeSwigExplicitPdfToDataConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_CalcMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static PdfToDataConverter DynamicCast(Converter value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_DynamicCast(Converter.getCPtr(value));
    // A zero pointer means the native cast failed, and null is returned. Otherwise a new owning
    // wrapper is built, which also queries the size and adds memory pressure because calcMemSize
    // defaults to true; unlike the public constructor, this path connects no callbacks.
    PdfToDataConverter ret = (cPtr == IntPtr.Zero) ? null : new PdfToDataConverter(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /*! If the AutoDetectSeparators flag is set to true, the converter will attempt to determine what the most appropriate field delimiters for the document being converted are. */
  public bool AutoDetectSeparators {
    set {
      // The flag lives only on the native object; the wrapper keeps no copy, so every read here
      // queries native state.
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_AutoDetectSeparators_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_AutoDetectSeparators_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern as AutoDetectSeparators: a plain flag stored on the native object.
  /// </summary>
  public bool DetectTiledPages {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_DetectTiledPages_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_DetectTiledPages_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

/*!
Gets or sets the decimal separator character.
*/
  public DordeRo.Converters.Plumbing.DecimalSeparator DecimalSeparator {
    set {
      // The enum crosses as an int; this wrapper passes any integer cast to DecimalSeparator
      // through as is, and the getter returns whatever number native code holds.
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_DecimalSeparator_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_DecimalSeparator_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.DecimalSeparator)ret;
    } 
  }

  /*! Gets or sets the format of the data being converted */
  public DordeRo.Converters.Plumbing.DataExportFormat ExportFormat {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_ExportFormat_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_ExportFormat_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.DataExportFormat)ret;
    } 
  }

/*!
Gets or sets the thousands separator character.
*/
  public DordeRo.Converters.Plumbing.ThousandsSeparator ThousandsSeparator {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_ThousandsSeparator_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_ThousandsSeparator_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.ThousandsSeparator)ret;
    } 
  }

  /*! Gets or sets how each PDF page will be converted. */
  public DordeRo.Converters.Plumbing.ExcelTablesOnSheet SingleTable {
    set {
      // Despite the name, the value is an ExcelTablesOnSheet enum, sent to native code as an int
      // like the other enum properties.
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_SingleTable_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_SingleTable_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.ExcelTablesOnSheet)ret;
    } 
  }

  /*! Gets or sets the line terminator used in the output. */
  public DordeRo.Converters.Plumbing.LineTerminator LineTerminator {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_LineTerminator_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_LineTerminator_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.LineTerminator)ret;
    } 
  }

  /*! Determines whether the converted data will be output in the format of a CSV, Excel, or text file */
  public DordeRo.Converters.Plumbing.DataDocumentType OutputType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_OutputType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_OutputType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.DataDocumentType)ret;
    } 
  }

  /*! Gets or sets the delimiter option used in the output. */
  public DordeRo.Converters.Plumbing.DelimiterOptions DelimiterOption {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_DelimiterOption_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_DelimiterOption_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.DelimiterOptions)ret;
    } 
  }

  /* This method initializes the callbacks set between the C# host code and the swig wrapper code. */
  private void SwigDirectorConnect() {
    // A delegate is created only for a method that a subclass overrides; for the others the field
    // stays null, and that null is what the connect call receives.
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) swigDelegate0 = new SwigDelegatePdfToDataConverter_0(SwigDirectorMethodConvert);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) swigDelegate1 = new SwigDelegatePdfToDataConverter_1(SwigDirectorMethodAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) swigDelegate2 = new SwigDelegatePdfToDataConverter_2(SwigDirectorMethodAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3)) swigDelegate3 = new SwigDelegatePdfToDataConverter_3(SwigDirectorMethodConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) swigDelegate4 = new SwigDelegatePdfToDataConverter_4(SwigDirectorMethodClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5)) swigDelegate5 = new SwigDelegatePdfToDataConverter_5(SwigDirectorMethodGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6)) swigDelegate6 = new SwigDelegatePdfToDataConverter_6(SwigDirectorMethodGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7)) swigDelegate7 = new SwigDelegatePdfToDataConverter_7(SwigDirectorMethodDoConversion);
    // OnProgress and OnWarning always pass this check because SwigDerivedClassHasMethod forces
    // true for them, so these two callbacks are always connected.
    if (SwigDerivedClassHasMethod("OnProgress", swigMethodTypes8)) swigDelegate8 = new SwigDelegatePdfToDataConverter_8(SwigDirectorMethodOnProgress);
    if (SwigDerivedClassHasMethod("OnWarning", swigMethodTypes9)) swigDelegate9 = new SwigDelegatePdfToDataConverter_9(SwigDirectorMethodOnWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10)) swigDelegate10 = new SwigDelegatePdfToDataConverter_10(SwigDirectorMethodCalcMemorySize);
    // The delegates stay in instance fields so that they remain reachable as long as this object
    // is, because native code holds only function pointers, which do not keep the delegates alive.
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverter_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Looks up the method on the runtime type, public or not, with exactly the given parameter
    // types, so the right AddSourceFile overload is found.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // For a plain PdfToDataConverter the declaring type is PdfToDataConverter itself, and
    // IsSubclassOf is false for the same type. For a class Sub that overrides Convert,
    // DeclaringType is Sub and the result is true.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PdfToDataConverter));
    // These two names count as overridden whatever reflection found.
    if ((methodName == "OnProgress") || (methodName == "OnWarning"))
      hasDerivedMethod = true;
    return hasDerivedMethod;
  }

  /// <summary>
  /// Callback signatures use the cdecl convention native code calls them with. Each number matches
  /// the method index used by the swigMethodTypes arrays and the swigDelegate fields, for example 3
  /// for ConvertTo.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToDataConverter_0();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToDataConverter_1([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToDataConverter_2(IntPtr document);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToDataConverter_3([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToDataConverter_4();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToDataConverter_5();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToDataConverter_6();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate IntPtr SwigDelegatePdfToDataConverter_7(IntPtr sourceFile);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToDataConverter_8(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToDataConverter_9(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToDataConverter_10();

  /// <summary>
  /// Parameter-type lists for the reflection lookup; an empty array selects the parameterless
  /// method. Lists 8 and 9 give the parameter types of OnProgress and OnWarning.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{  };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[]{ typeof(DordeRo.Plumbing.Document) };
  private static Type[] swigMethodTypes3 = new Type[]{ typeof(string), typeof(bool) };
  private static Type[] swigMethodTypes4 = new Type[]{  };
  private static Type[] swigMethodTypes5 = new Type[]{  };
  private static Type[] swigMethodTypes6 = new Type[]{  };
  private static Type[] swigMethodTypes7 = new Type[]{ typeof(Converter.SourceFile) };
  private static Type[] swigMethodTypes8 = new Type[]{ typeof(ProgressEventArgs) };
  private static Type[] swigMethodTypes9 = new Type[]{ typeof(WarningEventArgs) };
  private static Type[] swigMethodTypes10 = new Type[]{  };
  private SwigDelegatePdfToDataConverter_0 swigDelegate0;
  private SwigDelegatePdfToDataConverter_1 swigDelegate1;
  private SwigDelegatePdfToDataConverter_2 swigDelegate2;
  private SwigDelegatePdfToDataConverter_3 swigDelegate3;
  private SwigDelegatePdfToDataConverter_4 swigDelegate4;
  private SwigDelegatePdfToDataConverter_5 swigDelegate5;
  private SwigDelegatePdfToDataConverter_6 swigDelegate6;
  private SwigDelegatePdfToDataConverter_7 swigDelegate7;
  private SwigDelegatePdfToDataConverter_8 swigDelegate8;
  private SwigDelegatePdfToDataConverter_9 swigDelegate9;
  private SwigDelegatePdfToDataConverter_10 swigDelegate10;

  private void SwigDirectorMethodConvert()
  {
    // Native code calls this when it dispatches Convert to the managed side; it runs the subclass
    // override.
    Convert();
}

  private void SwigDirectorMethodAddSourceFile__SWIG_0([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath)
  {
    AddSourceFile(fullpath);
  }

  private void SwigDirectorMethodAddSourceFile__SWIG_1(IntPtr document)
  {
    // A zero pointer becomes null; otherwise the pointer is wrapped in a new Document, with both
    // flags true, before the override sees it.
    AddSourceFile
    ((document == IntPtr.Zero) ? null : new DordeRo.Plumbing.Document(document, true, true));
  }

  private int SwigDirectorMethodConvertTo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite)
  {
    // The override's ConversionStatus goes back to native code as its underlying int.
    return (int)ConvertTo(fullpath, overwrite);
  }

  private void SwigDirectorMethodClose()
  {
    Close();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private string SwigDirectorMethodGetSourceFileExtension()
  {
    return GetSourceFileExtension();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private string SwigDirectorMethodGetOutputFileExtension()
  {
    return GetOutputFileExtension();
  }

  private IntPtr SwigDirectorMethodDoConversion(IntPtr sourceFile)
  {
    // The SourceFile wrapper lives only for this call and is disposed when it returns.
    using(Converter.SourceFile __tempinobj_sourceFile = new Converter.SourceFile(sourceFile, true, true)) {
    return ((System.Func<IntPtr>)delegate(){using(var ret = DoConversion
        (__tempinobj_sourceFile)) {
          // The handle is taken from the result before the using block disposes the managed
          // wrapper, and that raw pointer is what native code receives.
          var cPtr = ret.DetachNativeHandle();
          return cPtr;
        }}) ();

}
  }

  private void SwigDirectorMethodOnProgress(IntPtr args)
  {
    // A zero pointer becomes null; otherwise it is wrapped in a ProgressEventArgs, with true as
    // the flag, before OnProgress runs.
    OnProgress(args == IntPtr.Zero ? null : new ProgressEventArgs(args, true));
  }

  private void SwigDirectorMethodOnWarning(IntPtr args)
  {
    // Same as the progress callback, with WarningEventArgs passed to OnWarning.
    OnWarning(args == IntPtr.Zero ? null : new WarningEventArgs(args, true));
  }

  private int SwigDirectorMethodCalcMemorySize()
  {
    return CalcMemorySize();
  }

}

}
