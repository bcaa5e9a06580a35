/*
 * Drives a native print provider from the Framework library to turn one source file, or a
 * '|'-joined list of image paths, into a PDF. Construction checks the license, then builds and
 * initializes an IxbeRo creator. Print validates the path, creates a typed native provider, pushes
 * options and document info through SetPrintOption, runs the print, maps the numeric result into
 * Result and closes the provider, with creator.PrePrint and PostPrint around the native steps.
 * OnProgress raises Progress and returns the canceled flag to native code, so Cancel is only seen
 * through that callback. Create picks ImagePrintProvider for image extensions when the tools
 * license allows it.
 */
using System;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

using DordeRo.Configuration;
using DordeRo.Converters;
using DordeRo.Interop;
using DordeRo.Pdf.Creators.Plumbing;
using DordeRo.Plumbing;
using DordeRo.Properties;

namespace DordeRo.Pdf.Creators
{
	/// <summary>
	/// Class hiding direct access to free printing
	/// </summary>
	public class GenericPrintProvider : IDisposable
	{
		/// <summary>
		/// Creates instance of free PDF printer
		/// </summary>
		public GenericPrintProvider()
		{
			// Both constructors default to PDF/A-2b validation. Print also sends PDF/A-2b when
			// ValidationMode is Detect or Pdf.
			validationMode = ValidationMode.PdfA2B;
			// Needs only PdfFree permission; GenericInit throws InvalidOperationException before
			// any creator is built if the license does not allow it.
			GenericInit(LicensePermissions.PdfFree);
		}

		/// <summary>
		/// The permission set passed here is checked by GenericInit with License.Allows;
		/// ImagePrintProvider passes PdfToWord | PdfTools | PdfFree, and Create passes PdfFree.
		/// </summary>
		public GenericPrintProvider(LicensePermissions permissionsRequired)
		{
			validationMode = ValidationMode.PdfA2B;
			GenericInit(permissionsRequired);
		}

		/// <summary>
		/// Set once by GenericInit; Print uses it for the printer name, the silent output path, the
		/// viewer and progress options and the PrePrint/PostPrint hooks, and Initialize throws if
		/// it is null.
		/// </summary>
		internal PdfCreator creator;

		private bool initialized = false;
        
		/// <summary>
		/// Reset to false at the start of each Print and read only by OnProgress, so a Cancel made
		/// before Print starts is cleared.
		/// </summary>
		private bool canceled = false;

		/// <summary>
		/// Backs Result; Print sets it to None before the native work and overwrites it from the
		/// native creation result.
		/// </summary>
		private CreationResult creationResult;


		/// <summary>
		/// Document info sent by SetDocInfoProperties; null or empty values are not sent at all.
		/// </summary>
		private String author, subject, title, keywords;

		/// <summary>
		/// Sent to native code as an int by SetInternalOptions under PDFC_OPTIONS_OPTIMIZE.
		/// </summary>
		private Optimize optimize = Optimize.Web;

		/// <summary>
		/// True only when GenericInit runs for the exact ImagePrintProvider type; it makes Print
		/// skip PDFCreatorSetTargetPrinter and selects the IxbeRo constructor that skips the
		/// version check.
		/// </summary>
		private bool shallow = false;

		/// <summary>
		/// Print sends 1 for PdfA and 0 for any other value under PDFC_OPTIONS_SAVEAS.
		/// </summary>
		private PdfDocumentType outputType;

		/// <summary>
		/// Kept in a field so the delegate handed to PDFCreatorSetProgressCallback stays referenced
		/// by this object and is not garbage collected while native code may still call it.
		/// </summary>
		private ProgressEventDelegate progressHandler;

		/// <summary>
		/// Set by Print from the first path segment, lowercased, and read by the base
		/// SupportedExtensions getter, which throws until it is non-empty.
		/// </summary>
		private String extension;

		private ValidationMode validationMode;


