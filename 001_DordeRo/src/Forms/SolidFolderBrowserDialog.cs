/*
 * Lets the user pick a folder with the WinForms FolderBrowserDialog shown over the owner form, or
 * takes the folder straight from the macro engine when it has queued paths. ShowDialog fills a new
 * dialog from the public properties and starts a one-shot 10 ms timer before each showing. The
 * tick fires inside the modal loop and, on Windows, uses user32 to find the browse window and its
 * tree view and send the selected path to it. The dialog sits in a static field so the tick
 * handler can reach it. With AssureAccess on, an OK answer is checked by writing and deleting a
 * probe file in the chosen folder, and on failure the user can reopen the dialog or give up. A
 * confirmed path is reported back to the macro engine.
 */
namespace DordeRo.Forms {

    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    ///<summary>Solid folder browser dialog.</summary>
    public class SolidFolderBrowserDialog {

        ///<summary>Display new folder button?</summary>
        public bool ShowNewFolderButton { get; set; }

        ///<summary>Assure access rights?</summary>
        public bool AssureAccess { get; set; }

        ///<summary>Description.</summary>
        public string Description { get; set; }

        ///<summary>Selected path.</summary>
        public string SelectedPath { get; set; }

        /// <summary>
        /// Form that the dialog and every error box are shown over; the constructor rejects null.
        /// </summary>
        private Form owner;
        /// <summary>
        /// Created anew before every showing of the dialog; timer_Tick stops and disposes it after
        /// its first tick.
        /// </summary>
        private Timer timer;
        /// <summary>
        /// Static so timer_Tick can reach the dialog that ShowDialog is displaying; it is shared by
        /// every instance, so the tick works on whichever dialog was created last.
        /// </summary>
        private static FolderBrowserDialog fbd;

        ///<summary>GW</summary>
        public enum GW : int {
            ///<summary>HWNDFIRST</summary>
            HWNDFIRST = 0,
            ///<summary>HWNDLAST</summary>
            HWNDLAST = 1,
            ///<summary>HWNDNEXT</summary>
            HWNDNEXT = 2,
            ///<summary>HWNDPREV</summary>
            HWNDPREV = 3,
            ///<summary>OWNER</summary>
            OWNER = 4,
            ///<summary>CHILD</summary>
            CHILD = 5,
            ///<summary>ENABLEDPOPUP</summary>
            ENABLEDPOPUP = 6
        }

        ///<summary>Solid folder browser dialog.</summary>
        ///<param name="owner">Owner form</param>
        public SolidFolderBrowserDialog(Form owner) {
            // A null owner is refused here because the dialog and its error boxes are shown over
            // it.
            if (owner == null) {
                throw new InvalidOperationException();
            }
            this.owner = owner;
            // Both options start on and can be changed before ShowDialog.
            this.ShowNewFolderButton = true;
            this.AssureAccess = true;
        }

