/*
 * Wraps SaveFileDialog. ShowDialog copies the settings onto a new dialog, shows it through
 * CenterDialog, and copies the chosen file name and filter index back. Overwrite confirmation is
 * asked here with SolidMessageBox instead of by the system dialog: Yes keeps the name, No reopens
 * the dialog, and Cancel gives up. When the macro engine has queued paths, the first one is used
 * without showing the dialog, its folder is created if missing, and the same overwrite question is
 * asked. Paths confirmed in the dialog are reported to the macro engine.
 */
namespace DordeRo.Forms {

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    ///<summary>Solid save file dialog.</summary>
    public class SolidSaveFileDialog {

        ///<summary>Solid save file dialog.</summary>
        public SolidSaveFileDialog(Form owner) {
            if (owner == null) {
                throw new InvalidOperationException();
            }
            this.owner = owner;
            // Defaults: prompt before overwriting, append the default extension, select the first
            // filter, and keep AssureAccess on.
            this.OverwritePrompt = true;
            this.AddExtension = true;
            this.FilterIndex = 1;
            AssureAccess = true;
        }

        /// <summary>Overwrite prompt.</summary>
        public bool OverwritePrompt { get; set; }

        ///<summary>Assure access.</summary>
        public bool AssureAccess { get; set; }

        /// <summary>Add extension.</summary>
        public bool AddExtension { get; set; }

        private string filter;
        ///<summary>Filter.</summary>
        public new string Filter {
            get {
                return filter;
            }
            set {
                filter = value;
                // Same clean-up as SolidOpenFileDialog.Filter: doubled separators collapse and a
                // trailing one is dropped, so "Data|*.dat|" becomes "Data|*.dat".
                while (-1 != filter.IndexOf("||")) {
                    filter = filter.Replace("||", "|");
                }
                if (filter.EndsWith("|")) {
                    filter = filter.Substring(0, filter.Length - 1);
                }
            }
        }

        ///<summary>Initial directory.</summary>
        public string InitialDirectory { get; set; }

        ///<summary>Default extension.</summary>
        public new string DefaultExt { get; set; }

        /// <summary>FilterIndex.</summary>
        public int FilterIndex { get; set; }

        private Form owner;
        private string filename;

        ///<summary>Filename.</summary>
        public new string FileName {
            get {
                return filename;
            }
            set {
                filename = value;
            }
        }

        ///<summary>Shows the dialog.</summary>
        public DialogResult ShowDialog() {
            DialogResult result = System.Windows.Forms.DialogResult.Cancel;

            using (SaveFileDialog dialog = new SaveFileDialog()) {

                if (Filter != null) {
                    dialog.Filter = Filter;
                }

                if (InitialDirectory != null) {
                    dialog.InitialDirectory = InitialDirectory;
                }

                if (DefaultExt != null) {
                    dialog.DefaultExt = DefaultExt;
                }

                // A preset FileName opens the dialog on that name.
                if (filename != null) {
                    dialog.FileName = filename;
                }

                // The system prompt is off because the loop below asks its own question, which
                // lets a No reopen the dialog.
                dialog.OverwritePrompt = false;
                dialog.AddExtension = AddExtension;
                dialog.FilterIndex = FilterIndex;

                if (CynoLio.IMacroEngine != null) {
                    List<string> myPaths = CynoLio.IMacroEngine.FetchMacroPaths;
                    if (myPaths != null) {
                        CynoLio.IMacroEngine.FetchMacroPaths = null;
                        // The list was cleared just above so it is used only once. Index 0 is
                        // read, so the list must hold at least one entry.
                        filename = myPaths[0];
                        string dirname = Path.GetDirectoryName(filename);
                        if (!Directory.Exists(dirname)) {
                            try {
                                Directory.CreateDirectory(dirname);
                            } catch (UnauthorizedAccessException exc) {
                                SolidMessageBox.Show(
                                  owner,
                                  "Error in SaveFileDialog." + System.Environment.NewLine +
                                    exc.Message,
                                  "Example Macro",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Error
                                );
                                return System.Windows.Forms.DialogResult.Cancel;
                            }
                        }
                        if (OverwritePrompt && File.Exists(filename)) {
                            string confirmmessage =
                              Plumbing.Utilities.ProcessResourceTags(
                                DordeRo.Properties.Resources.AlreadyExists_Question,
                                filename
                              );
                            result = SolidMessageBox.Show(
                              owner,
                              confirmmessage,
                              DordeRo.Properties.Resources.ConfirmOverwrite,
                              MessageBoxButtons.YesNoCancel,
                              MessageBoxIcon.Asterisk
                            );
                            // On the macro path No and Cancel both end with Cancel, since there is
                            // no dialog to return to.
                            switch (result) {
                                case DialogResult.No:
                                    return DialogResult.Cancel;
                                case DialogResult.Yes:
                                    return DialogResult.OK;
                                case DialogResult.Cancel:
                                    return DialogResult.Cancel;
                            }

                        }
                        return DialogResult.OK;
                    }
                }

                while (true) {
                    using (new CenterDialog(owner)) {
                        result = dialog.ShowDialog(owner);
                    }
                    if (result == DialogResult.OK && CynoLio.IMacroEngine != null) {
                        // The path is reported as soon as the dialog returns OK, before the
                        // overwrite question is asked.
                        CynoLio.IMacroEngine.PathCommand(dialog.FileName);
                    }
                    if (result == DialogResult.OK && OverwritePrompt && File.Exists(dialog.FileName)) {
                        string confirmmessage =
                          Plumbing.Utilities.ProcessResourceTags(
                            DordeRo.Properties.Resources.AlreadyExists_Question,
                            dialog.FileName
                          );
                        result = SolidMessageBox.Show(
                          owner,
                          confirmmessage,
                          DordeRo.Properties.Resources.ConfirmOverwrite,
                          MessageBoxButtons.YesNoCancel,
                          MessageBoxIcon.Asterisk
                        );
                        // Yes becomes OK and leaves the loop; No shows the dialog again for
                        // another name; Cancel leaves the loop and is returned.
                        switch (result) {
                            case DialogResult.Yes:
                                result = DialogResult.OK;
                                break;
                            case DialogResult.No:
                                continue;
                            default:
                                // should be cancel
                                break;
                        }
                    }
                    break;
                }
                // Copied even after Cancel, so FileName and FilterIndex reflect the dialog's last
                // state.
                this.filename = dialog.FileName;
                FilterIndex = dialog.FilterIndex;
            }
            return result;
        }
    }
}
