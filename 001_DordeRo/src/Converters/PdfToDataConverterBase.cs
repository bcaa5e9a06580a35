/*
 * Wraps a native PDF-to-data converter so .NET code can set its export options, add sources and
 * run conversions, and so a .NET subclass can override its virtual steps. Each managed call
 * forwards the stored native handle to a DordeRoNativePINVOKE entry point, then rethrows any
 * exception the native side left pending. At construction the class checks, by reflection, which
 * virtual methods a subclass overrides. It hands native code a delegate for each such method, so
 * native calls reach the override, while methods that are not overridden stay on the native path.
 * Native memory is either owned and deleted in Dispose, or borrowed and left alone, and the size
 * reported to the GC is added and removed in matching amounts.
 */
namespace DordeRo.Converters
{
    /// <summary>
    /// Subclasses can override Convert, AddSourceFile, ConvertTo, Close, the extension getters,
    /// DoConversion and CalcMemorySize; SwigDirectorConnect is what makes native code see those
    /// overrides.
    /// </summary>
    public class PdfToDataConverterBase : PdfToOfficeDocumentConverter
    {
        /// <summary>
        /// Native pointer for this derived view; the base class gets its own upcast pointer in the
        /// constructor, so the two handles are kept apart.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        
        /// <summary>
        /// True when this wrapper must delete the native object; Dispose clears it before deleting,
        /// so the delete runs at most once per wrapper.
        /// </summary>
        private bool swigCMemOwnDerived;
        
        /// <summary>
        /// Bytes reported to the GC as memory pressure; Dispose removes exactly this amount and
        /// then zeroes it.
        /// </summary>
        private int nativeSize;
        
        /// <summary>
        /// The delegate fields keep each callback reachable from this object for as long as it
        /// lives, because native code holds only the function pointers passed in
        /// SwigDirectorConnect and those do not keep the delegates alive.
        /// </summary>
        private PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_0 swigDelegate0;
        
        private PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_1 swigDelegate1;
        
        private PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_2 swigDelegate2;
        
        private PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_3 swigDelegate3;
        
        private PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_4 swigDelegate4;
        
        private PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_5 swigDelegate5;
        
        private PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_6 swigDelegate6;
        
        private PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_7 swigDelegate7;
        
        private PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_8 swigDelegate8;
        
        private PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_9 swigDelegate9;
        
        private PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_10 swigDelegate10;
        
        /// <summary>
        /// The base receives the upcast pointer with ownership true and size calculation false,
        /// while this level records its own ownership and does the size accounting, so pressure is
        /// added once rather than at both levels.
        /// </summary>
        internal PdfToDataConverterBase(System.IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_SWIGSmartPtrUpcast(cPtr), true, false)
        {
            this.swigCMemOwnDerived = cMemoryOwn;
            this.swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
            if (System.IntPtr.Zero != cPtr)
            {
                // Pressure is added only for a non-null pointer with calcMemSize set and a
                // positive size; for example, a reported size of 4096 adds 4096 here, and Dispose
                // later removes the same 4096.
                if (calcMemSize && (this.nativeSize = base.GetMemorySize()) > 0) System.GC.AddMemoryPressure(this.nativeSize);
            }
        }
        
