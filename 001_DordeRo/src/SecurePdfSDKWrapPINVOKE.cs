/*
 * Links the managed wrapper to the native "sdkwrp" library in two directions. First, it registers
 * managed callbacks that native code calls to raise .NET exceptions, build strings, report errors
 * and write stream data. Each helper class keeps its delegates in static fields and registers them
 * from its static constructor. The outer class's static fields create one instance of each helper,
 * so those registrations happen as part of initializing the outer class. Second, the make*
 * factories turn a raw native pointer into the most specific managed wrapper class: each wraps the
 * pointer in a non-owning probe, tries subtype DynamicCast checks in a fixed order, and builds the
 * first match with ownership true.
 */
using System;
using System.Runtime.InteropServices;

partial class SecurePdfSDKWrapPINVOKE {

  /// <summary>
  /// Turns native error reports into managed exceptions: each of the eleven callbacks builds one
  /// specific .NET exception type from a message and hands it to SWIGPendingException.Set.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// Shape every exception callback must match; native code passes only the message text, so the
    /// exception type is chosen by which delegate it calls.
    /// </summary>
    public delegate void SWIGDelegateException(string message);

    /// <summary>
    /// Each static field keeps its delegate reachable, so the garbage collector cannot reclaim it
    /// while native code still holds the function pointer made from it at registration.
    /// </summary>
    static SWIGDelegateException applicationDelegate = new SWIGDelegateException(SetPendingApplication);
    static SWIGDelegateException arithmeticDelegate = new SWIGDelegateException(SetPendingArithmetic);
    static SWIGDelegateException divideByZeroDelegate = new SWIGDelegateException(SetPendingDivideByZero);
    static SWIGDelegateException indexOutOfRangeDelegate = new SWIGDelegateException(SetPendingIndexOutOfRange);
    static SWIGDelegateException invalidCastDelegate = new SWIGDelegateException(SetPendingInvalidCast);
    static SWIGDelegateException invalidOperationDelegate = new SWIGDelegateException(SetPendingInvalidOperation);
    static SWIGDelegateException ioDelegate = new SWIGDelegateException(SetPendingIO);
    static SWIGDelegateException nullReferenceDelegate = new SWIGDelegateException(SetPendingNullReference);
    static SWIGDelegateException outOfMemoryDelegate = new SWIGDelegateException(SetPendingOutOfMemory);
    static SWIGDelegateException overflowDelegate = new SWIGDelegateException(SetPendingOverflow);
    static SWIGDelegateException systemDelegate = new SWIGDelegateException(SetPendingSystem);

    /// <summary>
    /// The eleven delegate arguments are positional, so their order here must match the order the
    /// native entry point reads them in; swapping two would make native code raise, say, an
    /// overflow as a divide-by-zero.
    /// </summary>
    [DllImport("sdkwrp", EntryPoint="CSharp_DordeRo_Pdf_SWIGPendingException_Set")]
    public static extern void SWIGRegisterExceptionCallbacks_DordeRo_Pdf(SWIGDelegateException applicationDelegate, SWIGDelegateException arithmeticDelegate, SWIGDelegateException divideByZeroDelegate, SWIGDelegateException indexOutOfRangeDelegate, SWIGDelegateException invalidCastDelegate, SWIGDelegateException invalidOperationDelegate, SWIGDelegateException ioDelegate, SWIGDelegateException nullReferenceDelegate, SWIGDelegateException outOfMemoryDelegate, SWIGDelegateException overflowDelegate, SWIGDelegateException systemExceptionDelegate);

