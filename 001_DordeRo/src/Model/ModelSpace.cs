/*
 * ModelSpace opens a document file as a native model bound to a native converter, and can export
 * that model back to disk. Create checks the path and the tools license, creates the converter,
 * unlocks it with the most preferred license found, applies the options, then opens the file and
 * records the returned status flags. Export applies its options to the same converter, writes the
 * model and replaces the status. Close releases the model before the converter. Each native call
 * here runs under a lock on Logging.Instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Interop;
using DordeRo.Model.Interop;
using DordeRo.Plumbing;
using DordeRo.Model.Plumbing;
using DordeRo.Properties;

namespace DordeRo.Model
{
    /// <summary>
    /// ModelSpace performs the conversion operations
    /// to visualize and modify the loaded documents.
    /// </summary>
    public class ModelSpace : IDisposable
    {
        //
        // Public members
        //

        /// <summary>
        /// Create a new object representing a conversion.
        /// </summary>
        public static ModelSpace Create(string path)
        {
            // Default options are built here; the two-argument overload would also substitute
            // defaults for null.
            PdfOptions options = new PdfOptions();
            ModelSpace model = Create(path, options);
            return model;
        }

        /// <summary>
        /// Create a new object representing a conversion.
        /// </summary>
        public static ModelSpace Create(string path, PdfOptions options)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path", "is a null string.");
            }

            // The absolute path is used only for the existence check and the error text;
            // SolidModelCreate below receives the caller's original path string.
            string fullpath = Path.GetFullPath(path);
            if (!File.Exists(fullpath))
            {
                throw new FileNotFoundException(
                    string.Format(Resources.FileNotFound, fullpath));
            }

            // A null options argument becomes defaults, so options.Execute further down never
            // receives null.
            if (options == null)
                options = new PdfOptions();

            // check license
            var pass = CynoLio.LicenseCollection.ToolsOk();
            // The license is checked before any native object exists, so a failure here leaves
            // nothing to release.
            if (!pass)
                throw new InvalidOperationException(Resources.LicenseViolation);

            // The private constructor leaves both handles at IntPtr.Zero until the native calls
            // below fill them in.
            ModelSpace model = new ModelSpace();

            //
            // Create the converter object
            //
            NativeError r;

            // Create an unmanaged native object.
            lock (Logging.Instance)
            {
                r = DordeRo.Converters.Interop
                        .UnsafeNativeMethods.PdfConverterCreate(
                    ref model.hConverter);
                // An exception thrown inside the lock propagates out of it, and the lock is
                // released on the way out.
                if (r != NativeError.NoError)
                {
                    throw new InvalidOperationException(
                        Resources.FrameworkError
                        + " PdfConverterCreate( "
                        + model.hConverter.ToString()
                        + ") == " + r.ToString());
                }

                // try to unlock the converter using the best available
                // license.
                bool done = false;
                // List order sets preference, and the first type matched by any available license
                // wins. For example, with Developer and Free licenses available, Developer is
                // unlocked and Free is never tried. If nothing matches, no unlock call is made and
                // creation continues.
                List<LicenseType> licenses = new List
                <LicenseType>();
                licenses.Add(LicenseType.ProfessionalOcr);
                licenses.Add(LicenseType.Professional);
                licenses.Add(LicenseType.Developer);
                licenses.Add(LicenseType.Tools);
                licenses.Add(LicenseType.Free);
                foreach (LicenseType license in licenses)
                {
                    foreach (License available in LicenseCollection.Instance)
                    {
                        if (available.Type == license)
                        {
                            r = DordeRo.Interop.NativeMethods
                                    .PdfServerSessionUnlock(
                                    available.Email,
                                    available.CodePrefix,
                                    available.Organization,
                                    available.Name,
                                    available.AppCode);
                            // A failed unlock throws at once rather than falling back to the next
                            // license in the list.
                            if (r != NativeError.NoError)
                            {
                                throw new InvalidOperationException(
                                 Resources.FrameworkError
                                 + " PdfServerSessionUnlock( "
                                 + model.hConverter.ToString()
                                 + ") == " + r.ToString());
                            }
                            // The flag plus the two breaks leave both loops after the first
                            // successful unlock.
                            done = true;
                            break;
                        }
                    }

                    if (done)
                        break;
                }
            }

            // Options are applied after the unlock and before the document is opened, outside the
            // lock.
            options.Execute(model.hConverter);

            //
            // Open document
            //

            lock (Logging.Instance)
            {
                // flags is an in/out argument: it goes in as zero and the native call fills in the
                // status bits.
                uint flags = 0;

                r = DordeRo.Model.Interop.UnsafeNativeMethods.SolidModelCreate(
                    model.hConverter,
                    path,
                    ref flags,
                    ref model.hModel);

                if (r != NativeError.NoError)
                {
                    throw new InvalidOperationException(
                        Resources.FrameworkError
                        + " SolidModelCreate( "
                        + model.hConverter.ToString()
                        + ") == " + r.ToString());
                }

                // The native bits are cast through int into the ConversionStatus flags enum
                // without any filtering.
                model.conversionStatus = (ConversionStatus)(int)flags;
            }

            return model;
        }

        /// <summary>
        /// Returns a bitmask of the <see cref="ConversionStatus"/> flags.
        /// </summary>
        public ConversionStatus ConversionStatus
        {
            get { return conversionStatus; }
        }

        /// <summary>
        /// Export the model to disk.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The actual entity that performs the operation
        /// is <see cref="ModelSpace.Export(String, DordeRo.Model.Plumbing.ExportOptions)"/>.
        /// </para>
        /// </remarks>
        /// <seealso cref="WordOptions"/>
        public void Export(string path)
        {
            WordOptions options = new WordOptions();
            Export(path, options);
        }

        /// <summary>
        /// Export the model to disk.
        /// </summary>
        /// <seealso cref="WordOptions"/>
        public void Export(string path, DordeRo.Model.Plumbing.ExportOptions options)
        {
            // Unlike Create, options is dereferenced here without a null check, so it must not be
            // null. Overwrite prevention is checked before the license check and before any native
            // call.
            if (options.OverwriteMode == OverwriteMode.PreventOverwrite
                && File.Exists(path))
            {
                throw new InvalidOperationException(
                    Resources.FileAlreadyExists);
            }

            options.CheckLicense();

            // Export options are executed on the same converter handle that was set up during
            // Create.
            options.Execute(this.hConverter);

            NativeError r;

            lock (Logging.Instance)
            {
                uint flags = 0;

                r = DordeRo.Model.Interop.UnsafeNativeMethods.SolidModelExport(hConverter, hModel, path, ref flags);
                if (r != NativeError.NoError)
                {
                    throw new InvalidOperationException(
                        Resources.FrameworkError
                        + " SolidModelExport( "
                        + hConverter.ToString()
                        + "," + hModel.ToString()
                        + ") == " + r.ToString());
                }

                // The status from this export replaces the value recorded by Create; the two are
                // not merged.
                conversionStatus = (ConversionStatus)(int)flags;
            }
        }

        //
        // Internals
        //

        internal virtual void Close()
        {
            NativeError r;

            lock (Logging.Instance)
            {
                //
                // Dispose document
                //
                r = DordeRo.Model.Interop.UnsafeNativeMethods.SolidModelDispose(hConverter, hModel);
                // If disposing the model fails, the exception leaves before the converter is
                // closed, so hConverter stays non-zero.
                if (r != NativeError.NoError)
                {
                    throw new InvalidOperationException(
                        Resources.FrameworkError
                        + " SolidModelDispose( "
                        + hConverter.ToString()
                        + "," + hModel.ToString()
                        + ") == " + r.ToString());
                }
                // Zeroing the handle records that the native model has been released.
                hModel = IntPtr.Zero;

                //
                // dispose converter
                //

                r = DordeRo.Converters.Interop
                        .UnsafeNativeMethods.PdfConverterClose(hConverter);

                if (r != NativeError.NoError)
                {
                    throw new InvalidOperationException(
                        Resources.FrameworkError
                        + " PdfConverterClose( "
                        + hConverter.ToString()
                        + ") == " + r.ToString());
                }
                // Both handles are zero after a Close that completes.
                hConverter = IntPtr.Zero;
            }
        }

        //
        // Finalizer and dispose
        //

        ~ModelSpace()
        {
            // An exception rethrown from a finalizer is unhandled and ends the process, so a
            // failed Close is dropped here.
            try
            {
                // Dispose(false) still runs Close, because the disposing flag is not consulted.
                Dispose(false);
            }
            catch
            {
            }
        }

        public void Dispose()
        {
            try
            {
                Dispose(true);

                // This is reached only when Dispose(true) did not throw. After a failed Close, the
                // finalizer stays registered and will call Close again on whatever handles remain.
                GC.SuppressFinalize(this);
            }
            catch (Exception ex)
            {
                // The message is logged, then the exception is rethrown to the caller.
                Console.WriteLine("### Detected Exception in  Model Dispose() : 1 ###");
                Console.WriteLine(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Both the explicit and the finalizer path take the same route, closing the native handles
        /// through Close.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("### Detected Exception in  Dispose() : 2 ###");
                Console.WriteLine(ex.Message);
                throw;
            }
        }

        //
        // Hyperlinks Collection
        //

        public HyperlinksCollection Hyperlinks
        {
            get
            {
                // A new wrapper holding this model is built on every access; nothing is cached.
                return new HyperlinksCollection(this);
            }
        }

        //
        // Bookmarks Collection
        //

        public BookmarksCollection Bookmarks
        {
            get
            {
                // As with Hyperlinks, each read returns a fresh wrapper over this model.
                return new BookmarksCollection(this);
            }
        }

        //
        // sections Collection
        //

        public SectionsCollection Sections
        {
            get
            {
                // Each read returns a fresh wrapper over this model.
                return new SectionsCollection(this);
            }
        }

        //
        // Privates
        //

        private ModelSpace() { }

        /// <summary>
        /// Holds the flags from the most recent native create or export call.
        /// </summary>
        private ConversionStatus conversionStatus;
        /// <summary>
        /// The converter handle is set by PdfConverterCreate and zeroed by Close; it is internal so
        /// that other types in the assembly can reach it.
        /// </summary>
        internal System.IntPtr hConverter = IntPtr.Zero;
        /// <summary>
        /// The model handle is set by SolidModelCreate and is passed with hConverter to the export
        /// and dispose calls.
        /// </summary>
        internal IntPtr hModel = IntPtr.Zero;
    }
}
