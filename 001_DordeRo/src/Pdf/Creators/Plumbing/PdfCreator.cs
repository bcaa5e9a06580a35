using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization.Json;

using Microsoft.Win32;

using DordeRo.Pdf.Creators.Plumbing;
using DordeRo.Plumbing;
using DordeRo.Properties;
using DordeRo.Converters;


namespace DordeRo.Pdf.Creators.Plumbing
{
	/// <summary>
	/// An abstract wrapper that provides communication with PDF Creator (IxbeRo.exe).
	/// </summary>
	public class PdfCreator : IDisposable
	{

		/// <summary>
		/// ProcessName, PrinterName and AppDataFolderPath throw in this base class, so a subclass
		/// must override them before printing.
		/// </summary>
		public PdfCreator()
		{
		}

		#region private actions

		#region Misc

		bool launchViewer = false;

		StatusWindowAction windowAction = StatusWindowAction.CloseOnCompletion;
		#endregion

		/// <summary>
		/// Finalizer.
		/// </summary>
		~PdfCreator()
		{
			Dispose(false);
		}

		PdfDocument pdfDocument = null;

		List<String> createdPdfFiles = null;

		private bool disposed;

		/// <summary>
		/// Cleans instance.
		/// Use DordeRo.Pdf.Create to create printer.
		/// The instance of PdfCreator must be disposed.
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
				System.Console.WriteLine("### Detected Exception in  Dispose() : 5 ###");
				System.Console.WriteLine(e.Message);

