/*
 * Shows details for whatever is selected in the explorer tree, using one of two views that fill
 * the same area: a Key/Type/Value list or a rich text box for stream text. Callers switch views
 * with ClearItems, which empties the list and shows it, and ShowStreamString, which hides the list
 * and shows the text. AddValue appends rows and expects the list view to already be the visible
 * one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DordeRo;
using DordeRo.Properties;
using DordeRo.Pdf;
using DordeRo.Pdf.Plumbing;
using System.Resources;

namespace DordeRo.Forms
{
   /// <summary>
   /// The explorer panel provides the details panel for the explorer tree data
   /// </summary>
   public class ExplorerPanel : System.Windows.Forms.UserControl
   {
      #region Fields
      private System.ComponentModel.IContainer components = null;
      /// <summary>
      /// Docked to fill the control and shown in Details view with three columns; each AddValue
      /// call adds one row.
      /// </summary>
      private System.Windows.Forms.ListView listView;
      private System.Windows.Forms.ColumnHeader columnHeader1;
      private System.Windows.Forms.ColumnHeader columnHeader2;
      private System.Windows.Forms.ColumnHeader columnHeader3;
      /// <summary>
      /// Fills the same area as the list; which of the two is visible decides what the user sees.
      /// </summary>
      private System.Windows.Forms.RichTextBox streamTextBox;
      #endregion
      #region Construction/Destruction

      public ExplorerPanel()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
      }
      #endregion
      #region Methods
      /// <summary>
      /// Also returns the panel to list mode after a stream was shown, so callers run it before
      /// adding a fresh set of rows for a new selection.
      /// </summary>
      public void ClearItems()
      {
         listView.Items.Clear();
         listView.Visible = true;
         streamTextBox.Visible = false;
      }
      /// <summary>
      /// Builds one row: name goes in the Key column, a readable label for type in Type, and value
      /// in Value. It neither clears the list nor switches views, so rows add to whatever is
      /// already listed.
      /// </summary>
      public void AddValue(string name, PdfObjectType type, string value)
      {
         ListViewItem item = new ListViewItem();
         item.Text = name;
         string typeName = null;
         switch (type)
         {
            case PdfObjectType.Dictionary:
               typeName = "Dictionary";
               break;

            case PdfObjectType.Reference:
               typeName = "Reference";
               break;

            case PdfObjectType.Array:
               typeName = "Array";
               break;

            case PdfObjectType.Name:
               typeName = "Name";
               break;

            case PdfObjectType.Boolean:
               typeName = "Boolean";
               break;

            case PdfObjectType.Stream:
               typeName = "Stream";
               break;

            case PdfObjectType.Number:
               typeName = "Number";
               break;

            case PdfObjectType.String:
               typeName = "String";
               break;

            // Any other type, such as Null, is labelled Unknown rather than rejected.
            default:
               typeName = "Unknown";
               break;
         }

         item.SubItems.Add(typeName);
         item.SubItems.Add(value);
         listView.Items.Add(item);
      }
      /// <summary>
      /// The list's rows stay untouched while hidden; the next ClearItems discards them as it makes
      /// the list visible again.
      /// </summary>
      public void ShowStreamString(string data)
      {
         listView.Visible = false;
         streamTextBox.Visible = true;
         streamTextBox.Text = data;
      }
      #endregion

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.listView = new System.Windows.Forms.ListView();
         this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
         this.streamTextBox = new System.Windows.Forms.RichTextBox();
         this.SuspendLayout();
         // 
         // listView
         // 
         this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
         this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.listView.FullRowSelect = true;
         this.listView.GridLines = true;
         this.listView.Location = new System.Drawing.Point(0, 0);
         this.listView.MultiSelect = false;
         this.listView.Name = "listView";
         this.listView.Size = new System.Drawing.Size(150, 150);
         this.listView.TabIndex = 0;
         this.listView.UseCompatibleStateImageBehavior = false;
         this.listView.View = System.Windows.Forms.View.Details;
         // 
         // columnHeader1
         // 
         this.columnHeader1.Text = "Key";
         this.columnHeader1.Width = 100;
         // 
         // columnHeader2
         // 
         this.columnHeader2.Text = "Type";
         this.columnHeader2.Width = 100;
         // 
         // columnHeader3
         // 
         this.columnHeader3.Text = "Value";
         this.columnHeader3.Width = 200;
         // 
         // streamTextBox
         // 
         this.streamTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.streamTextBox.Font = new global::System.Drawing.Font("Consolas", 8.25F);
         this.streamTextBox.Location = new System.Drawing.Point(0, 0);
         this.streamTextBox.Name = "streamTextBox";
         this.streamTextBox.Size = new System.Drawing.Size(150, 150);
         this.streamTextBox.TabIndex = 1;
         this.streamTextBox.Text = "";
         // 
         // ExplorerPanel
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.streamTextBox);
         this.Controls.Add(this.listView);
         this.Name = "ExplorerPanel";
         this.ResumeLayout(false);

      }

      #endregion
   }
}