        ///<summary>Send message.</summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageW", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr SendMessageW(IntPtr hWnd, uint msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);
#pragma warning restore 1591

#pragma warning disable 1591
        /// <summary>
        /// Called with a null class and title, it returns the children of a window one after
        /// another, each after hwndChildAfter; with a class name it finds the first child of that
        /// class.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindowExW", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr FindWindowExW(IntPtr hWndParent, IntPtr hWndChildAfter,
          [MarshalAs(UnmanagedType.LPWStr)] String lpszClass, [MarshalAs(UnmanagedType.LPWStr)] String lpszWindow);
#pragma warning restore 1591

#pragma warning disable 1591
        /// <summary>
        /// The command values passed to it match the GW members: 5 for CHILD, 4 for OWNER and 2 for
        /// HWNDNEXT.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetWindow", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern UInt32 GetWindow(IntPtr hwnd, UInt32 wCmd);
#pragma warning restore 1591

#pragma warning disable 1591
        [DllImport("user32", EntryPoint = "GetDesktopWindow", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr GetDesktopWindow();
#pragma warning restore 1591

#pragma warning disable 1591
        /// <summary>
        /// Fills lpClassName with up to nMaxCount characters of the window's class name; it is used
        /// to recognise the standard dialog class "#32770".
        /// </summary>
        [DllImport("user32", EntryPoint = "GetClassNameA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern Int32 GetClassName(IntPtr hwnd, StringBuilder lpClassName, Int32 nMaxCount);
#pragma warning restore 1591

        ///<summary>Show dialog.</summary>
        ///<returns>Dialog result</returns>
        public DialogResult ShowDialog() {
            // A fresh dialog on every call, stored in the static field before the timer that reads
            // it is started.
            fbd = new FolderBrowserDialog();
            DialogResult result = DialogResult.Cancel;

            fbd.ShowNewFolderButton = this.ShowNewFolderButton;

            if (this.Description != null) {
                fbd.Description = this.Description;
            }

            if (this.SelectedPath != null) {
                fbd.SelectedPath = this.SelectedPath;
            }

            // With queued macro paths the dialog is never shown. The list is cleared so it is used
            // only once, and its first entry becomes SelectedPath, so the list must hold at least
            // one entry. A missing folder is created and OK is returned; if creation is denied, an
            // error box is shown and Cancel is returned.
            if (CynoLio.IMacroEngine != null) {
                List<string> myPaths = CynoLio.IMacroEngine.FetchMacroPaths;
                if (myPaths != null) {
                    CynoLio.IMacroEngine.FetchMacroPaths = null;
                    SelectedPath = myPaths[0];
                    if (!System.IO.Directory.Exists(SelectedPath)) {
                        try {
                            System.IO.Directory.CreateDirectory(SelectedPath);
                        } catch (UnauthorizedAccessException exc) {
                            SolidMessageBox.Show(
                              owner,
                              "Error in FolderBrowserDialog." + Environment.NewLine + exc.Message,
                              "Example Macro",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Error
                            );
                            return DialogResult.Cancel;
                        }
                    };
                    return DialogResult.OK;
                }
            }

            // The CenterDialog scope covers the whole loop, so it also applies to each reopening
            // after a failed access check.
            using (new CenterDialog(owner)) {
                while (true) {
                    // A new one-shot timer for each showing. A WinForms timer ticks through the
                    // message loop, so the tick runs on the UI thread while the modal dialog is
                    // open.
                    timer = new Timer();
                    timer.Interval = 10;
                    timer.Tick += new EventHandler(this.timer_Tick);
                    timer.Start();
                    result = fbd.ShowDialog(owner);
                    // Only an OK answer with AssureAccess on is probed; Cancel, or OK without the
                    // check, leaves the loop at once.
                    if (AssureAccess && result == DialogResult.OK) {
                        // Listing the folder and writing a small file raise IOException or
                        // UnauthorizedAccessException when the folder cannot be read or written;
                        // success breaks out with OK.
                        string fname = System.IO.Path.Combine(fbd.SelectedPath, "testfile42random424242.4242");
                        try {
                            if (System.IO.Directory.GetFiles(fbd.SelectedPath, "*.*", System.IO.SearchOption.TopDirectoryOnly).Length != -1) {
                                System.IO.File.WriteAllText(fname, "test");
                            }
                            break;
                        } catch (System.IO.IOException exc) {
                            // OK in the error box reopens the folder dialog; its Cancel leaves the
                            // loop with result Cancel, which is returned.
                            result = SolidMessageBox.Show(owner, exc.Message, fbd.Description, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                            if (result == DialogResult.OK) {
                                continue;
                            }
                            break;
                        } catch (UnauthorizedAccessException exc) {
                            result = SolidMessageBox.Show(owner, exc.Message, fbd.Description, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                            if (result == DialogResult.OK) {
                                continue;
                            }
                            break;
                        } finally {
                            // Runs after success and failure alike so the probe file is removed;
                            // attributes are reset first so a read-only flag cannot block the
                            // delete.
                            if (System.IO.File.Exists(fname)) {
                                System.IO.File.SetAttributes(fname, System.IO.FileAttributes.Normal);
                                System.IO.File.Delete(fname);
                            }
                        }
                    } else {
                        break;
                    }
                }
            }

            // Copied back whatever the result, so SelectedPath is updated even after Cancel.
            this.SelectedPath = fbd.SelectedPath;

            // Only a confirmed, non-empty path is reported to the macro engine.
            if ((result == DialogResult.OK) && !string.IsNullOrEmpty(this.SelectedPath)) {
                if (CynoLio.IMacroEngine != null) {
                    CynoLio.IMacroEngine.PathCommand(this.SelectedPath);
                }
            }

            return result;
        }

        /// <summary>
        /// Finds the folder browser window and hands it FB.SelectedPath. It first walks the
        /// desktop's top-level windows for one owned by _Owner with the dialog class "#32770". It
        /// then loops over that window's children until one contains a SysTreeView32 control,
        /// sleeping 5 ms per pass. Finally it sends the path to the dialog window and, if that
        /// returns zero, sends a second message to the tree view.
        /// </summary>
        private void FolderBrowserDialog_EnsureVisible(FolderBrowserDialog FB, IntPtr _Owner) {
            IntPtr hwnd_owner = IntPtr.Zero;
            StringBuilder sb = new StringBuilder(256);

            // Short pause before the search, giving the dialog time to create its windows.
            System.Threading.Thread.Sleep(50);

            hwnd_owner = GetDesktopWindow();

            hwnd_owner = (IntPtr)GetWindow(hwnd_owner, (UInt32)0x0005);

            while (hwnd_owner != IntPtr.Zero) {

                if ((int)GetWindow(hwnd_owner, 0x0004) == (int)_Owner) {
                    GetClassName(hwnd_owner, sb, 255);

                    if (sb.ToString() == "#32770") {
                        //found broswe windows

                        break;
                    }
                }

                hwnd_owner = (IntPtr)GetWindow(hwnd_owner, (UInt32)0x0002);

            }

            // No owned dialog window was found, so there is nothing to adjust.
            if (hwnd_owner == IntPtr.Zero)
                return;


            //find fb_browser
            IntPtr hwnd_afterowner = IntPtr.Zero;
            IntPtr hwndTreeView = IntPtr.Zero;
            Int32 tabCount = 0;


            do {

                // FindWindowExW returns zero after the last child, and the next pass starts again
                // from the first child, so this 1000-pass cap is what ends the loop when no tree
                // view appears.
                tabCount++;

                if (tabCount > 1000) {
                    return;
                }

                hwnd_afterowner = FindWindowExW(hwnd_owner, hwnd_afterowner, null, null);

                hwndTreeView = FindWindowExW(hwnd_afterowner, IntPtr.Zero, "SysTreeView32", null);

                System.Threading.Thread.Sleep(5);

            } while (hwndTreeView == IntPtr.Zero);


            if (SendMessageW(hwnd_owner, 0x046A, 1, FB.SelectedPath) == IntPtr.Zero) {

                //failed to select the folder .
                SendMessageW(hwndTreeView, 0x7, 0x00000000, null);

            }

        }

        /// <summary>
        /// Runs once: the timer is stopped and disposed before the search, so a slow search cannot
        /// let the tick fire again.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e) {
            timer.Stop();
            timer.Dispose();
            // The browse window is found through user32, which only Windows has.
            if (CynoLio.IsWindows) FolderBrowserDialog_EnsureVisible(SolidFolderBrowserDialog.fbd, owner.Handle);
        }

    }

}