				throw;
			}
		}

		/// <summary>
		/// Internal Dispose method
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			try
			{
				// A second Dispose does nothing.
				if (disposed)
				{
					return;
				}
				// The document is released only on an explicit Dispose. The finalizer path still
				// deletes the temp PDFs.
				if (disposing && pdfDocument != null)
				{
					// close PdfDocument to give chance PDF Creator's process terminate
					pdfDocument.Dispose();
					pdfDocument = null;
				}

				//Remove tmp files
				if (createdPdfFiles != null)
				{
					foreach (String createdPdfFile in createdPdfFiles)
					{
						try
						{
							// Attributes are reset so a read-only file can still be deleted. A
							// failure on one file is swallowed so the rest are still tried.
							File.SetAttributes(createdPdfFile, FileAttributes.Normal);
							File.Delete(createdPdfFile);
						}
						catch (Exception)
						{
							// Never mind. It's not a big deal.
						}
					}

					createdPdfFiles = null;
				}

                disposed = true;
            }
            catch (Exception e)
			{
				System.Console.WriteLine("### Detected Exception in  Dispose() : 6 ###");
				System.Console.WriteLine(e.Message);

				throw;
			}

		}

		/// <summary>
		/// Name of the creator's process in Windows Task Manager.
		/// </summary>
		[SuppressMessage("Microsoft.Globalization", "CA1303")]
		internal virtual String ProcessName
		{
			get
			{
				throw new InvalidOperationException(Resources.PdfCreatorIsAbstract);
			}
		}


		/// <summary>
		/// Printer name (e.g.  IxbeRo )
		/// </summary>
		[SuppressMessage("Microsoft.Globalization", "CA1303")]
		internal virtual String PrinterName
		{
			get
			{
				throw new InvalidOperationException(Resources.PdfCreatorIsAbstract);
			}
		}

		/// <summary>
		/// A string for creation a folder for the creator in [user's Roaming data]\BelsaTra
		/// </summary>
		[SuppressMessage("Microsoft.Globalization", "CA1303")]
		internal virtual String AppDataFolderPath
		{
			get
			{
				throw new InvalidOperationException(Resources.PdfCreatorIsAbstract);
			}
		}
		internal bool Shallow { get; set; }

		/// <summary>
		/// Acts only on the first process with the name. It asks the main window to close, kills
		/// the process if that fails, then waits up to 1 second.
		/// </summary>
		private void ClosePrinterProcess()
		{
			Process[] processes = Process.GetProcessesByName(ProcessName);
			if (processes.Length > 0)
			{
				Process printerProcess = processes[0];
				printerProcess.Refresh();
				if (!printerProcess.HasExited)
				{
					Boolean closeSucceed = false;
					try
					{
						// CloseMainWindow returns false when there is no main window, which leads
						// to Kill.
						closeSucceed = printerProcess.CloseMainWindow();
					}
					catch (InvalidOperationException)
					{
						// Exception indicates process already finished
						closeSucceed = true;
					}

					if (!closeSucceed)
					{
						try
						{
							printerProcess.Kill();
						}
						catch (InvalidOperationException)
						{
							// Exception may happen if process run under another user
						}
						catch (System.ComponentModel.Win32Exception)
						{
							// Exception may happen if process run under another user
						}
					}
					try
					{
						printerProcess.WaitForExit(1000);
					}
					catch
					{
					}
					printerProcess.Close();
				}
			}
		}

		/// <summary>
		/// The method associated with this method will be called  right before preparing to print a document. Override to customize.
		/// </summary>
		internal virtual void PrePrint()
		{
			// nothing to be done
		}

		/// <summary>
		/// The method associated with this method will be called  right after preparing to print a document. Override to customize.
		/// </summary>
		internal virtual void PostPrint()
		{
			ClosePrinterProcess();
		}


		/// <summary>
		/// Directory with the monitor not installing per user settings
		/// </summary>
		internal virtual String AppDataFolder
		{
			get
			{
				// Creates the folder chain on every read, so callers always get an existing
				// directory.
				String dataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

				if (!Directory.Exists(dataDir + "\\BelsaTra"))
				{
					Directory.CreateDirectory(dataDir + "\\BelsaTra");
				}

				if (!Directory.Exists(dataDir + "\\BelsaTra\\" + AppDataFolderPath))
				{
					Directory.CreateDirectory(dataDir + "\\BelsaTra\\" + AppDataFolderPath);
				}
				return dataDir + "\\BelsaTra\\" + AppDataFolderPath;
			}
		}

		private String ConfigFileName
		{
			get
			{
				return Path.Combine(AppDataFolder, "config.dat");
			}
		}


		private string silentPath = "";
		private string pdfDocumentPath = "";
		private string programFiles;
		private bool hideProgress = true;

		/// <summary>
		/// Program installation directory
		/// </summary>
		internal virtual string ProgramFolder
		{
			get
			{
				if (String.IsNullOrEmpty(programFiles))
				{
					// Cached after the first non-empty read. The trailing separator is removed so
					// that "X\" joined with "\file" gives "X\file".
					programFiles = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\BelsaTra\\" + ProcessName, "App Dir", null) as string;
					if (!String.IsNullOrEmpty(programFiles))
					{
						if (programFiles.EndsWith(Path.DirectorySeparatorChar.ToString()))
						{
							programFiles = programFiles.Substring(0, programFiles.Length - 1);
						}
					}
				}

				return programFiles;
			}
		}


		/// <summary>
		/// Major version part of the installed executable, or an empty string when the file is not
		/// found.
		/// </summary>
		public String Version
		{

			get
			{
				String ExecPath = this.ProgramFolder + '\\' + ProcessName + ".exe";
				if (File.Exists(ExecPath))
				{
					FileVersionInfo AppVersion = FileVersionInfo.GetVersionInfo(ExecPath);
					if (AppVersion == null)
					{
						return String.Empty;
					}
					return AppVersion.FileMajorPart.ToString();
				}
				return String.Empty;
			}
		}

		/// <summary>
		/// Build part of the installed executable, or an empty string when the file is not found.
		/// </summary>
		public String Build
		{

			get
			{
				String ExecPath = this.ProgramFolder + '\\' + ProcessName + ".exe";
				if (File.Exists(ExecPath))
				{
					FileVersionInfo AppVersion = FileVersionInfo.GetVersionInfo(ExecPath);
					if (AppVersion == null)
					{
						return String.Empty;
					}
					return AppVersion.FileBuildPart.ToString();
				}
				return String.Empty;
			}
		}

		/// <summary>
		/// Sets PDF filename for silent print (non-visible modes) Each call will generate new temporary unique path. 
		/// </summary>
		/// <returns></returns>
		public String CreateSilentPath()
		{
			silentPath = Utilities.CreateUniqueTempFileName("pdf");
			if (createdPdfFiles == null)
			{
				createdPdfFiles = new List<string>();
			}
			createdPdfFiles.Add(silentPath);
			return silentPath;
		}


		#endregion


		#region public propeties

		/// <summary>
		/// Optional. Opens the PDF document directly after its creation. 
		/// </summary>		
		public bool LaunchViewer { get { return launchViewer; } set { launchViewer = value; } }

		/// <summary>
		/// Optional. Hides window with a progress dialog while performing operation
		/// </summary>
		public bool HideProgress { get { return hideProgress; } set { hideProgress = value; } }

		/// <summary>
		/// Controls the way the status window is presented to the user.
		/// </summary>
		public StatusWindowAction StatusWindow { get { return windowAction; } set { windowAction = value; } }


		/// <summary>
		/// Once the creation has been successful, returns instance of source document representing the target PDF.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1065")]
		public PdfDocument PdfDocument
		{
			[SuppressMessage("Microsoft.Design", "CA1024")]
			[SuppressMessage("Microsoft.Usage", "CA2228:InvalidPropertyExceptionSet")]
			get
			{
				// The cached document is reused only if it was opened from the current silent
				// path.
				if (pdfDocument != null && !String.IsNullOrEmpty(pdfDocumentPath) && silentPath == pdfDocumentPath)
				{
					return pdfDocument;
				}

				if (String.IsNullOrEmpty(silentPath))
				{
					throw new InvalidOperationException(Resources.PdfCreatorFailedNoFile);
				}
				if (File.Exists(silentPath))
				{
					// The cached path is cleared first, so if Open throws, the half-opened
					// document is never taken as cached.
					pdfDocumentPath = null;
					if (pdfDocument != null)
					{
						pdfDocument.Dispose();
						pdfDocument = null;
					}
					pdfDocument = new PdfDocument(silentPath);
					pdfDocument.Open();
					pdfDocumentPath = silentPath;
					return pdfDocument;
				}
				throw new FileNotFoundException(Resources.PdfCreatorFailed);
			}
		}
		#endregion




		/// <summary>
		/// Creator initializations after license has been accepted.
		/// </summary>
		internal void Initialize()
		{
			// Shallow creators skip writing the splash images and the free-unlock check.
			if (!Shallow)
			{
				if (CynoLio.IdentityBitmap != null)
				{
					CynoLio.IdentityBitmap.Save(ProgramFolder + @"\splash.png", ImageFormat.Png);
					CynoLio.IdentityBitmap.Save(AppDataFolder + @"\splash.png", ImageFormat.Png);
				}

				CheckFreeUnlock();
			}
		}


		/// <summary>
		/// Override if you want to enable a free unlock license
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		internal virtual void CheckFreeUnlock()
		{
			if (!License.FreeOk())
			{
				throw new InvalidOperationException(Resources.PDFCreatorRequiresLicense);
			}
		}

		/// <summary>
		/// Use this method to unlock the Creator. 
		/// </summary>
		/// <param name="name">User's or organization's name.</param>
		/// <param name="organization">Organization name.</param>
		/// <param name="email">Email address.</param>
		/// <param name="code">Registration code (serial number).</param>
		[SuppressMessage("Microsoft.Design", "CA1062")]
		public virtual void Unlock(String name, String organization, String email, String code)
		{
			if (String.IsNullOrEmpty(name))
			{
				throw new ArgumentNullException("name", Resources.ArgumentNull);
			}
			if (String.IsNullOrEmpty(email))
			{
				throw new ArgumentNullException("email", Resources.ArgumentNull);
			}
			if (String.IsNullOrEmpty(code))
			{
				throw new ArgumentNullException("code", Resources.ArgumentNull);
			}
			if (organization == null)
			{
				throw new ArgumentNullException("organization", Resources.ArgumentNull);
			}

		}

    }
}
