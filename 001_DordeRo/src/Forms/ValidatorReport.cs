/*
 * Presents a PDF/A validation or conversion report as a tree under one root node. The root holds
 * one group for problems of any severity other than fatalError and one group for fatal errors;
 * each group holds a node per problem class, with a class icon and the problem descriptions
 * beneath it. UpdateValidationReport rebuilds the tree from scratch for every report and keeps the
 * report for later clicks. A single left click on a linked problem node opens one web page per
 * clause of that problem, with a subject taken from the report's mode, the clause prefix and the
 * problem's standard. Every icon number used in this class is a position in the image list that
 * the constructor builds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DordeRo.Pdf.Reports;
using DordeRo.Plumbing;
using DordeRo.Properties;

namespace DordeRo.Forms
{
    /// <summary>
    /// Represents a validation report with potential standard violations and
    /// convenient links to additional body of text explaining standards.
    /// </summary>
    public class ValidatorReport : UserControl
    {
        /// <summary>
        /// The font used when describing a link.
        /// </summary>
        private Font linkFont;
        /// <summary>
        /// The font used when rendering result descriptions.
        /// </summary>
        private Font staticFont;
        /// <summary>
        /// The current Report instance
        /// </summary>
        PdfAReport Report;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The tree showing the report.
        /// </summary>
        private TreeView treeView;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorReport"/> class.
        /// </summary>
        public ValidatorReport()
        {
            // InitializeComponent creates treeView, so it must run before the image list below is
            // assigned to it.
            InitializeComponent();
            // The underlined font marks problem nodes whose Tag makes them clickable; staticFont
            // is the plain dialog font for problem nodes without one.
            linkFont = new Font(SystemFonts.DialogFont, FontStyle.Underline);
            staticFont = SystemFonts.DialogFont;

            #region Plumbing

            // Define the image list we use in the tree.
            ImageList images = new ImageList();
            images.ColorDepth = ColorDepth.Depth32Bit;
            images.ImageSize = new System.Drawing.Size(16, 16);
            // Each image's position is the index that nodes refer to: 0 is the root, 1 the root
            // after a failure, 2 and 3 the two group nodes, 4 and 5 non-fatal and fatal problems,
            // and 6 to 20 the problem classes returned by GetClassImageIndex. Inserting or
            // reordering entries shifts every icon.
            images.Images.Add(Resources.FixedItem); // 0
            images.Images.Add(Resources.unfixed_doc_16x16); // 1
            images.Images.Add(Resources.ok_16x16); // 2
            images.Images.Add(Resources.failure); // 3
            images.Images.Add(Resources.r1); // 4
            images.Images.Add(Resources.no1); // 5
            images.Images.Add(Resources.contents_16x16); // 6
            images.Images.Add(Resources.catalog_16x16); // 7
            images.Images.Add(Resources.fonts_16x16); // 8
            images.Images.Add(Resources.annotations_16x16); // 9
            images.Images.Add(Resources.actions_16x16); // 10
            images.Images.Add(Resources.file_structure_16x16); // 11
            images.Images.Add(Resources.graphicstates_16x16); // 12
            images.Images.Add(Resources.metadata_16x16); // 13
            images.Images.Add(Resources.xobjects_16x16); // 14
            images.Images.Add(Resources.resources_16x16); // 15
            images.Images.Add(Resources.colorspaces_16x16); // 16
            images.Images.Add(Resources.pages_16x16); // 17
            images.Images.Add(Resources.interactive_forms_16x16); // 18
            images.Images.Add(Resources.structure_16x16); // 19
            images.Images.Add(Resources.Explorer_Unknown); // 20 Unknown
            treeView.ImageList = images;

            #endregion
        }

        /// <summary>
        /// Empties the tree only; the stored report stays in place.
        /// </summary>
        public void ClearAll()
        {
            treeView.Nodes.Clear();
        }

        /// <summary>
        /// Updates the validation report.
        /// </summary>
        /// <param name="report">The report.</param>
        /// <param name="isValidating">The is validating flag.</param>
        public void UpdateValidationReport(PdfAReport report, bool isValidating)
        {
            // The report is stored before the null check, so a null report also clears it, and the
            // click handler reads the report whose nodes are shown.
            Report = report;
            treeView.Nodes.Clear();

            // Bail out if we have no report
            if (report == null)
            {
                return;
            }      

            TreeNode rootNode;
            TreeNode fixedNode;
            TreeNode badNode;
            // The mode only selects resource texts. The root is added to the tree at once, while
            // the two group nodes stay detached until the end. They are attached only if they
            // received children, so an empty group never appears.
            if (isValidating)
            {
                rootNode = treeView.Nodes.Add("Root", Resources.RootValidateName, 0);
                fixedNode = new TreeNode(Resources.FixedNodeValidateDescription, 2, 2);
                badNode = new TreeNode(Resources.BadNodeValidateDescription, 3, 3);
            }
            else
            {
                rootNode = treeView.Nodes.Add("Root", Resources.RootConvertName, 0);
                fixedNode = new TreeNode(Resources.FixedNodeConvertDescription, 2, 2);
                badNode = new TreeNode(Resources.BadNodeConvertDescription, 3, 3);
            }
            // Every problem of every class of every result is visited. The class key becomes the
            // class node's text and decides its icon.
            foreach (KeyValuePair<string, PdfAResult> result in report.Results)
            {
                foreach (KeyValuePair<string, PdfAProblemClass> problemClass in result.Value.Classes)
                {
                    // Computed once per class and used only when a class node has to be created.
                    int imageIndex = GetClassImageIndex(problemClass.Key);
                    foreach (PdfAProblem problem in problemClass.Value.Problems)
                    {
                        // A severity of exactly fatalError goes to badNode with icon 5; any other
                        // value goes to fixedNode with icon 4. Apart from that, the two branches
                        // are identical.
                        if (problem.Severity != "fatalError")
                        {
                            // Build problem description.
                            string desc = null;
                            // The text is Location, a colon, then Description when a location
                            // exists; e.g. location "page 2" and description "font missing" give
                            // "page 2: font missing". This text also serves as the duplicate key
                            // below.
                            if (!string.IsNullOrEmpty(problem.Location))
                            {
                                desc = string.Format("{0}: {1}", problem.Location, problem.Description);
                            }
                            else
                            {
                                desc = problem.Description;
                            }
                            TreeNode currentTreeNodeProblem = new TreeNode(desc, 4, 4);
                            // Any standard other than XMP, compared case-insensitively, gets the
                            // link look and stores the problem in Tag, which is what the click
                            // handler looks for. XMP problems stay plain and untagged, so clicking
                            // them opens nothing.
                            if(problem.Standard.ToUpperInvariant() != "XMP")
                            {
                                currentTreeNodeProblem.NodeFont = linkFont;
                                currentTreeNodeProblem.ForeColor = Color.Blue;
                                currentTreeNodeProblem.Tag = problem;
                            }
                            else
                            {
                                currentTreeNodeProblem.NodeFont = staticFont;
                            }
                            
                            // Retrieve problem category node.
                            TreeNode currentTreeNodeCategory = FindNode(fixedNode, problemClass.Key);
                            if (currentTreeNodeCategory != null)
                            {
                                if (FindNode(currentTreeNodeCategory, currentTreeNodeProblem.Text) == null)
                                {
                                    currentTreeNodeCategory.Nodes.Add(currentTreeNodeProblem);
                                }
                            }
                            else if (problemClass.Key == "unknown")
                            {
                                fixedNode.Nodes.Add(currentTreeNodeProblem);
                            }
                            else
                            {
                                TreeNode classNode = new TreeNode(problemClass.Key, imageIndex, imageIndex);
                                fixedNode.Nodes.Add(classNode);
                                classNode.Nodes.Add(currentTreeNodeProblem);
                            }
                        }
                        else
                        {
                            // Build problem description.
                            string desc = null;
                            if (!string.IsNullOrEmpty(problem.Location))
                            {
                                desc = string.Format("{0}: {1}", problem.Location, problem.Description);
                            }
                            else
                            {
                                desc = problem.Description;
                            }
                            // The same placement rules as above, applied to the fatal-error group
                            // with the fatal icon.
                            TreeNode currentTreeNodeProblem = new TreeNode(desc, 5, 5);
                            if (problem.Standard.ToUpperInvariant() != "XMP")
                            {
                                currentTreeNodeProblem.NodeFont = linkFont;
                                currentTreeNodeProblem.ForeColor = Color.Blue;
                                currentTreeNodeProblem.Tag = problem;
                            }
                            else
                            {
                                currentTreeNodeProblem.NodeFont = staticFont;
                            }

                            // Retrieve problem category node.
                            TreeNode currentTreeNodeCategory = FindNode(badNode, problemClass.Key);
                            if (currentTreeNodeCategory != null)
                            {
                                if (FindNode(currentTreeNodeCategory, currentTreeNodeProblem.Text) == null)
                                {
                                    currentTreeNodeCategory.Nodes.Add(currentTreeNodeProblem);
                                }
                            }
                            else if (problemClass.Key == "unknown")
                            {
                                badNode.Nodes.Add(currentTreeNodeProblem);
                            }
                            else
                            {
                                TreeNode classNode = new TreeNode(problemClass.Key, imageIndex, imageIndex);
                                badNode.Nodes.Add(classNode);
                                classNode.Nodes.Add(currentTreeNodeProblem);
                            }
                        }
                    }
                }
            }


            // Add the fixedNode to rootNode, since we've gotten here
            if (fixedNode.Nodes.Count > 0)
            {
                rootNode.Nodes.Add(fixedNode);

                if (isValidating)
                {
                    string text = string.Format(Resources.ValidationCompliancyFailed, "PDF/A");
                    rootNode.Text = text;
                    rootNode.ImageIndex = 1;
                }
            }

            if (badNode.Nodes.Count > 0)
            {
                // Any fatal error sets the failure icon in both modes. The root label becomes the
                // formatted validation text or the conversion failure text.
                rootNode.ImageIndex = 1;
                string text = string.Empty;
                if (isValidating)
                {
                    text = string.Format(Resources.ValidationCompliancyFailed, "PDF/A");
                    rootNode.Text = text;
                }
                else
                {
                    rootNode.Text = Resources.ConvertionCompliancyFailed;
                }
                rootNode.Nodes.Add(badNode);
            }
            // Expands the root and its group nodes only; class nodes stay collapsed. With no
            // problems, the root stays alone with its initial text and icon 0.
            if (rootNode.Nodes != null && rootNode.Nodes.Count > 0)
            {
                rootNode.Expand();
                foreach (TreeNode node in rootNode.Nodes)
                {
                    node.Expand();
                }
            }
        }

        /// <summary>
        /// Gets the class image index.
        /// </summary>
        /// <param name="className">Name of the class.</param>
        /// <returns>The index.</returns>
        private int GetClassImageIndex(string className)
        {
            int index = 0;
            // Matches the class key exactly and case-sensitively; e.g. "fonts" gives 8, while
            // "Fonts" or any unlisted key falls to 20. These numbers must match the image list
            // order in the constructor.
            switch (className)
            {
                case "contents":
                    index = 6;
                    break;
                case "catalog":
                    index = 7;
                    break;
                case "fonts":
                    index = 8;
                    break;
                case "annotations":
                    index = 9;
                    break;
                case "actions":
                    index = 10;
                    break;
                case "fileStructure":
                    index = 11;
                    break;
                case "graphicStateProperties":
                    index = 12;
                    break;
                case "metadata":
                    index = 13;
                    break;
                case "xObjects":
                    index = 14;
                    break;
                case "resources":
                    index = 15;
                    break;
                case "colorSpace":
                    index = 16;
                    break;
                case "pages":
                    index = 17;
                    break;
                case "acroform":
                    index = 18;
                    break;
                case "logicalStructure":
                    index = 19;
                    break;
                // All other issue classes, such as unknown and transparency, etc.
                default:
                    index = 20;
                    break;
            }
            return index;
        }

        /// <summary>
        /// Finds the node.
        /// </summary>
        /// <param name="rootNode">The root node.</param>
        /// <param name="Text">The text.</param>
        /// <returns>The tree node if found; otherwise null.</returns>
        private TreeNode FindNode(TreeNode rootNode, string Text)
        {
            // Instead of iterating through all the nodes, we
            // just do this over a single level since all the
            // interesting nodes are children on the given root node.
            for (TreeNode node = rootNode.FirstNode; node != null; node = node.NextNode)
            {
                // Plain string equality is case-sensitive, and the first matching child wins; a
                // node with no children returns null at once.
                if (node.Text == Text)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Handles the NodeMouseClick event of the treeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.TreeNodeMouseClickEventArgs"/> instance containing the event data.</param>
        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only single left clicks act; other buttons and multi-click events return without
            // opening anything.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (e.Clicks != 1)
            {
                return;
            }

            TreeNode currentTreeNodeProblem = e.Node;
            if (currentTreeNodeProblem != null)
            {
                // Only nodes whose Tag holds a problem, that is non-XMP problem nodes, go further;
                // root, group and class nodes carry no such Tag.
                PdfAProblem problem = currentTreeNodeProblem.Tag as PdfAProblem;
                if (problem != null)
                {
                    // Clause may list several clauses separated by commas, spaces or tabs, and
                    // empty pieces are dropped; e.g. "6.2.3, 6.3.4" yields two clauses, and two
                    // pages are opened.
                    string[] clauses = problem.Clause.Split(new char[] { ',',' ','\t' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string clause in clauses)
                    {
                        string subject = string.Empty;
                        // The subject follows the PDF/A part of the report's mode (1, 2 or 3); a
                        // mode not listed leaves it empty. A clause starting with TN, in any case,
                        // overrides the mode, and the standard checks below override both.
                        switch (Report.Mode)
                        {
                            case ValidationMode.PdfA1B:
                            case ValidationMode.PdfA1A:
                                subject = "iso-19005-1";
                                break;
                            case ValidationMode.PdfA2B:
                            case ValidationMode.PdfA2A:
                            case ValidationMode.PdfA2U:
                                subject = "iso-19005-2";
                                break;
                            case ValidationMode.PdfA3B:
                            case ValidationMode.PdfA3A:
                            case ValidationMode.PdfA3U:
                                subject = "iso-19005-3";
                                break;
                        }
                        // This is always PDF/A-1 now
                        if (clause.ToUpperInvariant().StartsWith("TN"))
                        {
                            subject = "iso-19005-1";
                        }
                        // The ISO-32000 Standard differs based on PDF version.
                        if (problem.Standard.ToUpperInvariant() == "PDF")
                        {
                            // PDF maps to pdf-1-4 and ISO32000 to iso-32000-1, both compared
                            // case-insensitively.
                            subject = "pdf-1-4";
                        }
                        else if (problem.Standard.ToUpperInvariant() == "ISO32000")
                        {
                            subject = "iso-32000-1";
                        }
                        // One call per clause, with the subject placed in the page name and the
                        // clause passed as the subject query value. E.g. mode PdfA2B, a standard
                        // other than PDF or ISO32000 and clause 6.2.3 give page iso-19005-2 with
                        // subject 6.2.3.
                        Process.Start(string.Format("http://www.pdf-tools.example/{0}-compliance.htm?subject={1}", subject, clause));
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, and only when components
            // was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal also disposes the child controls, including the tree view.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(150, 150);
            this.treeView.TabIndex = 0;
            this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
            // 
            // ValidatorReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView);
            this.Name = "ValidatorReport";
            this.ResumeLayout(false);

        }
    }
}
