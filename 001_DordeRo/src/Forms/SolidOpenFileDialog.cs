/*
 * Wraps OpenFileDialog. ShowDialog copies the filter, start folder, multiselect flag and filter
 * index onto a new dialog and shows it through CenterDialog. It then copies the chosen names and
 * filter index back into the read-only FileNames and FileName. When the macro engine has queued
 * paths, the dialog is skipped and those paths are used once each file is found to exist.
 * Confirmed selections are reported to the macro engine.
 */
namespace DordeRo.Forms {

    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO;

    /// <summary>Open file dialog.</summary>
    public class SolidOpenFileDialog {

        ///<summary>Constructor.</summary>
        ///<param name="owner">Owner form to use</param>
        public SolidOpenFileDialog(Form owner) {
            // The owner is required; it is the parent for the dialog and any error box.
            if (owner == null) {
                throw new System.InvalidOperationException();
            }
            this.owner = owner;
            // FilterIndex is 1-based, so 1 selects the first filter.
            this.FilterIndex = 1;
        }

        ///<summary>Multiselect.</summary>
        public bool Multiselect { get; set; }

        private string filter;

        ///<summary>Filter.</summary>
        public string Filter {
            get {
                return filter;
            }
            set {
                filter = value;
                // Collapses empty entries and drops a trailing separator. Example:
                // "Text|*.txt||All|*.*|" becomes "Text|*.txt|All|*.*|" and then
                // "Text|*.txt|All|*.*".
                while (-1 != filter.IndexOf("||")) {
                    filter = filter.Replace("||", "|");
                }
                if (filter.EndsWith("|")) {
                    filter = filter.Substring(0, filter.Length - 1);
                }
            }
        }

        /// <summary>FilterIndex.</summary>
        public int FilterIndex { get; set; }

        ///<summary>Initial directory.</summary>
        public string InitialDirectory { get; set; }

        private Form owner;
        private string[] filenames;

        ///<summary>Filenames.</summary>
        public string[] FileNames {
            get {
                return filenames;
            }
        }

        private string filename;

        ///<summary>Filename.</summary>
        public string FileName {
            get {
                return filename;
            }
        }

        ///<summary>Shows the dialog.</summary>
        public DialogResult ShowDialog() {
            DialogResult result = System.Windows.Forms.DialogResult.Cancel;
            using (OpenFileDialog ofd = new OpenFileDialog()) {

                if (this.Filter != null) {
                    ofd.Filter = this.Filter;
                }
                if (!string.IsNullOrEmpty(this.InitialDirectory)) {
                    ofd.InitialDirectory = this.InitialDirectory;
                }

                ofd.Multiselect = this.Multiselect;
                ofd.FilterIndex = this.FilterIndex;

                // Queued macro paths are consumed once. The first missing file ends the call with
                // an error box and Cancel. Otherwise all paths become FileNames, the first becomes
                // FileName, and OK is returned without showing the dialog.
                if (CynoLio.IMacroEngine != null) {
                    List<string> myPaths = CynoLio.IMacroEngine.FetchMacroPaths;
                    if (myPaths != null) {
                        CynoLio.IMacroEngine.FetchMacroPaths = null;
                        filenames = myPaths.ToArray();
                        foreach (string file in filenames) {
                            if (!File.Exists(file)) {
                                SolidMessageBox.Show(owner,
                                  "Error in OpenFileDialog." + System.Environment.NewLine +
                                    "'" + file + "' does not exist",
                                  "Example Macro",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Error
                                );
                                return System.Windows.Forms.DialogResult.Cancel;
                            }
                        }
                        filename = myPaths[0];
                        return DialogResult.OK;
                    }
                }

                using (new CenterDialog(owner)) {
                    result = ofd.ShowDialog(owner);
                }

                // Copied back on Cancel as well, and FilterIndex keeps the user's last filter for
                // the next showing.
                this.filenames = ofd.FileNames;
                this.filename = ofd.FileName;
                FilterIndex = ofd.FilterIndex;

                // All selected names are reported, not only FileName.
                if (result == DialogResult.OK && filenames.Length > 0) {
                    if (CynoLio.IMacroEngine != null) {
                        CynoLio.IMacroEngine.PathsCommand(filenames);
                    }
                }

            }
            return result;
        }
    }
}
