/*
 * Holds the process-wide set of License objects and answers permission queries against it. The
 * first read of Instance builds the singleton under a lock, starts the native platform, checks
 * versions on Windows and initializes TempManager. Disposing terminates the native platform and
 * clears the singleton. Every query first calls CheckDefaultLicenses. When the collection is
 * empty, it unlocks a native session with blank-space arguments, then adds a trial or imports a
 * generic license depending on the session type reported. Adding a license skips duplicates, then
 * unlocks the native session with the highest-ranked license type present.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Collections.ObjectModel;

using DordeRo.Configuration;
using DordeRo.Plumbing;
using DordeRo.Interop;
using System.Threading;

namespace DordeRo
{
    /// <summary>
    /// Collection&lt;T&gt; routes Add and Insert through InsertItem, so the duplicate check and
    /// session unlock below run for those; writing to Items directly bypasses both.
    /// </summary>
    public sealed class LicenseCollection : Collection<License>, IDisposable
    {
        /// <summary>
        /// volatile so a thread that skips the lock in Instance sees the reference written by
        /// another thread.
        /// </summary>
        private static volatile LicenseCollection _instance;

        public static LicenseCollection Instance
        {
            get
            {
                // Double-checked locking: the unlocked check keeps later reads lock-free, and the
                // check inside the lock stops two racing threads from both building the
                // collection.
                if (_instance == null)
                {
                    bool lockTaken = false;
                    try
                    {
                        // lockTaken records whether the monitor was acquired, so the finally block
                        // exits it only in that case.
                        Monitor.Enter(typeof(LicenseCollection), ref lockTaken);

                        if (_instance == null)
                        {
                            // the constructor registers the new collection as the singleton
                            var licensePoint = new LicenseCollection();
                            // int.Parse throws if CynoLio.Build is not an integer. The constructor
                            // has already stored _instance by then, so if this or any later step
                            // throws, the exception reaches the caller and later reads return that
                            // object without repeating these steps.
                            var curversion = int.Parse(CynoLio.Build);

                            ProgressTicker progessTicker = new ProgressTicker();
                            Installer.InitializeNativePlatform(progessTicker);

                            if (CynoLio.IsWindows)
                            {
                                // The version test runs only when CynoLio.IsWindows is true, after
                                // the native platform has been initialized.
                                VerifyVersions.Test(curversion);
                            }

                            TempManager.Initialize();

                        }
                    }
                    finally
                    {
                        if (lockTaken)
                        {
                            Monitor.Exit(typeof(LicenseCollection));
                        }
                    }
                }
               return _instance;
            }
        }

        /// <summary>
        /// Creates instance of a license collection.
        /// </summary>
        private LicenseCollection()
        {
            _instance = this;            
        }

        /// <summary>
        /// Swallows every exception, since one escaping the finalizer thread ends the process.
        /// </summary>
        ~LicenseCollection()
        {
            try
            {
                Dispose(false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exceptions are written to the console rather than rethrown; SuppressFinalize runs only
        /// if Dispose(true) returns normally.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            catch (Exception ex)
            {
                Console.WriteLine("### Detected Exception in  Dispose() : 17 ###");
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Dispose and the finalizer run the same steps. Clearing _instance first means the next
        /// Instance read builds a new collection and initializes the native platform again.
        /// </summary>
        private void Dispose(bool disposing)
        {
            try
            {
                _instance = null;
                Installer.TerminateNativePlatform();
            }
            catch (Exception ex)
            {
                Console.WriteLine("### Detected Exception in  LicenceCollection Dispose(bool disposing) : ");
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// If the license collection doesn't hold any licenses, 
        /// the engine will set the default client trial license or import the generic license.
        /// This method should be called right before any permission is checked from the license collection.
        /// </summary>
        private void CheckDefaultLicenses()
        {
            if (this.Count == 0)
            {
                // Runs only when the collection is empty; the session type read next, not the
                // returned error, picks the default.
                NativeError ret2 = NativeMethods.PdfServerSessionUnlock(" ", "    ", " ", " ", " ");
                var type = NativeMethods.PdfServerSessionType();
                if (type == LicenseType.ClientTrial)
                {
                    // Added through Items, so InsertItem's duplicate check and session unlock are
                    // skipped for the trial license.
                    this.Items.Add(License.GetTrial());
                }
                else
                {
                    License.Import("Generic Framework License", "generic@vendor.example", "Sample Vendor", "UNLOCK_CODE", "NOCALL");
                }
            }
            foreach (var license in this)
            {
                var permissions = license.Permissions;
            }
        }

        /// <summary>
        /// Determines whether the license collection has required licence or not.
        /// </summary>
        public bool Allows(LicensePermissions permissionsRequired)
        {
            CheckDefaultLicenses();
            
            foreach (var license in this)
            {
                // A license qualifies when it shares any bit with permissionsRequired: requiring A
                // | B is satisfied by a license holding only A.
                if ((license.Permissions & permissionsRequired) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether the license collection has valid permission for Professional.
        /// </summary>
        /// <returns><see langword="true"/> if Professional Installed</returns>
        public bool ProfessionalOk()
        {
            CheckDefaultLicenses();
            
            foreach (var license in this)
            {
                // Same any-bit test as Allows with a fixed flag; ProfessionalOcrOk, ToolsOk and
                // FreeOk follow this pattern with their own flag.
                if ((license.Permissions & LicensePermissions.PdfToWord) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether the license collection has valid permission for Professional OCR.
        /// </summary>
        /// <returns><see langword="true"/> if Professional OCR Installed</returns>
        public bool ProfessionalOcrOk()
        {
            CheckDefaultLicenses();

            foreach (var license in this)
            {
                if ((license.Permissions & LicensePermissions.Ocr) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether the license collection has valid permission for Tools.
        /// </summary>
        /// <returns><see langword="true"/> if Tools Installed</returns>
        public bool ToolsOk()
        {
            CheckDefaultLicenses();
            
            foreach (var license in this)
            {
                if ((license.Permissions & LicensePermissions.PdfTools) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether the license collection has valid permission for Distributions.
        /// </summary>
        /// <returns><see langword="true"/> if Distribution Installed</returns>
        public bool DistributionOk()
        {
            CheckDefaultLicenses();
            
            foreach (var license in this)
            {
                // The first license whose type is not Free, Developer or the default decides the
                // answer, and the loop stops there. With licenses [Free, X, Professional], where X
                // is any type outside the four accepted ones, the result is false although
                // Professional follows.
                if (license.Type != LicenseType.Free &&
                    license.Type != default(LicenseType) &&
                    license.Type != LicenseType.Developer
                    )
                {
                    return license.Type == LicenseType.Tools ||
                        license.Type == LicenseType.Professional ||
                        license.Type == LicenseType.ProfessionalOcr ||
                        license.Type == LicenseType.ProfessionalUniversal
                        ;
                }
            }
            // Reached when the collection is empty or every license is Free, Developer or the
            // default type.
            return false;
        }

        /// <summary>
        /// Determines whether the license collection has valid permission for free.
        /// </summary>
        /// <returns><see langword="true"/> if free</returns>
        public bool FreeOk()
        {
            CheckDefaultLicenses();
            
            foreach (var license in this)
            {
                if ((license.Permissions & LicensePermissions.PdfFree) != 0)
                {
                    return true;
                }
            }
            return false;
        }      


        /// <summary>
        /// Equality comes from License.Equals; a matching item is dropped without error and
        /// triggers no unlock.
        /// </summary>
        protected override void InsertItem(int licenseIndex, License item)
        {
            // workaround to avoid duble license at Nucleus
            bool bSameLicense = false;
            foreach (var license in this)
            {
                if (license.Equals(item))
                {
                    bSameLicense = true;
                }
            }

            if (!bSameLicense)
            {
                base.InsertItem(licenseIndex, item);
            }

            // unlock the session with the highest available license
            if (!bSameLicense)
            {
                // Types in descending priority. The outer loop stops at the first type for which
                // some license unlocks the session with NativeError.OK, so no lower type is tried
                // after a higher one succeeds. If none succeed, every type is tried and nothing is
                // reported.
                var licenseTypes = new List<LicenseType>();
                licenseTypes.Add(LicenseType.ProfessionalUniversal);
                licenseTypes.Add(LicenseType.ProfessionalOcrInternal);
                licenseTypes.Add(LicenseType.ProfessionalOcrRepublisher);
                licenseTypes.Add(LicenseType.ProfessionalOcr);
                licenseTypes.Add(LicenseType.Professional);
                licenseTypes.Add(LicenseType.Developer);
                licenseTypes.Add(LicenseType.Tools);
                licenseTypes.Add(LicenseType.Free);
                foreach (var licenseType in licenseTypes)
                {
                    bool okLicense = false;
                    // Walks the collection returned by Instance, which is this object while it is
                    // still the current singleton; once _instance is set, reading it takes no
                    // lock.
                    foreach (License license in LicenseCollection.Instance)
                    {
                        if (license.Type == licenseType)
                        {
                            // CodePrefix is passed as the unlock code; with CynoLio.Nucleus set,
                            // it reaches both native libraries.
                            var error = NativeMethods.PdfServerSessionUnlock(license.Email, license.CodePrefix, license.Organization, license.Name, license.AppCode);
                            if (error == NativeError.OK)
                            {
                                okLicense = true;
                                break;
                            }
                        }
                    }
                    if (okLicense)
                    {
                        break;
                    }
                }
            }
        }
   }
}