        /// <summary>
        /// A null wrapper maps to a zero handle, so native calls can receive "no object" without a
        /// null check at each call site.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef getCPtr(PdfToDataConverterBase obj)
        {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Finalizer path for wrappers that were never disposed; Dispose suppresses finalization,
        /// so an object that was already disposed does not come back through here.
        /// </summary>
        ~PdfToDataConverterBase()
        {
            Dispose();
        }
        
        /// <summary>
        /// The lock makes the ownership test, the delete and the clearing of the handle one step,
        /// so a Dispose on another thread cannot delete the native object a second time.
        /// </summary>
        public override void Dispose()
        {
            lock (this)
            {
                if (this.swigCPtr.Handle != System.IntPtr.Zero)
                {
                    if (this.swigCMemOwnDerived)
                    {
                        // The flag is cleared before the delete, so a repeated Dispose finds
                        // nothing left to free.
                        this.swigCMemOwnDerived = false;
                        DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToDataConverterBase(this.swigCPtr);
                    }
                    // The handle is zeroed even when the object was borrowed, so this wrapper
                    // stops referring to native memory it no longer controls.
                    this.swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
                base.Dispose();
                // Pressure is removed only when it was added, and nativeSize is zeroed so that a
                // second Dispose does not remove it again.
                if (this.nativeSize > 0)
                {
                    System.GC.RemoveMemoryPressure(this.nativeSize);
                    this.nativeSize = 0;
                }
            }
        }
        
        /// <summary>
        /// Creates an owned native object with size accounting turned on, then wires up overrides;
        /// the handle must already be stored by the chained constructor before SwigDirectorConnect
        /// passes it to native code.
        /// </summary>
        public PdfToDataConverterBase() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToDataConverterBase(), true, true)
        {
            // Native failures are stored in SWIGPendingException rather than thrown across the
            // boundary, so this check must follow every native call to bring the error into .NET.
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            SwigDirectorConnect();
        }
        
        public System.Text.Encoding Encoding
        {
            get
            {
                // The native side stores the encoding as a code page number; the getter rebuilds
                // an Encoding from it, so a stored 1252 comes back as the Encoding for code page
                // 1252.
                return System.Text.Encoding.GetEncoding(this.GetEncoding());
            }
            set
            {
                // Only the code page crosses to native code, and a null value throws here before
                // any native call is made.
                this.SetEncoding(value.CodePage);
            }
        }
        
        /// <summary>
        /// Private raw accessor behind Encoding; it returns the plain integer code page.
        /// </summary>
        private int GetEncoding()
        {
            int result = DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_GetEncoding(this.swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return result;
        }
        
        /// <summary>
        /// Private raw setter behind Encoding; it takes the integer code page.
        /// </summary>
        private void SetEncoding(int value)
        {
            DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_SetEncoding(this.swigCPtr, value);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The same dispatch shape is used by every virtual member below: the explicit native entry
        /// is used when a subclass overrides the method, so that a base call from the override runs
        /// the native implementation instead of being sent back to the override again.
        /// </summary>
        public override void Convert()
        {
            // For a plain PdfToDataConverterBase, SwigDerivedClassHasMethod is false, because the
            // declaring type is the class itself and not a subclass, so the ordinary native
            // Convert is called.
            if (this.SwigDerivedClassHasMethod("Convert", PdfToDataConverterBase.swigMethodTypes0)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_ConvertSwigExplicitPdfToDataConverterBase(this.swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_Convert(this.swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The string overload and the Document overload are told apart by swigMethodTypes1 and
        /// swigMethodTypes2, so overriding one does not reroute the other.
        /// </summary>
        public override void AddSourceFile(string fullpath)
        {
            if (this.SwigDerivedClassHasMethod("AddSourceFile", PdfToDataConverterBase.swigMethodTypes1)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_AddSourceFileSwigExplicitPdfToDataConverterBase__SWIG_0(this.swigCPtr, fullpath); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_AddSourceFile__SWIG_0(this.swigCPtr, fullpath);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The native pointer of the Document is passed and the wrapper's ownership is left
        /// unchanged; a null document becomes a zero handle through getCPtr.
        /// </summary>
        public override void AddSourceFile(DordeRo.Plumbing.Document document)
        {
            if (this.SwigDerivedClassHasMethod("AddSourceFile", PdfToDataConverterBase.swigMethodTypes2)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_AddSourceFileSwigExplicitPdfToDataConverterBase__SWIG_1(this.swigCPtr, DordeRo.Plumbing.Document.getCPtr(document)); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_AddSourceFile__SWIG_1(this.swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite)
        {
            // The native status comes back as an int and is cast to ConversionStatus; this cast
            // must stay in step with the reverse cast in SwigDirectorConvertTo.
            DordeRo.Converters.Plumbing.ConversionStatus result = (DordeRo.Converters.Plumbing.ConversionStatus)(this.SwigDerivedClassHasMethod("ConvertTo", PdfToDataConverterBase.swigMethodTypes3) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_ConvertToSwigExplicitPdfToDataConverterBase(this.swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_ConvertTo(this.swigCPtr, fullpath, overwrite));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return result;
        }
        
        /// <summary>
        /// Protected virtual hook that native code can route to an override through swigDelegate4.
        /// </summary>
        protected virtual void Close()
        {
            if (this.SwigDerivedClassHasMethod("Close", PdfToDataConverterBase.swigMethodTypes4)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_CloseSwigExplicitPdfToDataConverterBase(this.swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_Close(this.swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Returns the extension string from the override when there is one, and from the native
        /// implementation otherwise.
        /// </summary>
        protected virtual string GetSourceFileExtension()
        {
            string result = this.SwigDerivedClassHasMethod("GetSourceFileExtension", PdfToDataConverterBase.swigMethodTypes5) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_GetSourceFileExtensionSwigExplicitPdfToDataConverterBase(this.swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_GetSourceFileExtension(this.swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return result;
        }
        
        protected virtual string GetOutputFileExtension()
        {
            string result = this.SwigDerivedClassHasMethod("GetOutputFileExtension", PdfToDataConverterBase.swigMethodTypes6) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_GetOutputFileExtensionSwigExplicitPdfToDataConverterBase(this.swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_GetOutputFileExtension(this.swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return result;
        }
        
        /// <summary>
        /// Either path returns a raw native pointer, which is wrapped before the pending-exception
        /// check.
        /// </summary>
        protected virtual DordeRo.Converters.Plumbing.IConversionResult DoConversion(Converter.SourceFile sourceFile)
        {
            System.IntPtr cPtr = this.SwigDerivedClassHasMethod("DoConversion", PdfToDataConverterBase.swigMethodTypes7) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_DoConversionSwigExplicitPdfToDataConverterBase(this.swigCPtr, Converter.SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_DoConversion(this.swigCPtr, Converter.SourceFile.getCPtr(sourceFile));
            // The result is wrapped with ownership false, so disposing it does not delete native
            // memory that this wrapper does not own.
            DordeRo.Converters.Plumbing.IConversionResult result = DordeRoNativePINVOKE.makeIConversionResult(cPtr, false);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return result;
        }
        
        /// <summary>
        /// Native size query behind the memory-pressure accounting; a subclass can override it
        /// through swigDelegate10.
        /// </summary>
        protected virtual int CalcMemorySize()
        {
            int result = this.SwigDerivedClassHasMethod("CalcMemorySize", PdfToDataConverterBase.swigMethodTypes10) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_CalcMemorySizeSwigExplicitPdfToDataConverterBase(this.swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_CalcMemorySize(this.swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return result;
        }
        
        /// <summary>
        /// Asks native code whether the given Converter really is this type; a zero result means it
        /// is not, and null is returned.
        /// </summary>
        internal static PdfToDataConverterBase DynamicCast(Converter value)
        {
            System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_DynamicCast(Converter.getCPtr(value));
            // A successful cast gives an owning wrapper with size accounting, so Dispose on the
            // result runs the native delete.
            return (cPtr == System.IntPtr.Zero) ? null : new PdfToDataConverterBase(cPtr, true, true);
        }
        
        /// <summary>
        /// Export settings from here on are plain native fields; each getter and setter makes one
        /// native call and then checks for a pending exception.
        /// </summary>
        public bool AutoDetectSeparators
        {
            get
            {
                bool result = DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_AutoDetectSeparators_get(this.swigCPtr);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
                return result;
            }
            set
            {
                DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_AutoDetectSeparators_set(this.swigCPtr, value);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            }
        }
        
        /// <summary>
        /// The enum travels as an int in both directions, so the numeric values of DecimalSeparator
        /// must match the native ones.
        /// </summary>
        public DordeRo.Converters.Plumbing.DecimalSeparator DecimalSeparator
        {
            get
            {
                DordeRo.Converters.Plumbing.DecimalSeparator result = (DordeRo.Converters.Plumbing.DecimalSeparator)DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_DecimalSeparator_get(this.swigCPtr);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
                return result;
            }
            set
            {
                DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_DecimalSeparator_set(this.swigCPtr, (int)value);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            }
        }
        
        /// <summary>
        /// The same int round trip applies to DataExportFormat.
        /// </summary>
        public DordeRo.Converters.Plumbing.DataExportFormat ExportFormat
        {
            get
            {
                DordeRo.Converters.Plumbing.DataExportFormat result = (DordeRo.Converters.Plumbing.DataExportFormat)DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_ExportFormat_get(this.swigCPtr);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
                return result;
            }
            set
            {
                DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_ExportFormat_set(this.swigCPtr, (int)value);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            }
        }
        
        public DordeRo.Converters.Plumbing.ThousandsSeparator ThousandsSeparator
        {
            get
            {
                DordeRo.Converters.Plumbing.ThousandsSeparator result = (DordeRo.Converters.Plumbing.ThousandsSeparator)DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_ThousandsSeparator_get(this.swigCPtr);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
                return result;
            }
            set
            {
                DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_ThousandsSeparator_set(this.swigCPtr, (int)value);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            }
        }
        
        /// <summary>
        /// Although the property is named SingleTable, its type is ExcelTablesOnSheet, and its
        /// value is passed through as an int like the others.
        /// </summary>
        public DordeRo.Converters.Plumbing.ExcelTablesOnSheet SingleTable
        {
            get
            {
                DordeRo.Converters.Plumbing.ExcelTablesOnSheet result = (DordeRo.Converters.Plumbing.ExcelTablesOnSheet)DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_SingleTable_get(this.swigCPtr);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
                return result;
            }
            set
            {
                DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_SingleTable_set(this.swigCPtr, (int)value);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            }
        }
        
        public DordeRo.Converters.Plumbing.LineTerminator LineTerminator
        {
            get
            {
                DordeRo.Converters.Plumbing.LineTerminator result = (DordeRo.Converters.Plumbing.LineTerminator)DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_LineTerminator_get(this.swigCPtr);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
                return result;
            }
            set
            {
                DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_LineTerminator_set(this.swigCPtr, (int)value);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            }
        }
        
        /// <summary>
        /// Selects the output document type; stored natively as an int.
        /// </summary>
        public DordeRo.Converters.Plumbing.DataDocumentType OutputType
        {
            get
            {
                DordeRo.Converters.Plumbing.DataDocumentType result = (DordeRo.Converters.Plumbing.DataDocumentType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_OutputType_get(this.swigCPtr);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
                return result;
            }
            set
            {
                DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_OutputType_set(this.swigCPtr, (int)value);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            }
        }
        
        /// <summary>
        /// The delimiter choice is kept natively as an int, like the other enum options.
        /// </summary>
        public DordeRo.Converters.Plumbing.DelimiterOptions DelimiterOption
        {
            get
            {
                DordeRo.Converters.Plumbing.DelimiterOptions result = (DordeRo.Converters.Plumbing.DelimiterOptions)DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_DelimiterOption_get(this.swigCPtr);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
                return result;
            }
            set
            {
                DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_DelimiterOption_set(this.swigCPtr, (int)value);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            }
        }
        
        /// <summary>
        /// Builds a delegate only for each method a subclass overrides, then passes all eleven to
        /// native code in a fixed order, with null for any method that is not overridden.
        /// </summary>
        private void SwigDirectorConnect()
        {
            if (this.SwigDerivedClassHasMethod("Convert", PdfToDataConverterBase.swigMethodTypes0)) this.swigDelegate0 = new PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_0(this.SwigDirectorConvert);
            if (this.SwigDerivedClassHasMethod("AddSourceFile", PdfToDataConverterBase.swigMethodTypes1)) this.swigDelegate1 = new PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_1(this.SwigDirectorAddSourceFile__SWIG_0);
            if (this.SwigDerivedClassHasMethod("AddSourceFile", PdfToDataConverterBase.swigMethodTypes2)) this.swigDelegate2 = new PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_2(this.SwigDirectorAddSourceFile__SWIG_1);
            if (this.SwigDerivedClassHasMethod("ConvertTo", PdfToDataConverterBase.swigMethodTypes3)) this.swigDelegate3 = new PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_3(this.SwigDirectorConvertTo);
            if (this.SwigDerivedClassHasMethod("Close", PdfToDataConverterBase.swigMethodTypes4)) this.swigDelegate4 = new PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_4(this.SwigDirectorClose);
            if (this.SwigDerivedClassHasMethod("GetSourceFileExtension", PdfToDataConverterBase.swigMethodTypes5)) this.swigDelegate5 = new PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_5(this.SwigDirectorGetSourceFileExtension);
            if (this.SwigDerivedClassHasMethod("GetOutputFileExtension", PdfToDataConverterBase.swigMethodTypes6)) this.swigDelegate6 = new PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_6(this.SwigDirectorGetOutputFileExtension);
            if (this.SwigDerivedClassHasMethod("DoConversion", PdfToDataConverterBase.swigMethodTypes7)) this.swigDelegate7 = new PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_7(this.SwigDirectorDoConversion);
            // FireProgress and FireWarning have no wrapper method in this class; their delegates
            // are created only when a subclass declares them, and they forward to OnProgress and
            // OnWarning.
            if (this.SwigDerivedClassHasMethod("FireProgress", PdfToDataConverterBase.swigMethodTypes8)) this.swigDelegate8 = new PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_8(this.SwigDirectorFireProgress);
            if (this.SwigDerivedClassHasMethod("FireWarning", PdfToDataConverterBase.swigMethodTypes9)) this.swigDelegate9 = new PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_9(this.SwigDirectorFireWarning);
            if (this.SwigDerivedClassHasMethod("CalcMemorySize", PdfToDataConverterBase.swigMethodTypes10)) this.swigDelegate10 = new PdfToDataConverterBase.SwigDelegatePdfToDataConverterBase_10(this.SwigDirectorCalcMemorySize);
            // The argument order, 0 through 10, is the contract with the native connect function,
            // so reordering these arguments would send callbacks to the wrong methods.
            DordeRoNativePINVOKE.DordeRo_Converters_PdfToDataConverterBase_director_connect(this.swigCPtr, this.swigDelegate0, this.swigDelegate1, this.swigDelegate2, this.swigDelegate3, this.swigDelegate4, this.swigDelegate5, this.swigDelegate6, this.swigDelegate7, this.swigDelegate8, this.swigDelegate9, this.swigDelegate10);
        }
        
        /// <summary>
        /// Finds the most-derived method that matches the given name and exact parameter types,
        /// then reports whether it is declared below PdfToDataConverterBase.
        /// </summary>
        private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes)
        {
            // IsSubclassOf is false for the type itself, so a method declared in this class or in
            // a base class counts as not overridden; only a declaration in a derived type yields
            // true.
            bool result = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(PdfToDataConverterBase));
            return result;
        }
        
        /// <summary>
        /// Callback target for native code; it calls the virtual method, so the override runs.
        /// </summary>
        private void SwigDirectorConvert()
        {
            this.Convert();
        }
        
        /// <summary>
        /// The custom marshaler named in the attribute turns the native string into the .NET
        /// fullpath string before the override is called.
        /// </summary>
        private void SwigDirectorAddSourceFile__SWIG_0([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")] string fullpath)
        {
            this.AddSourceFile(fullpath);
        }
        
        /// <summary>
        /// Native code passes a raw Document pointer, which is wrapped with ownership false, so the
        /// temporary wrapper never deletes the caller's object.
        /// </summary>
        private void SwigDirectorAddSourceFile__SWIG_1(System.IntPtr document)
        {
            this.AddSourceFile(new DordeRo.Plumbing.Document(document, false, true));
        }
        
        /// <summary>
        /// Returns the override's status as an int, the reverse of the cast in ConvertTo.
        /// </summary>
        private int SwigDirectorConvertTo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")] string fullpath, bool overwrite)
        {
            return (int)this.ConvertTo(fullpath, overwrite);
        }
        
        private void SwigDirectorClose()
        {
            this.Close();
        }
        
        /// <summary>
        /// The returned string is handed back to native code through the same custom string
        /// marshaler.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")]
        private string SwigDirectorGetSourceFileExtension()
        {
            return this.GetSourceFileExtension();
        }
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")]
        private string SwigDirectorGetOutputFileExtension()
        {
            return this.GetOutputFileExtension();
        }
        
        /// <summary>
        /// The native SourceFile is borrowed, with ownership false, for the duration of the call.
        /// </summary>
        private System.IntPtr SwigDirectorDoConversion(System.IntPtr sourceFile)
        {
            // Only the raw handle of the override's result is returned, so the managed wrapper
            // gives up nothing to native code.
            return DordeRo.Converters.Plumbing.IConversionResult.getCPtr(this.DoConversion(new Converter.SourceFile(sourceFile, false, true))).Handle;
        }
        
        /// <summary>
        /// Wraps the native progress arguments without taking ownership and raises them through
        /// OnProgress.
        /// </summary>
        private void SwigDirectorFireProgress(System.IntPtr args)
        {
            this.OnProgress(new ProgressEventArgs(args, false));
        }
        
        /// <summary>
        /// Wraps the native warning arguments without taking ownership and passes them to
        /// OnWarning.
        /// </summary>
        private void SwigDirectorFireWarning(System.IntPtr args)
        {
            this.OnWarning(new WarningEventArgs(args, false));
        }
        
        /// <summary>
        /// Lets native size accounting reach a CalcMemorySize override.
        /// </summary>
        private int SwigDirectorCalcMemorySize()
        {
            return this.CalcMemorySize();
        }
        
        /// <summary>
        /// Parameter type lists for the reflection lookup; entry N pairs with delegate N and with
        /// argument N of the connect call, and an empty array matches only the parameterless
        /// overload.
        /// </summary>
        private static System.Type[] swigMethodTypes0 = new System.Type[] {};
        
        /// <summary>
        /// A single string parameter selects AddSourceFile(string) rather than the Document
        /// overload.
        /// </summary>
        private static System.Type[] swigMethodTypes1 = new System.Type[] { typeof(string) };
        
        private static System.Type[] swigMethodTypes2 = new System.Type[] { typeof(DordeRo.Plumbing.Document) };
        
        /// <summary>
        /// The types must match the ConvertTo signature exactly, or the lookup will not find that
        /// overload.
        /// </summary>
        private static System.Type[] swigMethodTypes3 = new System.Type[] { typeof(string), typeof(bool) };
        
        private static System.Type[] swigMethodTypes4 = new System.Type[] {};
        
        private static System.Type[] swigMethodTypes5 = new System.Type[] {};
        
        private static System.Type[] swigMethodTypes6 = new System.Type[] {};
        
        /// <summary>
        /// Matches DoConversion, which takes Converter.SourceFile.
        /// </summary>
        private static System.Type[] swigMethodTypes7 = new System.Type[] { typeof(Converter.SourceFile) };
        
        /// <summary>
        /// Matches a FireProgress override that takes ProgressEventArgs.
        /// </summary>
        private static System.Type[] swigMethodTypes8 = new System.Type[] { typeof(ProgressEventArgs) };
        
        private static System.Type[] swigMethodTypes9 = new System.Type[] { typeof(WarningEventArgs) };
        
        private static System.Type[] swigMethodTypes10 = new System.Type[] {};
        
        /// <summary>
        /// Callback signatures handed to native code use the Cdecl convention and pointer-sized
        /// handles in place of wrapper objects.
        /// </summary>
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal delegate void SwigDelegatePdfToDataConverterBase_0();
        
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal delegate void SwigDelegatePdfToDataConverterBase_1([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")] string fullpath);
        
        /// <summary>
        /// Declared out of numeric order, but it pairs with index 10, the CalcMemorySize callback,
        /// because the connect call passes the delegates by position.
        /// </summary>
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal delegate int SwigDelegatePdfToDataConverterBase_10();
        
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal delegate void SwigDelegatePdfToDataConverterBase_2(System.IntPtr document);
        
        /// <summary>
        /// The ConvertTo callback returns its status as an int, matching SwigDirectorConvertTo.
        /// </summary>
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal delegate int SwigDelegatePdfToDataConverterBase_3([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")] string fullpath, bool overwrite);
        
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal delegate void SwigDelegatePdfToDataConverterBase_4();
        
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")]
        internal delegate string SwigDelegatePdfToDataConverterBase_5();
        
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")]
        internal delegate string SwigDelegatePdfToDataConverterBase_6();
        
        /// <summary>
        /// Takes and returns raw pointers, matching SwigDirectorDoConversion.
        /// </summary>
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal delegate System.IntPtr SwigDelegatePdfToDataConverterBase_7(System.IntPtr sourceFile);
        
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal delegate void SwigDelegatePdfToDataConverterBase_8(System.IntPtr args);
        
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal delegate void SwigDelegatePdfToDataConverterBase_9(System.IntPtr args);
    }
}