    /// <summary>
    /// Whatever SWIGPendingException.Retrieve returns is attached as InnerException of the new
    /// exception, so a new report is chained onto the exception already pending rather than
    /// standing alone. Every SetPending method below follows this same pattern.
    /// </summary>
    static void SetPendingApplication(string message) {
      SWIGPendingException.Set(new System.ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingArithmetic(string message) {
      SWIGPendingException.Set(new System.ArithmeticException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingDivideByZero(string message) {
      SWIGPendingException.Set(new System.DivideByZeroException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIndexOutOfRange(string message) {
      SWIGPendingException.Set(new System.IndexOutOfRangeException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidCast(string message) {
      SWIGPendingException.Set(new System.InvalidCastException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidOperation(string message) {
      SWIGPendingException.Set(new System.InvalidOperationException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// IOException is the only one of the eleven types taken from System.IO rather than System.
    /// </summary>
    static void SetPendingIO(string message) {
      SWIGPendingException.Set(new System.IO.IOException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingNullReference(string message) {
      SWIGPendingException.Set(new System.NullReferenceException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOutOfMemory(string message) {
      SWIGPendingException.Set(new System.OutOfMemoryException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOverflow(string message) {
      SWIGPendingException.Set(new System.OverflowException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingSystem(string message) {
      SWIGPendingException.Set(new System.SystemException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// Runs once, when SWIGExceptionHelper is first initialized. All eleven delegate fields are
    /// already assigned by then, because static field initializers run before the static
    /// constructor body.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_DordeRo_Pdf(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
    }
  }

  /// <summary>
  /// Creating the instance forces the static constructor above to run, so the exception callbacks
  /// are registered while this class initializes.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Gives native code a callback that produces a managed string from a native character string.
  /// </summary>
  public class SWIGStringHelper {

    /// <summary>
    /// Native code passes the string in and receives a string back through the same delegate.
    /// </summary>
    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Held in a static field so the delegate stays reachable for as long as native code may call
    /// it.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    /// <summary>
    /// Native code receives a function pointer for stringDelegate and can call it whenever it needs
    /// a managed string.
    /// </summary>
    [DllImport("sdkwrp", EntryPoint="CSharp_DordeRo_Pdf_SWIGStringHelper_CreateStringCallback")]
    public static extern void SWIGRegisterStringCallback_DordeRo_Pdf(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// Returns its argument unchanged. The conversion between native characters and a .NET string
    /// is done by the interop marshaller when native code invokes the delegate, both for the
    /// argument and for the returned value.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// Registers the string callback once, when this helper class is first initialized.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback_DordeRo_Pdf(stringDelegate);
    }
  }

  /// <summary>
  /// Creating the instance triggers SWIGStringHelper's static constructor, registering the string
  /// callback during this class's initialization.
  /// </summary>
  protected static SWIGStringHelper swigStringHelper = new SWIGStringHelper();

  /// <summary>
  /// Same pattern as SWIGStringHelper, but native code passes wide text as a pointer plus a length
  /// instead of a marshalled string.
  /// </summary>
  public class SWIGWStringHelper {

    /// <summary>
    /// size is a count of characters, not bytes, as CreateWString's use of PtrToStringUni shows.
    /// </summary>
    public delegate string SWIGWStringDelegate(System.IntPtr data, int size);
    /// <summary>
    /// Static so the delegate outlives the registration call and stays valid for native callers.
    /// </summary>
    static SWIGWStringDelegate wstringDelegate = new SWIGWStringDelegate(CreateWString);

    [DllImport("sdkwrp", EntryPoint="CSharp_DordeRo_Pdf_SWIGWStringHelper_CreateWStringCallback")]
    public static extern void SWIGRegisterWStringCallback_DordeRo_Pdf(SWIGWStringDelegate wstringDelegate);

    /// <summary>
    /// PtrToStringUni reads size UTF-16 code units from data. For example, size 5 copies 10 bytes.
    /// The text need not be null-terminated because the length is passed explicitly, and embedded
    /// null characters inside that length are kept.
    /// </summary>
    static string CreateWString(System.IntPtr data, int size) {
      return System.Runtime.InteropServices.Marshal.PtrToStringUni(data, size);
    }

    /// <summary>
    /// Registers the wide-string callback once, at first initialization of this helper.
    /// </summary>
    static SWIGWStringHelper() {
      SWIGRegisterWStringCallback_DordeRo_Pdf(wstringDelegate);
    }
  }

  /// <summary>
  /// Creating the instance forces SWIGWStringHelper's static constructor to run, so the wide-string
  /// callback is registered.
  /// </summary>
  protected static SWIGWStringHelper swigWStringHelper = new SWIGWStringHelper();


	// This is used so that we are absolutely certain that the delegates won't 
	// be GCed while in use
	class SolidExceptionHelper
	{

		/// <summary>
		/// Registers a managed error callback that native code can call with an integer code and a
		/// description.
		/// </summary>
		[DllImport("sdkwrp", EntryPoint="CSharp_SolidExceptionHelper_RegisterHandler")]
		public static extern void RegisterHandler(solidExceptionDelegate d);

		/// <summary>
		/// Native code supplies an integer code and a text description for each error it reports.
		/// </summary>
		public delegate void solidExceptionDelegate(int code, string description);

		/// <summary>
		/// Binds the error callback to SolidException.FireHandler, so native error reports reach it
		/// with the code and description passed through unchanged.
		/// </summary>
		static solidExceptionDelegate d1 = new solidExceptionDelegate(SolidException.FireHandler);

		/// <summary>
		/// d1 is already assigned when this runs, because static field initializers execute before
		/// the static constructor body.
		/// </summary>
		static SolidExceptionHelper()
		{
			RegisterHandler(d1);
		}
	}

	/// <summary>
	/// Creating the instance triggers SolidExceptionHelper's static constructor, so the error
	/// handler is registered as part of initializing the outer class.
	/// </summary>
	private static SolidExceptionHelper solidExceptionHelper = new SolidExceptionHelper();


	// This is used so that we are absolutely certain that the delegates won't 
	// be GCed while in use
	class SolidIWiterHelper
	{
		/// <summary>
		/// Registers a write callback that native code calls to push data out through managed code.
		/// </summary>
		[DllImport("sdkwrp", EntryPoint="CSharp_SolidIWiterHelper_RegisterHandler")]
		public static extern void RegisterHandler(solidWriteStreamDelegate d);

		/// <summary>
		/// Native code passes a buffer pointer and its size; the int returned by the handler goes
		/// back to the native caller.
		/// </summary>
		public delegate int solidWriteStreamDelegate(System.IntPtr ptr, int size);

		/// <summary>
		/// Binds the write callback to IWriter.WriteWrapper, held statically so it stays valid for
		/// native callers.
		/// </summary>
		static solidWriteStreamDelegate d1 = new solidWriteStreamDelegate(IWriter.WriteWrapper);

		/// <summary>
		/// The field initializer for d1 has run before this body, so a non-null delegate is
		/// registered.
		/// </summary>
		static SolidIWiterHelper()
		{
			RegisterHandler(d1);
		}
	}

	/// <summary>
	/// Creating the instance forces SolidIWiterHelper's static constructor to run, registering the
	/// write callback during this class's initialization.
	/// </summary>
	private static SolidIWiterHelper solidIWiterHelper = new SolidIWiterHelper();

	/// <summary>
	/// Resolves a native pointer to the most specific PdfItem wrapper. The owner argument is
	/// reassigned to true on the next line, so every wrapper this method builds gets ownership
	/// true, whatever the caller passed.
	/// </summary>
	public static global::DordeRo.Pdf.Plumbing.PdfItem makePdfItem(global::System.IntPtr cPtr, bool owner) {
		owner = true;
		global::DordeRo.Pdf.Plumbing.PdfItem ret = null;
		// A zero pointer returns null straight away, without any probing.
		if (global::System.IntPtr.Zero == cPtr) return ret;

		// The probe is created with ownership false and is used only for the DynamicCast checks
		// below. Whenever a check matches, a fresh wrapper on the same pointer replaces it.
		ret = new global::DordeRo.Pdf.Plumbing.PdfItem(cPtr, false);

		// The first check that returns non-null wins. Derived classes come ahead of the classes
		// they derive from, as the other factories show by assigning them to base-typed variables:
		// PdfUriDictionary and PdfGoTo ahead of PdfAction, PdfLink ahead of PdfAnnot, PdfKids and
		// PdfRectangle ahead of PdfArray. A new subtype must be placed ahead of every class it
		// derives from.
		if (global::DordeRo.Pdf.Plumbing.PdfUriDictionary.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfUriDictionary(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfLink.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfLink(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfGoTo.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfGoTo(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfPages.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfPages(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfPage.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfPage(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfOutlines.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfOutlines(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfOutlineItem.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfOutlineItem(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfAction.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfAction(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfAnnot.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfAnnot(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfFont.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfFont(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfKids.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfKids(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfRectangle.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfRectangle(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfStreamObject.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfStreamObject(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfString.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfString(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfDictionary.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfDictionary(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfArray.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfArray(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfReference.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfReference(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfObject.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfObject(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfNumber.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfNumber(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfNull.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfNull(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfName.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfName(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfBoolean.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfBoolean(cPtr, owner);
		} else if (owner) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfItem(cPtr, owner);
		}
		return ret;
	}
	/// <summary>
	/// Same probe-then-rebuild pattern, limited to PdfArray's two subtypes. For a pointer where the
	/// PdfKids probe is null and the PdfRectangle probe is not, the result is new
	/// PdfRectangle(cPtr, true).
	/// </summary>
	public static global::DordeRo.Pdf.Plumbing.PdfArray makePdfArray(global::System.IntPtr cPtr, bool owner) {
		owner = true;
		global::DordeRo.Pdf.Plumbing.PdfArray ret = null;
		if (global::System.IntPtr.Zero == cPtr) return ret;

		ret = new global::DordeRo.Pdf.Plumbing.PdfArray(cPtr, false);

		// PdfKids is tested first, so a pointer that both probes accepted would come back as
		// PdfKids.
		if (global::DordeRo.Pdf.Plumbing.PdfKids.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfKids(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfRectangle.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfRectangle(cPtr, owner);
		} else if (owner) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfArray(cPtr, owner);
		}
		return ret;
	}
	/// <summary>
	/// Resolves a dictionary pointer using the same relative order as the dictionary branch of
	/// makePdfItem, without the array and scalar types.
	/// </summary>
	public static global::DordeRo.Pdf.Plumbing.PdfDictionary makePdfDictionary(global::System.IntPtr cPtr, bool owner) {
		owner = true;
		global::DordeRo.Pdf.Plumbing.PdfDictionary ret = null;
		if (global::System.IntPtr.Zero == cPtr) return ret;

		ret = new global::DordeRo.Pdf.Plumbing.PdfDictionary(cPtr, false);

		// PdfUriDictionary and PdfGoTo are checked before PdfAction, and PdfLink before PdfAnnot,
		// because makePdfAction and makePdfAnnot show these are subtypes of those classes.
		if (global::DordeRo.Pdf.Plumbing.PdfUriDictionary.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfUriDictionary(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfLink.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfLink(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfGoTo.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfGoTo(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfPages.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfPages(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfPage.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfPage(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfOutlines.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfOutlines(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfOutlineItem.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfOutlineItem(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfAction.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfAction(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfAnnot.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfAnnot(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfFont.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfFont(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfStreamObject.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfStreamObject(cPtr, owner);
		} else if (owner) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfDictionary(cPtr, owner);
		}
		return ret;
	}
	/// <summary>
	/// PdfLink is the only subtype tested. Any other non-zero pointer becomes an owning PdfAnnot.
	/// </summary>
	public static global::DordeRo.Pdf.Plumbing.PdfAnnot makePdfAnnot(global::System.IntPtr cPtr, bool owner) {
		owner = true;
		global::DordeRo.Pdf.Plumbing.PdfAnnot ret = null;
		if (global::System.IntPtr.Zero == cPtr) return ret;

		ret = new global::DordeRo.Pdf.Plumbing.PdfAnnot(cPtr, false);

		if (global::DordeRo.Pdf.Plumbing.PdfLink.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfLink(cPtr, owner);
		} else if (owner) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfAnnot(cPtr, owner);
		}
		return ret;
	}
	/// <summary>
	/// Tests PdfUriDictionary and then PdfGoTo. A pointer matching neither becomes an owning
	/// PdfAction.
	/// </summary>
	public static global::DordeRo.Pdf.Plumbing.PdfAction makePdfAction(global::System.IntPtr cPtr, bool owner) {
		owner = true;
		global::DordeRo.Pdf.Plumbing.PdfAction ret = null;
		if (global::System.IntPtr.Zero == cPtr) return ret;

		ret = new global::DordeRo.Pdf.Plumbing.PdfAction(cPtr, false);

		if (global::DordeRo.Pdf.Plumbing.PdfUriDictionary.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfUriDictionary(cPtr, owner);
		} else if (global::DordeRo.Pdf.Plumbing.PdfGoTo.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfGoTo(cPtr, owner);
		} else if (owner) {
			ret = new global::DordeRo.Pdf.Plumbing.PdfAction(cPtr, owner);
		}
		return ret;
	}
	/// <summary>
	/// The only specialization tested is DordeRo.Pdf.Catalog, a PDF-namespace class returned
	/// through the DordeRo.Plumbing.ICatalog type.
	/// </summary>
	public static global::DordeRo.Plumbing.ICatalog makeCatalog(global::System.IntPtr cPtr, bool owner) {
		owner = true;
		global::DordeRo.Plumbing.ICatalog ret = null;
		if (global::System.IntPtr.Zero == cPtr) return ret;

		// ICatalog is constructed directly here, which the probe-then-rebuild pattern requires of
		// the base type.
		ret = new global::DordeRo.Plumbing.ICatalog(cPtr, false);

		if (global::DordeRo.Pdf.Catalog.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.Catalog(cPtr, owner);
		} else if (owner) {
			ret = new global::DordeRo.Plumbing.ICatalog(cPtr, owner);
		}
		return ret;
	}
	/// <summary>
	/// Only PdfDocument is tested. Any other non-zero pointer yields an owning
	/// DordeRo.Plumbing.Document.
	/// </summary>
	public static global::DordeRo.Plumbing.Document makeDocument(global::System.IntPtr cPtr, bool owner) {
		owner = true;
		global::DordeRo.Plumbing.Document ret = null;
		if (global::System.IntPtr.Zero == cPtr) return ret;

		ret = new global::DordeRo.Plumbing.Document(cPtr, false);

		if (global::DordeRo.Pdf.PdfDocument.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.PdfDocument(cPtr, owner);
		} else if (owner) {
			ret = new global::DordeRo.Plumbing.Document(cPtr, owner);
		}
		return ret;
	}
	/// <summary>
	/// The password handler is checked before the certificate handler. If both probes could succeed
	/// for one pointer, the password wrapper is returned.
	/// </summary>
	public static global::DordeRo.Pdf.PdfSecurityHandler makePdfSecurityHandler(global::System.IntPtr cPtr, bool owner) {
		owner = true;
		global::DordeRo.Pdf.PdfSecurityHandler ret = null;
		if (global::System.IntPtr.Zero == cPtr) return ret;

		ret = new global::DordeRo.Pdf.PdfSecurityHandler(cPtr, false);

		if (global::DordeRo.Pdf.PdfPasswordSecurityHandler.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.PdfPasswordSecurityHandler(cPtr, owner);
		} else if (global::DordeRo.Pdf.PdfCertificateSecurityHandler.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Pdf.PdfCertificateSecurityHandler(cPtr, owner);
		} else if (owner) {
			ret = new global::DordeRo.Pdf.PdfSecurityHandler(cPtr, owner);
		}
		return ret;
	}
	/// <summary>
	/// WordOptions, TxtOptions and PdfOptions are tested before ExportOptions. A pointer matching
	/// one of them and also ExportOptions therefore comes back as the more specific class. Plain
	/// Options is the fallback.
	/// </summary>
	public static global::DordeRo.Model.Plumbing.Options makeOptions(global::System.IntPtr cPtr, bool owner) {
		owner = true;
		global::DordeRo.Model.Plumbing.Options ret = null;
		if (global::System.IntPtr.Zero == cPtr) return ret;

		ret = new global::DordeRo.Model.Plumbing.Options(cPtr, false);

		if (global::DordeRo.Model.WordOptions.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.WordOptions(cPtr, owner);
		} else if (global::DordeRo.Model.TxtOptions.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.TxtOptions(cPtr, owner);
		} else if (global::DordeRo.Model.PdfOptions.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.PdfOptions(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.ExportOptions.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.ExportOptions(cPtr, owner);
		} else if (owner) {
			ret = new global::DordeRo.Model.Plumbing.Options(cPtr, owner);
		}
		return ret;
	}
	/// <summary>
	/// The widest model factory; it merges the orders used by makeContainerCollection, makeShape,
	/// makeHyperlink and makeSolidCollection. Container subtypes come first, then the hyperlink and
	/// shape leaf classes, then the collections, and the bases last.
	/// </summary>
	public static global::DordeRo.Model.Plumbing.SolidObject makeSolidObject(global::System.IntPtr cPtr, bool owner) {
		owner = true;
		global::DordeRo.Model.Plumbing.SolidObject ret = null;
		if (global::System.IntPtr.Zero == cPtr) return ret;

		ret = new global::DordeRo.Model.Plumbing.SolidObject(cPtr, false);

		// HeaderFooterBlockCollection, SectionCollection and Cell sit ahead of
		// SectionTypeCollection, which sits ahead of ContainerCollection, matching the derivation
		// shown by the narrower factories.
		if (global::DordeRo.Model.Plumbing.HeaderFooterBlockCollection.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.HeaderFooterBlockCollection(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.SectionCollection.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.SectionCollection(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.Cell.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.Cell(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.SectionTypeCollection.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.SectionTypeCollection(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.ExternalHyperlink.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.ExternalHyperlink(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.InternalHyperlink.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.InternalHyperlink(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.ImageShape.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.ImageShape(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.Graphic.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.Graphic(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.TextBox.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.TextBox(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.Table.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.Table(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.Group.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.Group(cPtr, owner);
		} else if (global::DordeRo.Model.SectionsCollection.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.SectionsCollection(cPtr, owner);
		} else if (global::DordeRo.Model.BookmarksCollection.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.BookmarksCollection(cPtr, owner);
		} else if (global::DordeRo.Model.HyperlinksCollection.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.HyperlinksCollection(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.ContainerCollection.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.ContainerCollection(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.SolidCollection.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.SolidCollection(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.Paragraph.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.Paragraph(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.Hyperlink.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.Hyperlink(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.Bookmark.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.Bookmark(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.Shape.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.Shape(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.Topic.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.Topic(cPtr, owner);
		} else if (owner) {
			ret = new global::DordeRo.Model.Plumbing.SolidObject(cPtr, owner);
		}
		return ret;
	}
	/// <summary>
	/// Tests only the four classes that derive from ContainerCollection. SectionTypeCollection
	/// comes after the three types derived from it, so they are not shadowed.
	/// </summary>
	public static global::DordeRo.Model.Plumbing.ContainerCollection makeContainerCollection(global::System.IntPtr cPtr, bool owner) {
		owner = true;
		global::DordeRo.Model.Plumbing.ContainerCollection ret = null;
		if (global::System.IntPtr.Zero == cPtr) return ret;

		ret = new global::DordeRo.Model.Plumbing.ContainerCollection(cPtr, false);

		if (global::DordeRo.Model.Plumbing.HeaderFooterBlockCollection.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.HeaderFooterBlockCollection(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.SectionCollection.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.SectionCollection(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.Cell.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.Cell(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.SectionTypeCollection.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.SectionTypeCollection(cPtr, owner);
		} else if (owner) {
			ret = new global::DordeRo.Model.Plumbing.ContainerCollection(cPtr, owner);
		}
		return ret;
	}
	/// <summary>
	/// Worked case: if ImageShape, Graphic and TextBox all probe null and Table does not, the
	/// result is new Table(cPtr, true). With no match at all, the result is an owning Shape.
	/// </summary>
	public static global::DordeRo.Model.Plumbing.Shape makeShape(global::System.IntPtr cPtr, bool owner) {
		owner = true;
		global::DordeRo.Model.Plumbing.Shape ret = null;
		if (global::System.IntPtr.Zero == cPtr) return ret;

		ret = new global::DordeRo.Model.Plumbing.Shape(cPtr, false);

		if (global::DordeRo.Model.Plumbing.ImageShape.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.ImageShape(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.Graphic.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.Graphic(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.TextBox.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.TextBox(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.Table.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.Table(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.Group.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.Group(cPtr, owner);
		} else if (owner) {
			ret = new global::DordeRo.Model.Plumbing.Shape(cPtr, owner);
		}
		return ret;
	}
	/// <summary>
	/// The two hyperlink subtypes are tried in order, External then Internal. Any other pointer
	/// becomes an owning Hyperlink.
	/// </summary>
	public static global::DordeRo.Model.Plumbing.Hyperlink makeHyperlink(global::System.IntPtr cPtr, bool owner) {
		owner = true;
		global::DordeRo.Model.Plumbing.Hyperlink ret = null;
		if (global::System.IntPtr.Zero == cPtr) return ret;

		ret = new global::DordeRo.Model.Plumbing.Hyperlink(cPtr, false);

		if (global::DordeRo.Model.Plumbing.ExternalHyperlink.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.ExternalHyperlink(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.InternalHyperlink.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.InternalHyperlink(cPtr, owner);
		} else if (owner) {
			ret = new global::DordeRo.Model.Plumbing.Hyperlink(cPtr, owner);
		}
		return ret;
	}
	/// <summary>
	/// Tests the three model collections derived from SolidCollection, falling back to an owning
	/// SolidCollection.
	/// </summary>
	public static global::DordeRo.Model.Plumbing.SolidCollection makeSolidCollection(global::System.IntPtr cPtr, bool owner) {
		owner = true;
		global::DordeRo.Model.Plumbing.SolidCollection ret = null;
		if (global::System.IntPtr.Zero == cPtr) return ret;

		ret = new global::DordeRo.Model.Plumbing.SolidCollection(cPtr, false);

		if (global::DordeRo.Model.SectionsCollection.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.SectionsCollection(cPtr, owner);
		} else if (global::DordeRo.Model.BookmarksCollection.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.BookmarksCollection(cPtr, owner);
		} else if (global::DordeRo.Model.HyperlinksCollection.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.HyperlinksCollection(cPtr, owner);
		} else if (owner) {
			ret = new global::DordeRo.Model.Plumbing.SolidCollection(cPtr, owner);
		}
		return ret;
	}
	/// <summary>
	/// HeaderFooterBlockCollection, SectionCollection and Cell derive from SectionTypeCollection,
	/// as the assignments to ret show. A pointer matching none of them becomes an owning
	/// SectionTypeCollection.
	/// </summary>
	public static global::DordeRo.Model.Plumbing.SectionTypeCollection makeSectionTypeCollection(global::System.IntPtr cPtr, bool owner) {
		owner = true;
		global::DordeRo.Model.Plumbing.SectionTypeCollection ret = null;
		if (global::System.IntPtr.Zero == cPtr) return ret;

		ret = new global::DordeRo.Model.Plumbing.SectionTypeCollection(cPtr, false);

		if (global::DordeRo.Model.Plumbing.HeaderFooterBlockCollection.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.HeaderFooterBlockCollection(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.SectionCollection.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.SectionCollection(cPtr, owner);
		} else if (global::DordeRo.Model.Plumbing.Cell.DynamicCast(ret) != null) {
			ret = new global::DordeRo.Model.Plumbing.Cell(cPtr, owner);
		} else if (owner) {
			ret = new global::DordeRo.Model.Plumbing.SectionTypeCollection(cPtr, owner);
		}
		return ret;
	}
}
