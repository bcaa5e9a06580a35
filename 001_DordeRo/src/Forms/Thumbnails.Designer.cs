namespace DordeRo.Forms
{
    partial class Thumbnails
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripThumbnails;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLargeIcon;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMediumIcon;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSmallIcon;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRotateLeft;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRotateRight;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Thumbnails));
            this.contextMenuStripThumbnails = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemLargeIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMediumIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSmallIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemRotateLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRotateRight = new System.Windows.Forms.ToolStripMenuItem();
            this.listView1 = new DoubleBufferedListView();
            this.contextMenuStripThumbnails.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripThumbnails
            // 
            this.contextMenuStripThumbnails.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCut,
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemPaste,
            this.toolStripMenuItemRemove,
            this.toolStripSeparator1,
            this.toolStripMenuItemSelectAll,
            this.toolStripSeparator2,
            this.toolStripMenuItemLargeIcon,
            this.toolStripMenuItemMediumIcon,
            this.toolStripMenuItemSmallIcon,
            this.toolStripSeparator3,
            this.toolStripMenuItemRotateLeft,
            this.toolStripMenuItemRotateRight});
            this.contextMenuStripThumbnails.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStripThumbnails, "contextMenuStripThumbnails");
            this.contextMenuStripThumbnails.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuOpening);
            this.contextMenuStripThumbnails.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnContextMenuItemClicked);
            // 
            // toolStripMenuItemCut
            // 
            this.toolStripMenuItemCut.Image = global::DordeRo.Properties.Resources.cut_16x16;
            this.toolStripMenuItemCut.Name = "toolStripMenuItemCut";
            resources.ApplyResources(this.toolStripMenuItemCut, "toolStripMenuItemCut");
            // 
            // toolStripMenuItemCopy
            // 
            this.toolStripMenuItemCopy.Image = global::DordeRo.Properties.Resources.copy_16x16;
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            resources.ApplyResources(this.toolStripMenuItemCopy, "toolStripMenuItemCopy");
            // 
            // toolStripMenuItemPaste
            // 
            this.toolStripMenuItemPaste.Image = global::DordeRo.Properties.Resources.paste_16x16;
            this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
            resources.ApplyResources(this.toolStripMenuItemPaste, "toolStripMenuItemPaste");
            // 
            // toolStripMenuItemRemove
            // 
            this.toolStripMenuItemRemove.Image = global::DordeRo.Properties.Resources.delete_16x16;
            this.toolStripMenuItemRemove.Name = "toolStripMenuItemRemove";
            resources.ApplyResources(this.toolStripMenuItemRemove, "toolStripMenuItemRemove");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripMenuItemSelectAll
            // 
            this.toolStripMenuItemSelectAll.Image = global::DordeRo.Properties.Resources.selectall_16x16;
            this.toolStripMenuItemSelectAll.Name = "toolStripMenuItemSelectAll";
            resources.ApplyResources(this.toolStripMenuItemSelectAll, "toolStripMenuItemSelectAll");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripMenuItemLargeIcon
            // 
            this.toolStripMenuItemLargeIcon.Image = global::DordeRo.Properties.Resources.thumbnail_large;
            this.toolStripMenuItemLargeIcon.Name = "toolStripMenuItemLargeIcon";
            resources.ApplyResources(this.toolStripMenuItemLargeIcon, "toolStripMenuItemLargeIcon");
            // 
            // toolStripMenuItemMediumIcon
            // 
            this.toolStripMenuItemMediumIcon.Image = global::DordeRo.Properties.Resources.thumbnail_medium;
            this.toolStripMenuItemMediumIcon.Name = "toolStripMenuItemMediumIcon";
            resources.ApplyResources(this.toolStripMenuItemMediumIcon, "toolStripMenuItemMediumIcon");
            // 
            // toolStripMenuItemSmallIcon
            // 
            this.toolStripMenuItemSmallIcon.Image = global::DordeRo.Properties.Resources.thumbnail_small;
            this.toolStripMenuItemSmallIcon.Name = "toolStripMenuItemSmallIcon";
            resources.ApplyResources(this.toolStripMenuItemSmallIcon, "toolStripMenuItemSmallIcon");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripMenuItemRotateLeft
            // 
            this.toolStripMenuItemRotateLeft.Image = global::DordeRo.Properties.Resources.rotate_left_16x16;
            this.toolStripMenuItemRotateLeft.Name = "toolStripMenuItemRotateLeft";
            resources.ApplyResources(this.toolStripMenuItemRotateLeft, "toolStripMenuItemRotateLeft");
            // 
            // toolStripMenuItemRotateRight
            // 
            this.toolStripMenuItemRotateRight.Image = global::DordeRo.Properties.Resources.rotate_right_16x16;
            this.toolStripMenuItemRotateRight.Name = "toolStripMenuItemRotateRight";
            resources.ApplyResources(this.toolStripMenuItemRotateRight, "toolStripMenuItemRotateRight");
            // 
            // listView1
            // 
            this.listView1.AllowDrop = true;
            this.listView1.BackColor = System.Drawing.SystemColors.Window;
            this.listView1.ContextMenuStrip = this.contextMenuStripThumbnails;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.HideSelection = false;
            this.listView1.Name = "listView1";
            this.listView1.OwnerDraw = true;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView1_DrawItem);
            this.listView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView1_ItemDrag);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Thumbnails_DragDrop);
            this.listView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Thumbnails_DragEnter);
            this.listView1.DragOver += new System.Windows.Forms.DragEventHandler(this.listView1_DragOver);
            this.listView1.DragLeave += new System.EventHandler(this.listView1_DragLeave);
            this.listView1.Leave += new System.EventHandler(this.listView1_Leave);
            // 
            // Thumbnails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ContextMenuStrip = this.contextMenuStripThumbnails;
            this.Controls.Add(this.listView1);
            this.Name = "Thumbnails";
            this.EnabledChanged += new System.EventHandler(this.Thumbnails_EnabledChanged);
            this.BackColorChanged += new System.EventHandler(this.BackgroundColorChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Thumbnails_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Thumbnails_DragEnter);
            this.contextMenuStripThumbnails.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