		/// <summary>
		/// Checks the license first, then chooses the creator: the exact ImagePrintProvider type
		/// gets a shallow IxbeRo, while every other type gets the default IxbeRo constructor, which
		/// throws if version info is missing or the build part is below 289. The creator's
		/// Initialize then runs, writing splash images and calling CheckFreeUnlock unless it is
		/// shallow.
		/// </summary>
		internal void GenericInit(LicensePermissions permissionsRequired)
		{
			if (!License.Allows(permissionsRequired))
			{
				throw new InvalidOperationException(Resources.LicenseViolation);
			}

			if (this.GetType() == typeof(ImagePrintProvider))
			{
				this.shallow = true;
				creator = new IxbeRo(shallow);
			}
			else
			{
				creator = new IxbeRo();
			}
			creator.Initialize();

			progressHandler = new ProgressEventDelegate(OnProgress);
		}


		#region Import of Creator Functions

		/// <summary>
		/// Native entry points; each returns a NativeError, and Print throws
		/// InvalidOperationException on anything other than Success.
		/// </summary>
		[DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
		static extern NativeError PDFCreatorCreatePrintProvider(
					[MarshalAs(UnmanagedType.LPWStr)]string strFileName,
					ref IntPtr pPrintProvider);

		/// <summary>
		/// Print passes type 1 for general files and 2 for images; the handle comes back through
		/// pPrintProvider.
		/// </summary>
		[DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
		static extern NativeError PDFCreatorCreateTypedPrintProvider(
					[MarshalAs(UnmanagedType.LPWStr)]string strFileName,
					uint nPrintProviderType,
					ref IntPtr pPrintProvider);


		[DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
		static extern NativeError PDFCreatorSetTargetPrinter(
					[MarshalAs(UnmanagedType.LPWStr)]string strPrinterName);

		[DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
		static extern NativeError PDFCreatorGetPrintProviderType(
					IntPtr pPrintProvider,
					ref uint Result);

		[DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
		static extern NativeError PDFCreatorSetProgressCallback(
					IntPtr pPrintProvider,
					ProgressEventDelegate progress);

		[DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
		static extern NativeError PDFCreatorPrint(IntPtr pPrintProvider);

		[DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
		static extern NativeError PDFCreatorGetCreationResult(
					IntPtr pPrintProvider,
					ref uint result);

		[DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
		static extern NativeError PDFCreatorClosePrintProvider(
					IntPtr pPrintProvider);

		/// <summary>
		/// The option value is passed as an Object; callers send bool, int, string and enum values
		/// under PDFC_* names.
		/// </summary>
		[DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
		static extern  NativeError PDFCreatorSetOption(
					IntPtr pPrintProvider,
					[MarshalAs(UnmanagedType.LPWStr)]string strOptionName,
					Object value);

		#endregion

		#region Events

		/// <summary>
		/// Raised from OnProgress while PDFCreatorPrint runs; handlers run before the cancel flag
		/// is read, so calling Cancel inside a handler affects that same callback's return value.
		/// </summary>
		public event EventHandler<ProgressEventArgs> Progress;

		#endregion


		/// <summary>
		/// Wraps the last extension Print saw in bars, e.g. '.doc' gives '|.doc|', so the base
		/// class check in Print matches that extension; a path without an extension gives an empty
		/// one and this getter throws EmptyExtension.
		/// </summary>
		public virtual string SupportedExtensions
		{
			get
			{
				if (String.IsNullOrEmpty(extension))
				{
					throw new InvalidOperationException(Resources.EmptyExtension);
				}

				return "|" + extension + "|";
			}
		}

		/// <summary>
		/// Print sends PdfA2B in place of Detect or Pdf; every other mode is sent as set.
		/// </summary>
		public ValidationMode ValidationMode
		{
			get
			{
				return validationMode;
			}
			set
			{
				validationMode = value;
			}

		}


		/// <summary>
		/// Only clears Initialized; the native provider is already closed at the end of Print, and
		/// Dispose reaches this method on both paths.
		/// </summary>
		internal virtual void  Close()
		{
			if (Initialized)
			{
				Initialized = false;
			}
		}

		// Native callbacks
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int ProgressEventDelegate(
										int progress,
										int progressMax,
										SolidErrorCodes statusCode,
										[MarshalAs(UnmanagedType.LPWStr)]String statusText,
										IntPtr pCustomData);
		/// <summary>
		/// Returns 0 once Cancel has set the flag and 1 otherwise; the event args carry the native
		/// values unchanged.
		/// </summary>
		private int OnProgress(int progress, int progressMax, SolidErrorCodes statusCode, String statusText, IntPtr customData)
		{
			if (null != Progress)
			{
				ProgressEventArgs progressEventArgs = new ProgressEventArgs(progress, progressMax, statusCode, statusText, customData);
				Progress(this, progressEventArgs);
			}

			return (canceled) ? 0 : 1;
		}

		#region Printer setup


		/// <summary>
		/// Basic settings of the object
		/// </summary>
		internal virtual void  Initialize()
		{
			// Print calls this only when Initialized is false, so the second throw is reached only
			// by a direct call.
			if (creator == null)
				throw new InvalidOperationException(Resources.PrintNeedsCreator);

			if (Initialized)
				throw new InvalidOperationException(Resources.PrintInitializedAlready);

			Initialized = true;
		}

		/// <summary>
		/// Runs before every native provider creation; it needs only the free license, and Print
		/// checks the wider image license separately.
		/// </summary>
		internal virtual void  SetupLicense()
		{
			if (!License.FreeOk())
			{
				throw new InvalidOperationException(Resources.LicenseViolation);
			}
		}

		static private void  EnsureFrameworkDllLoaded()
		{
			Installer.EnsureFrameworkDllIsLoaded();
		}

		/// <summary>
		/// License check and library load always come before the native call; the handle is written
		/// to pPrintProvider.
		/// </summary>
		public virtual NativeError   CreatePrintProvider(string strFileName, ref IntPtr pPrintProvider)
		{
			SetupLicense();
			EnsureFrameworkDllLoaded();
			return PDFCreatorCreatePrintProvider(strFileName, ref pPrintProvider);
		}
		/// <summary>
		/// nPrintProviderType is cast to uint; Print passes 1 or 2.
		/// </summary>
		public virtual NativeError   CreatePrintProvider(string strFileName, int nPrintProviderType, ref IntPtr pPrintProvider)
		{
			SetupLicense();
			EnsureFrameworkDllLoaded();
			return PDFCreatorCreateTypedPrintProvider(strFileName, (uint)nPrintProviderType, ref pPrintProvider);
		}

		/// <summary>
		/// Steps run in a fixed order: path checks, then initialization, provider creation,
		/// options, print, result and close; PostPrint runs only if every earlier step succeeded.
		/// </summary>
		public virtual void  Print(String path)
		{
			if (String.IsNullOrEmpty(path))
			{
				throw new InvalidOperationException(Resources.EmptyPath);
			}

			String filePath = path;
			// ImagePrintProvider joins several paths with '|'; only the first one sets the
			// extension and is checked on disk, e.g. "a.png|b.jpg" checks "a.png", while the image
			// branch still passes the whole joined string to native code.
			if (filePath.Contains("|"))
			{
				filePath = filePath.Substring(0, filePath.IndexOf('|'));
			}

			// Lowercased so that '.PNG' matches the lowercase entries in the supported list.
			extension = Path.GetExtension(filePath).ToLower();

			// For the image provider "photo.gif" gives "|.gif|", which is in its list; ".pdf" is
			// not, and the call throws UnsupportedFileType.
			if (!SupportedExtensions.Contains("|" + extension + "|"))
			{
				throw new InvalidOperationException(Resources.UnsupportedFileType);
			}

			// Rejects '.exe' even when a SupportedExtensions override would accept it.
			if (extension == ".exe")
			{
				throw new InvalidOperationException(Resources.UnsupportedFileType);
			}

			// All native steps, up to closing the provider and PostPrint, run inside this
			// ThreadLock scope.
			using (ThreadLock tl = new ThreadLock())
			{
				canceled = false;

				// make sure we are ready to go
				if (!Initialized)
				{
					Initialize();
				}

				EnsureFrameworkDllLoaded();

				// Make sure a local source file exists and can be read
				if (!System.Uri.IsWellFormedUriString(filePath, UriKind.Absolute))
				{
					filePath = Path.GetFullPath(filePath);

					if (!File.Exists(filePath))
					{
						throw new FileNotFoundException(Resources.SourceFileNotFound, filePath);
					}

					using (FileStream fs = File.OpenRead(filePath))
					{
						fs.Close();
					}

				}

				// Check if the print provider has started up ok
				IntPtr pPrintProvider = IntPtr.Zero;

				// Reset so that a failure before the result is read leaves Result at None.
				Result = CreationResult.None;

				// Let the PDF creator perform its prepare
				creator.PrePrint();

				NativeError nError = NativeError.Success;

				// Shallow (image) providers do not target the creator's printer.
				if (!shallow)
				{
					// Point the creator to the correct printer
					nError = PDFCreatorSetTargetPrinter(creator.PrinterName);
					if (nError != NativeError.Success)
						throw new InvalidOperationException(Resources.FrameworkError
														   + " PDFCreatorSetTargetPrinter (" + creator.PrinterName + ") == " + nError.ToString());
				}

				// Images need the PdfToWord and PdfTools permissions as well, and use type 2 with
				// the full joined path; all other files use type 1 with the resolved single path.
				if (this is ImagePrintProvider)
				{
					if (!License.Allows(LicensePermissions.PdfToWord | LicensePermissions.PdfTools))
					{
						throw new InvalidOperationException(Resources.LicenseViolation);
					}
					nError = this.CreatePrintProvider(path, 2, ref pPrintProvider);
				}
				else
				{
					nError = this.CreatePrintProvider(filePath, 1, ref pPrintProvider);
				}

 
				// A zero handle counts as failure even when the call reports Success.
				if (nError != NativeError.Success || pPrintProvider == IntPtr.Zero)
					throw new InvalidOperationException(Resources.FrameworkError
													   + " PDFCreatorCreateTypedPrintProvider (" + filePath + " , " + pPrintProvider.ToString() + ") == " + nError.ToString());
				uint iProviderType = 0;
				nError = PDFCreatorGetPrintProviderType(pPrintProvider, ref iProviderType);
				if (nError != NativeError.Success)
					throw new InvalidOperationException(Resources.FrameworkError
													   + " PDFCreatorGetPrintProviderType(" + pPrintProvider.ToString() + "," + iProviderType.ToString()
													   + ") == " + nError.ToString());
				// A native type 2 (image) provider is rejected unless this object is an
				// ImagePrintProvider.
				if (iProviderType == 2 && !(this is ImagePrintProvider))
					throw new InvalidOperationException(Resources.FrameworkError
													   + " Invalid type of the native print provider object (it's the Image type) ");

				// Set progress callback
				nError = PDFCreatorSetProgressCallback(pPrintProvider, progressHandler);
				if (nError != NativeError.Success)
					throw new InvalidOperationException(Resources.FrameworkError
													   + " PDFCreatorSetProgressCallback (" + pPrintProvider.ToString()
													   + " , " + progressHandler.ToString() + ") == " + nError.ToString());

				// Set print options
				SetPrintOption(pPrintProvider, "PDFC_HIDE_PROGRESS", creator.HideProgress);
				SetPrintOption(pPrintProvider, "PDFC_LAUNCH_VIEWER", creator.LaunchViewer);
				SetPrintOption(pPrintProvider, "PDFC_CLOSE_PROGRESS", creator.StatusWindow);
				// CreateSilentPath makes a new temporary PDF path on each call and records it on
				// the creator, which deletes recorded files when disposed; PdfCreator.PdfDocument
				// later opens that same path.
				SetPrintOption(pPrintProvider, "PDFC_OPTIONS_FILENAME", creator.CreateSilentPath());
				SetPrintOption(pPrintProvider, "PDFC_OPTIONS_SAVEAS", OutputType == PdfDocumentType.PdfA ? 1 : 0);
				// The default is PdfA2B and is replaced only for modes other than Detect and Pdf;
				// for example Detect sends the PdfA2B value, and PdfA2B sends itself.
				Object validationModeObject = PdfToPdfAConverter.ValidatorModeToInt(ValidationMode.PdfA2B);
				if (validationMode != ValidationMode.Detect && validationMode != ValidationMode.Pdf)
				{
					validationModeObject = PdfToPdfAConverter.ValidatorModeToInt(validationMode);
				}

				SetPrintOption(pPrintProvider, "PDFC_OPTIONS_VALIDATION_MODE", validationModeObject);

				// Document info and internal options go after the standard options and before
				// PDFCreatorPrint.
				SetDocInfoProperties(pPrintProvider);

				// Set Internal options
				SetInternalOptions(pPrintProvider);

				// Invoke potentially long operation
				nError = PDFCreatorPrint(pPrintProvider);
				if (nError != NativeError.Success)
				{
					throw new InvalidOperationException(Resources.FrameworkError
													   + " PDFCreatorPrint(" + pPrintProvider.ToString() + ")"
													   + " == " + nError.ToString());
				}

				// Retrieve creation result
				uint iResult = 0;
				// The native result is read only after PDFCreatorPrint succeeds.
				nError = PDFCreatorGetCreationResult(pPrintProvider, ref  iResult);
				if (nError != NativeError.Success)
				{
					throw new InvalidOperationException(Resources.FrameworkError
													   + " PDFCreatorGetCreationResult(" + pPrintProvider.ToString()
													   + "," + iResult.ToString() + ") == " + nError.ToString());
				}
				// Values 0 to 5 map in order to None, Success, Error, Canceled, Timeout and
				// PdfANotCompliant; any other value throws.
				switch (iResult)
				{
					case 0: Result = CreationResult.None; break;
					case 1: Result = CreationResult.Success; break;
					case 2: Result = CreationResult.Error; break;
					case 3: Result = CreationResult.Canceled; break;
					case 4: Result = CreationResult.Timeout; break;
					case 5: Result = CreationResult.PdfANotCompliant; break;

					default:
						throw new InvalidOperationException(Resources.FrameworkError
														   + " Unknown creation result value iResult = " + iResult.ToString());
				}

				// Close print provider
				nError = PDFCreatorClosePrintProvider(pPrintProvider);
				// After the close, PostPrint on the creator ends the first process named after its
				// ProcessName, killing it if its main window does not close.
				if (nError != NativeError.Success)
					throw new InvalidOperationException(Resources.FrameworkError
													   + " PDFCreatorClosePrintProvider(" + pPrintProvider.ToString() + ")"
													   + " == " + nError.ToString());

				// Let the PDF creator clean up afterwards
				creator.PostPrint();
			}
		}


		#endregion

		#region Private Options

		/// <summary>
		/// Virtual so subclasses can send more options; the base sends only the optimize level,
		/// cast to int.
		/// </summary>
		internal virtual void  SetInternalOptions(IntPtr pPrintProvider)
		{
			EnsureFrameworkDllLoaded();
			SetPrintOption(pPrintProvider, "PDFC_OPTIONS_OPTIMIZE", (int)optimize);
		}

		#endregion

		#region Common Options

		/// <summary>
		/// Every option failure throws, and the option name and value are included in the message;
		/// a null value shows as empty.
		/// </summary>
		private void SetPrintOption(IntPtr pPrintProvider, String optionName, object value)
		{
			NativeError nError;
			nError = PDFCreatorSetOption(pPrintProvider, optionName, value);
			if (nError != NativeError.Success)
				throw new InvalidOperationException(Resources.FrameworkError
												   + " PDFCreatorSetOption (" + pPrintProvider.ToString() + " , " + optionName +
												   " , " + (value != null ? value.ToString() : null) + ") == " + nError.ToString());
		}

		/// <summary>
		/// Called once per Print, after the standard options; each of the four fields is sent only
		/// when non-empty.
		/// </summary>
		private void SetDocInfoProperties(IntPtr pPrintProvider)
		{

			if (!String.IsNullOrEmpty(author))
				SetPrintOption(pPrintProvider, "PDFC_OPTIONS_AUTHOR", author);
			if (!String.IsNullOrEmpty(subject))
				SetPrintOption(pPrintProvider, "PDFC_OPTIONS_SUBJECT", subject);
			if (!String.IsNullOrEmpty(title))
				SetPrintOption(pPrintProvider, "PDFC_OPTIONS_TITLE", title);
			string keywrod = keywords;
			if (!String.IsNullOrEmpty(keywrod))
				SetPrintOption(pPrintProvider, "PDFC_OPTIONS_KEYWORDS", keywrod);
		}

		#endregion

		/// <summary>
		/// Only sets the flag; it takes effect at the next progress callback, and the next Print
		/// resets it.
		/// </summary>
		public void Cancel()
		{
			canceled = true;
		}


		/// <summary>
		/// The result of PDF creation
		/// 
		/// </summary>
		public CreationResult Result { get { return creationResult; } set { creationResult = value; } }

		/// <summary>
		/// Object is already initialized and ready to print
		/// </summary>
		internal bool Initialized { get { return initialized; } set { initialized = value; } }

		/// <summary>
		/// Reaches Close through Dispose(false), which only clears a flag.
		/// </summary>
		~GenericPrintProvider()
		{
			Dispose(false);
		}


		/// <summary>
		/// Exceptions from Dispose(true) are written to the console and rethrown, and in that case
		/// finalization is not suppressed.
		/// </summary>
		public void Dispose()
		{
			try
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			catch (Exception e)
			{
				System.Console.WriteLine("### Detected Exception in  Dispose() : 7 ###");
				System.Console.WriteLine(e.Message);

				throw;
			}
		}

		/// <summary>
		/// disposing is not checked; both paths only call Close.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			try
			{
				Close();
			}
			catch (Exception e)
			{
				System.Console.WriteLine("### Detected Exception in  Dispose() : 8 ###");
				System.Console.WriteLine(e.Message);

				throw;
			}

		}

		/// <summary>
		/// Setting PdfA needs the tools license.
		/// </summary>
		public PdfDocumentType OutputType
		{
			get
			{
				return outputType;
			}

			// The value is stored before the license check, so it stays PdfA even when the setter
			// throws.
			set
			{
				outputType = value;
				if (outputType == PdfDocumentType.PdfA && !License.ToolsOk())
					throw new InvalidOperationException(Resources.PDFCreatorRequiresLicense);
			}
		}

		/// <summary>
		/// Exposes the creator so callers can set its viewer and progress options and read
		/// PdfDocument after printing.
		/// </summary>
		public PdfCreator PdfCreator
		{
			get { return creator; }
		}

		public string Author { get { return author; } set { author = value; } }
		public string Subject { get { return subject; } set { subject = value; } }
		public string Title { get { return title; } set { title = value; } }
		public string Keywords { get { return keywords; } set { keywords = value; } }

		public Optimize Optimize { get { return optimize; } set { optimize = value; } }



		/// <summary>
		/// With the tools license, "Photo.JPG" gives "|.jpg|", which is in the image list, so an
		/// ImagePrintProvider is returned; without that license, or for any other extension, a
		/// PdfFree GenericPrintProvider is returned.
		/// </summary>
		public static GenericPrintProvider Create(String path)
		{
			if (License.ToolsOk())
			{
				String extension = "|" + Path.GetExtension(path).ToLower() + "|";

				if (ImagePrintProvider.supportedExtensions.Contains(extension))
				{
					return new ImagePrintProvider();
				}
			}

			return new GenericPrintProvider(LicensePermissions.PdfFree);
		}

	}
}
