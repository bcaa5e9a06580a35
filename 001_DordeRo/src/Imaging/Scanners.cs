using Microsoft.Win32;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DordeRo.Imaging
{
    using DordeRo;

    using DordeRo.Plumbing;
    using DordeRo.Forms;

    /// <summary>
    /// Class to manage image scanners
    /// </summary>
    public class Scanners : Collection<Scanner>, System.IDisposable
    {

        /// <summary>
        /// Volatile together with the lock in Instance gives double-checked creation. The
        /// constructor also sets it.
        /// </summary>
        private static volatile Scanners _instance;

        /// <summary>
        /// Return singleton instance of Scanners
        /// </summary>
        /// <returns>Scanners instance</returns>
        public static Scanners Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (typeof(Scanners))
                    {
                        // The second check inside the lock stops two threads that both saw null
                        // from each building an instance.
                        if (_instance == null)
                        {
                            _instance = new Scanners();
                        }
                    }
                }
                return _instance;
            }
        }
        private Scanners()
        {
            // This is set before the helpers start, so an Instance call made while this
            // constructor runs returns this object instead of building another.
            _instance = this;
            this.Clear();
            busyScanning = false;

            //setup communications
            try
            {
                // If StartCommunication returns false or throws ApplicationException, the helper
                // is disposed and left null, and the class carries on without it. Other exceptions
                // leave the constructor.
                comms86 = new ScanningComms(false);
                comms86.ScanMessageNotification += comms86_ScanMessageNotification;
                var result = comms86.StartCommunication();
                if (result == false)
                {
                    throw new ApplicationException("StartCommunicationX86 failed!");
                }
            }
            catch (ApplicationException ex)
            {
                var tmp = ex.InnerException;

                comms86.Dispose();
                comms86 = null;
            }
            // The 64-bit helper is only tried from a 64-bit process.
            if (Environment.Is64BitProcess)
            {
                try
                {
                    comms64 = new ScanningComms(true);
                    comms64.ScanMessageNotification += comms64_ScanMessageNotification;
                    var result = comms64.StartCommunication();
                    if (result == false)
                    {
                        throw new ApplicationException("StartCommunicationX64 failed!");
                    }
                }
                catch (ApplicationException ex)
                {
                    var tmp = ex.InnerException;

                    comms64.Dispose();
                    comms64 = null;
                }
            }

            //communicate with scanner server application
            this.GetScanners();
        }

        void comms64_ScanMessageNotification(object sender, ScanEventArgs e)
        {
            this.OnRaiseScanNotification(e);
        }

        void comms86_ScanMessageNotification(object sender, ScanEventArgs e)
        {
            this.OnRaiseScanNotification(e);
        }


        /// <summary>
        /// Callback when event is caused by a files being scanned, or a new file is ready
        /// </summary>
        public event EventHandler<ScanEventArgs> ScanNotification; 

        /// <summary>
        /// This is written only on a failing Done event and never cleared, so it keeps the most
        /// recent failure even after later successful scans.
        /// </summary>
        private static volatile ScanEventResult lastError;
        

        /// <summary>
        /// Last error which occured during a scan, only valid when Scan handler is called with ScanEventResult.Fail
        /// </summary>
        public ScanEventResult LastError
        {
            get
            {
                return lastError;
            }
        }

        private static ScanningComms comms86;
        private static ScanningComms comms64;

        /// <summary>
        /// Set after an acquire message is sent. Cleared when a Done event arrives from either
        /// helper.
        /// </summary>
        private static volatile bool busyScanning;

        /// <summary>
        /// The owner form for the ShowOptions dialog (required)
        /// </summary>
        public IWin32Window OwnerForm { get; set; }

        /// <summary>
        /// The full registry path to save the options dialog (required)
        /// </summary>
        public string OptionsLocation { get; set; }

        /// <summary>
        /// The selected scanner for the ShowOptions and Start methods (required)
        /// </summary>
        public Scanner SelectedScanner { get; set; }

        /// <summary>
        /// Show the Scanner options dialog
        /// </summary>
        /// <param name="applicationTitle">The caption for the dialog</param>
        /// <returns>DialogResult</returns>
        public DialogResult ShowOptions(string applicationTitle)
        {
            if(SelectedScanner == null) { throw new InvalidOperationException("SelectedScanner must be set"); }
            if(OwnerForm == null) { throw new InvalidOperationException("OwnerForm cannot be null"); }
            if(busyScanning)
            {
                // While a scan is in progress, Retry is returned and no dialog is shown.
                return DialogResult.Retry;
            }

            // Capabilities load once per scanner. Cancel from the wait dialog, or caps still null
            // after loading, returns Cancel without showing the options.
            if (SelectedScanner.caps == null)
            {
                var dlg = new ScannerWaitCapabilitiesDialog(SelectedScanner);

                    if (dlg.ShowDialog(OwnerForm) == DialogResult.Cancel) return DialogResult.Cancel;
            }
            DialogResult result = System.Windows.Forms.DialogResult.Cancel;
            using (var options = new ScannerOptions(applicationTitle, SelectedScanner))
            {
                result = options.ShowDialog(OwnerForm);
            }
            return result;
        }

        /// <summary>
        /// Start the scanner
        /// </summary>
        /// <returns></returns>
        public bool Start()
        {
            /** Required Properrties */
            if (SelectedScanner == null) { throw new InvalidOperationException("SelectedScanner must be set"); }
            if (ScanNotification == null) { throw new InvalidOperationException("No ScanNotification event handlers specified."); }

            if (busyScanning)
            {
                using (new CenterDialog(OwnerForm))
                {
                    SolidMessageBox.Show(OwnerForm, Properties.Resources.ScannerIsInUse, "DordeRo", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                return false;
            }

            // A null helper also lands in the catch below, so Start then shows the message and
            // returns false.
            if (SelectedScanner.is64)
            {
                try
                {
                    comms64.SendAcquireMessagex64(SelectedScanner);
                }
                catch
                {
                    SolidMessageBox.Show(OwnerForm, Properties.Resources.ScanServerIsNotResponsible, "DordeRo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                try
                {
                    comms86.SendAcquireMessagex86(SelectedScanner);
                }
                catch
                {
                    SolidMessageBox.Show(OwnerForm, Properties.Resources.ScanServerIsNotResponsible, "DordeRo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            // The busy flag is set only after the send succeeds, so a failed send leaves it false.
            lock (this)
            {
                busyScanning = true;
            }
            return true;
        }

        /// <summary>
        /// Close communications with all scanners. 
        /// Do this on application shutdown
        /// </summary>
        public void Close()
        {
            // Each helper is closed before it is disposed, and the scanners are closed after that.
            if (comms86 != null)
            {
                comms86.Close();
                comms86.Dispose();
            }
            if (comms64 != null)
            {
                comms64.Close();
                comms64.Dispose();
            }

            foreach (var scanner in this)
            {
                scanner.Close();
            }
        }

        /// <summary>
        /// Enable logging to log.txt file in scanner server folders so we can troubleshoot this problem
        /// </summary>
        /// <param name="bEnable"></param>
        public void EnableLogging(bool bEnable)
        {
            if (comms64 != null)
            {
                comms64.SendLoggingMessage(bEnable);     // Toggles Logging On and Off
            }
            if (comms86 != null)
            {
                comms86.SendLoggingMessage(bEnable);     // Toggles Logging On and Off
            }
        }
        /// <summary>
        /// Cleanup object before destruction
        /// </summary>
        public void Dispose()
        {
            // Disposal exceptions are written to the console instead of being thrown.
            try
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            catch (Exception ex)
            {
                Console.WriteLine("### Detected Exception in  Scanners.Dispose()");
                Console.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// Call this function to release all manged and unmanaged resources 
        /// </summary>
        /// <param name="disposing">bool true</param>
        private void Dispose(bool disposing)
        {
            try
            {
                // This only clears the singleton. The next Instance access builds a new Scanners
                // and starts the helpers again.
                _instance = null;
            }
            catch (Exception ex)
            {
                Console.WriteLine("### Detected Exception in  Scanners.Dispose(bool disposing) : ");
                Console.WriteLine(ex.Message);
            }
        }





        /// <summary>
        /// Raise events for scanning
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        protected virtual bool OnRaiseScanNotification(ScanEventArgs e)
        {
            // The handler list is copied first, so a handler removed on another thread between the
            // check and the call cannot cause a null call.
            EventHandler<ScanEventArgs> raiseEvent = ScanNotification;
            // Completed from either helper clears the busy flag before handlers run, so a handler may
            // start the next scan.
            if (ScanAction.Completed == e.Action)
            {
                lock (this)
                {
                    busyScanning = false;       // we can stop now to acquire
                }
                if (ScanEventResult.Successful != e.Result)
                {
                    lastError = e.Result;
                }
            }

            if (raiseEvent != null)
            {
                raiseEvent(this, e);
                return e.Cancel;
            }
            return false;
        }

        /// <summary>
        /// Communicate with scanner library server to get list of scanners seen by the library
        /// </summary>
        private void GetScanners() 
        {
            // Scanners from the 32-bit helper are added before those from the 64-bit helper. A
            // null or empty list adds nothing.
            List<Scanner> scanners86 = null;
            List<Scanner> scanners64 = null;

            if (comms86 != null)
            {
                scanners86 = comms86.GetScannersMessage(this);
            }
            if (Environment.Is64BitProcess && comms64 != null)
            {
                scanners64 = comms64.GetScannersMessage(this);
            }
            if (scanners86 != null && scanners86.Count > 0)
            {
                foreach (var scanner in scanners86)
                {
                    Add(scanner);
                }
            }

            if (scanners64 != null && scanners64.Count > 0)
            {
                foreach (var scanner in scanners64)
                {
                    Add(scanner);
                }
            }
        }

        internal void SendGetCapabilitiesMessage(Scanner scanner)
        {
            if (busyScanning)
            {
                using (new CenterDialog(OwnerForm))
                {
                    SolidMessageBox.Show(OwnerForm, Properties.Resources.ScannerIsInUse, "DordeRo", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }

            // When the matching helper is null, no message is sent.
            if (scanner.is64)
            {
                if (comms64 != null)
                    comms64.SendGetCapsMessage(scanner);
            }
            else if (comms86 != null)
                comms86.SendGetCapsMessage(scanner);
        }
    }
}
