/*
 * Wraps a native PDF-to-PowerPoint converter object in a managed class and forwards each operation
 * through DordeRoNativePINVOKE, rethrowing any exception the native side left pending after each
 * call. The constructors hand the upcast pointer to the base class, keep a separate handle here
 * and report the native object's size to the GC as memory pressure. Dispose undoes those steps in
 * reverse under a lock. For each virtual member a subclass overrides, SwigDirectorConnect gives
 * native code a delegate so native calls reach the override. The public methods then call the
 * explicit native entry point, which runs the native base implementation instead of calling back
 * into managed code. SwigDerivedClassHasMethod makes both of these choices by reflection.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Converters
{
	public class PdfToPowerPointConverterBase : PdfToOfficeDocumentConverter
	{
		/// <summary>
		/// Handle to the native object for this class; HandleRef keeps the wrapper alive during
		/// each P/Invoke call. It is reset to zero on Dispose and read by getCPtr.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// True when this wrapper must delete the native object; Dispose clears it before deleting,
		/// so the delete runs at most once.
		/// </summary>
		private bool swigCMemOwnDerived;
		/// <summary>
		/// Bytes reported through GC.AddMemoryPressure; zero means nothing was added and Dispose
		/// removes nothing.
		/// </summary>
		private int nativeSize;
		/// <summary>
		/// These fields keep the director delegates reachable so the GC does not collect them while
		/// native code still holds their function pointers; a field stays null when its member is
		/// not overridden.
		/// </summary>
		private SwigDelegatePdfToPowerPointConverterBase_0 swigDelegate0;
		private SwigDelegatePdfToPowerPointConverterBase_1 swigDelegate1;
		private SwigDelegatePdfToPowerPointConverterBase_2 swigDelegate2;
		private SwigDelegatePdfToPowerPointConverterBase_3 swigDelegate3;
		private SwigDelegatePdfToPowerPointConverterBase_4 swigDelegate4;
		private SwigDelegatePdfToPowerPointConverterBase_5 swigDelegate5;
		private SwigDelegatePdfToPowerPointConverterBase_6 swigDelegate6;
		private SwigDelegatePdfToPowerPointConverterBase_7 swigDelegate7;
		private SwigDelegatePdfToPowerPointConverterBase_8 swigDelegate8;
		private SwigDelegatePdfToPowerPointConverterBase_9 swigDelegate9;
		private SwigDelegatePdfToPowerPointConverterBase_10 swigDelegate10;

		/// <summary>
		/// The base receives the upcast pointer with its own fixed flags, while this level records
		/// the caller's ownership flag and adds memory pressure only when calcMemSize is true.
		/// </summary>
		internal PdfToPowerPointConverterBase(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true)
			: base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_SWIGSmartPtrUpcast(cPtr), true, false)
		{
			swigCMemOwnDerived = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
			// A zero pointer skips the size query, leaving nativeSize at 0, so Dispose later
			// removes no pressure.
			if (IntPtr.Zero != cPtr)
			{
				if (calcMemSize)
				{
					// Only a positive size is reported; for example 0 or -1 adds nothing and
					// leaves nativeSize unusable for removal.
					if ((nativeSize = GetMemorySize()) > 0)
						GC.AddMemoryPressure(nativeSize);
				}
			}
		}

		internal static HandleRef getCPtr(PdfToPowerPointConverterBase obj)
		{
			// A null wrapper maps to a zero handle, so native calls receive a null pointer instead
			// of the code throwing here.
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		/// <summary>
		/// The finalizer reuses Dispose, so an undisposed owned object is still deleted and its
		/// memory pressure removed.
		/// </summary>
		~PdfToPowerPointConverterBase()
		{
			Dispose();
		}

		/// <summary>
		/// Calling this twice is harmless: the second call finds a zero handle and nativeSize 0, so
		/// only base.Dispose and SuppressFinalize repeat. The lock serializes concurrent calls on
		/// one instance.
		/// </summary>
		public override void Dispose()
		{
			lock (this)
			{
				if (swigCPtr.Handle != IntPtr.Zero)
				{
					if (swigCMemOwnDerived)
					{
						// The flag is cleared before the delete, so a re-entrant or later call
						// cannot delete the same native object again.
						swigCMemOwnDerived = false;
						DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToPowerPointConverterBase(swigCPtr);
					}
					// The handle is zeroed even when this wrapper does not own the object, so the
					// wrapper stops referring to it in either case.
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				// After explicit disposal the finalizer has nothing left to do, so it is
				// suppressed.
				GC.SuppressFinalize(this);
				base.Dispose();
				// Removes exactly the amount added in the constructor, then zeroes it so the add
				// and the remove stay balanced.
				if (nativeSize > 0)
				{
					GC.RemoveMemoryPressure(nativeSize);
					nativeSize = 0;
				}
			}
		}

		/// <summary>
		/// Creates a native object owned by this wrapper. The director is connected only after the
		/// pending-exception check and after swigCPtr is set, because SwigDirectorConnect passes
		/// swigCPtr to native code.
		/// </summary>
		public PdfToPowerPointConverterBase()
			: this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToPowerPointConverterBase(), true, true)
		{
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			SwigDirectorConnect();
		}

		/// <summary>
		/// If a subclass overrides Convert() and calls base.Convert(), SwigDerivedClassHasMethod
		/// returns true and the explicit entry runs the native implementation. Dispatching
		/// virtually instead would call back into the override.
		/// </summary>
		public override void Convert()
		{
			if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
				DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_ConvertSwigExplicitPdfToPowerPointConverterBase__SWIG_0(swigCPtr);
			else
				DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_Convert__SWIG_0(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Same dispatch as Convert; swigMethodTypes1, which holds string, picks this overload
		/// rather than the Document one.
		/// </summary>
		public override void AddSourceFile(string fullpath)
		{
			if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
				DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_AddSourceFileSwigExplicitPdfToPowerPointConverterBase__SWIG_0(swigCPtr, fullpath);
			else
				DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_AddSourceFile__SWIG_0(swigCPtr, fullpath);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// A null document reaches native code as a zero pointer through Document.getCPtr.
		/// </summary>
		public override void AddSourceFile(DordeRo.Plumbing.Document document)
		{
			if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
				DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_AddSourceFileSwigExplicitPdfToPowerPointConverterBase__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
			else
				DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// The native call returns an int that is cast to ConversionStatus; the override check and
		/// the native call are joined in one expression before the exception check.
		/// </summary>
		public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite)
		{
			DordeRo.Converters.Plumbing.ConversionStatus retval = (DordeRo.Converters.Plumbing.ConversionStatus)(SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_ConvertToSwigExplicitPdfToPowerPointConverterBase(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_ConvertTo(swigCPtr, fullpath, overwrite));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return retval;
		}

		/// <summary>
		/// Plain pass-through to a native field; these properties are not virtual, so they take no
		/// part in director dispatch.
		/// </summary>
		public bool DetectLists
		{
			get
			{
				bool retval = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_DetectLists_get(swigCPtr);
					if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
							throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
					return retval;
			}			
			set
			{
				DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_DetectLists_set(swigCPtr, value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
							throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		public bool TextAnnotationsAsSpeakerNotes
		{
			get
			{
				bool retval = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_TextAnnotationsAsSpeakerNotes_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
							throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return retval;
			}			
			set
			{
				DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_TextAnnotationsAsSpeakerNotes_set(swigCPtr, value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
							throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		/// <summary>
		/// The enum crosses the boundary as int in both directions, so its managed values must
		/// match the native ones.
		/// </summary>
		public DordeRo.Converters.Plumbing.MarkupAnnotConversionType MarkupAnnotConversionType
		{ 
			get
			{
				DordeRo.Converters.Plumbing.MarkupAnnotConversionType retval = (DordeRo.Converters.Plumbing.MarkupAnnotConversionType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_MarkupAnnotConversionType_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
							throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return retval;
			} 			
			set
			{
				DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_MarkupAnnotConversionType_set(swigCPtr, (int)value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
							throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			} 
		}

		/// <summary>
		/// Protected virtual members like this one are native-side hooks; a subclass override is
		/// reached from native code through the delegate registered for it in SwigDirectorConnect.
		/// </summary>
		protected virtual void Close()
		{
			if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
				DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_CloseSwigExplicitPdfToPowerPointConverterBase(swigCPtr);
			else
				DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_Close(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		protected virtual string GetSourceFileExtension()
		{
			string retval = SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_GetSourceFileExtensionSwigExplicitPdfToPowerPointConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_GetSourceFileExtension(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return retval;
		}

		protected virtual string GetOutputFileExtension()
		{
			string retval = SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_GetOutputFileExtensionSwigExplicitPdfToPowerPointConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_GetOutputFileExtension(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return retval;
		}

		protected virtual DordeRo.Converters.Plumbing.IConversionResult DoConversion(Converter.SourceFile sourceFile)
		{
			// The returned native pointer is wrapped by makeIConversionResult before the pending
			// exception is checked, so a wrapper exists even when the call then throws.
			IntPtr retval = SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_DoConversionSwigExplicitPdfToPowerPointConverterBase(swigCPtr, Converter.SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_DoConversion(swigCPtr, Converter.SourceFile.getCPtr(sourceFile));
			DordeRo.Converters.Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult(retval, false);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Static one-shot conversion through a separate native entry; it needs no instance, and no
		/// director override can affect it.
		/// </summary>
		public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName)
		{
			DordeRo.Converters.Plumbing.ConversionStatus retval = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_Convert__SWIG_1(sourceFileName, destinationFileName);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return retval;
		} 
		
    public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName, bool overwrite) {
      DordeRo.Converters.Plumbing.ConversionStatus retval = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_Convert__SWIG_2(sourceFileName, destinationFileName, overwrite);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }
    
    /// <summary>
    /// The result of this hook can be overridden and reaches native code through delegate 10.
    /// </summary>
    protected virtual int CalcMemorySize() { 
      int retval = SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_CalcMemorySizeSwigExplicitPdfToPowerPointConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_CalcMemorySize(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return retval; 
    }

		/// <summary>
		/// A zero result means the native object is not of this type and gives null; otherwise a
		/// new wrapper is created with the ownership flag set to true and its memory size computed.
		/// </summary>
		internal static PdfToPowerPointConverterBase DynamicCast(Converter value)
		{
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_DynamicCast(Converter.getCPtr(value));
			PdfToPowerPointConverterBase ret = (cPtr == IntPtr.Zero) ? null : new PdfToPowerPointConverterBase(cPtr, true, true);
			return ret;
		}

		/// <summary>
		/// Builds delegates only for overridden members; the rest are passed as null, so native
		/// code can skip the managed callback for them. The argument order must match the native
		/// connect function's parameter order.
		/// </summary>
		private void SwigDirectorConnect()
		{
			if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
				swigDelegate0 = new SwigDelegatePdfToPowerPointConverterBase_0(SwigDirectorConvert__SWIG_0);
			if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
				swigDelegate1 = new SwigDelegatePdfToPowerPointConverterBase_1(SwigDirectorAddSourceFile__SWIG_0);
			if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
				swigDelegate2 = new SwigDelegatePdfToPowerPointConverterBase_2(SwigDirectorAddSourceFile__SWIG_1);
			if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
				swigDelegate3 = new SwigDelegatePdfToPowerPointConverterBase_3(SwigDirectorConvertTo);
			if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
				swigDelegate4 = new SwigDelegatePdfToPowerPointConverterBase_4(SwigDirectorClose);
			if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
				swigDelegate5 = new SwigDelegatePdfToPowerPointConverterBase_5(SwigDirectorGetSourceFileExtension);
			if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
				swigDelegate6 = new SwigDelegatePdfToPowerPointConverterBase_6(SwigDirectorGetOutputFileExtension);
			if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
				swigDelegate7 = new SwigDelegatePdfToPowerPointConverterBase_7(SwigDirectorDoConversion);
			// FireProgress and FireWarning are looked up by these names, and their callbacks raise
			// OnProgress and OnWarning.
			if (SwigDerivedClassHasMethod("FireProgress", swigMethodTypes8))
				swigDelegate8 = new SwigDelegatePdfToPowerPointConverterBase_8(SwigDirectorFireProgress);
			if (SwigDerivedClassHasMethod("FireWarning", swigMethodTypes9))
				swigDelegate9 = new SwigDelegatePdfToPowerPointConverterBase_9(SwigDirectorFireWarning);
			if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
				swigDelegate10 = new SwigDelegatePdfToPowerPointConverterBase_10(SwigDirectorCalcMemorySize);
			DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverterBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
		}

		/// <summary>
		/// GetMethod with exact parameter types finds the most-derived public or non-public
		/// instance method. For a plain PdfToPowerPointConverterBase, DeclaringType is this class
		/// itself and IsSubclassOf returns false. For a subclass that overrides the method,
		/// DeclaringType is that subclass and the result is true.
		/// </summary>
		private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes)
		{
			System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
			bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PdfToPowerPointConverterBase));
			return hasDerivedMethod;
		}

		private void SwigDirectorConvert__SWIG_0()
		{
			this.Convert();
		}

		/// <summary>
		/// Native strings arrive through the DordeRo.Interop.StringMarshaler custom marshaler
		/// before the managed override runs.
		/// </summary>
		private void SwigDirectorAddSourceFile__SWIG_0([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")] string fullpath)
		{
			AddSourceFile(fullpath);
		}

		private void SwigDirectorAddSourceFile__SWIG_1(IntPtr document)
		{
			// The raw native pointer is wrapped in a new Document so that the managed override
			// receives a managed object.
			AddSourceFile(new DordeRo.Plumbing.Document(document, false, true));
		}

		/// <summary>
		/// The managed ConversionStatus is returned to native code as int, matching delegate 3's
		/// return type.
		/// </summary>
		private int SwigDirectorConvertTo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")] string fullpath, bool overwrite)
		{
			return (int)ConvertTo(fullpath, overwrite);
		}

		private void SwigDirectorClose()
		{
			Close();
		}

		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")]
		private string SwigDirectorGetSourceFileExtension()
		{
			return GetSourceFileExtension();
		}

		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")]
		private string SwigDirectorGetOutputFileExtension()
		{
			return GetOutputFileExtension();
		}

		private IntPtr SwigDirectorDoConversion(IntPtr sourceFile)
		{
			// Wraps the native source file, runs the managed DoConversion and returns the raw
			// handle of its result to native code.
			return DordeRo.Converters.Plumbing.IConversionResult.getCPtr(DoConversion(new Converter.SourceFile(sourceFile, false, true))).Handle;
		}

		private void SwigDirectorFireProgress(IntPtr args)
		{
			// Native progress and warning arguments are wrapped and raised through the inherited
			// OnProgress and OnWarning.
			OnProgress(new ProgressEventArgs(args, false));
		}

		private void SwigDirectorFireWarning(IntPtr args)
		{
			OnWarning(new WarningEventArgs(args, false));
		}

		private int SwigDirectorCalcMemorySize()
		{
			return CalcMemorySize();
		}

		/// <summary>
		/// Each delegate uses Cdecl and must match the native callback signature for its position
		/// in director_connect.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		internal delegate void SwigDelegatePdfToPowerPointConverterBase_0();
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		internal delegate void SwigDelegatePdfToPowerPointConverterBase_1([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")] string fullpath);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		internal delegate void SwigDelegatePdfToPowerPointConverterBase_2(IntPtr document);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		internal delegate int SwigDelegatePdfToPowerPointConverterBase_3([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")] string fullpath, bool overwrite);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		internal delegate void SwigDelegatePdfToPowerPointConverterBase_4();
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")]
		internal delegate string SwigDelegatePdfToPowerPointConverterBase_5();
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")]
		internal delegate string SwigDelegatePdfToPowerPointConverterBase_6();
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		internal delegate IntPtr SwigDelegatePdfToPowerPointConverterBase_7(IntPtr sourceFile);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		internal delegate void SwigDelegatePdfToPowerPointConverterBase_8(IntPtr args);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		internal delegate void SwigDelegatePdfToPowerPointConverterBase_9(IntPtr args);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		internal delegate int SwigDelegatePdfToPowerPointConverterBase_10();

		/// <summary>
		/// These arrays pick the overload that SwigDerivedClassHasMethod checks; for example,
		/// arrays 1 and 2 tell the two AddSourceFile overloads apart, and an empty array matches
		/// only the parameterless method.
		/// </summary>
		private static Type[] swigMethodTypes0 = new Type[] { };
		private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
		private static Type[] swigMethodTypes2 = new Type[] { typeof(DordeRo.Plumbing.Document) };
		private static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(bool) };
		private static Type[] swigMethodTypes4 = new Type[] { };
		private static Type[] swigMethodTypes5 = new Type[] { };
		private static Type[] swigMethodTypes6 = new Type[] { };
		private static Type[] swigMethodTypes7 = new Type[] { typeof(Converter.SourceFile) };
		private static Type[] swigMethodTypes8 = new Type[] { typeof(ProgressEventArgs) };
		private static Type[] swigMethodTypes9 = new Type[] { typeof(WarningEventArgs) };
		private static Type[] swigMethodTypes10 = new Type[] { };
  }
}
