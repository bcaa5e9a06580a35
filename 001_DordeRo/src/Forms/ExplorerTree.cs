/*
 * Shows the object structure of a loaded PDF document as a tree and feeds matching details into an
 * ExplorerPanel. Each inspectable node stores in its Tag an index into itemList, a list of PdfNode
 * wrappers holding the dictionary, array, reference, stream or Info object behind that node.
 * Expandable nodes get a placeholder child, and BeforeExpand replaces one named "Dummy" with real
 * children, so the document is walked lazily, one level per expansion. Selecting a node looks up
 * its wrapper and fills the panel. SetupPanel must run before SetDocument, because building and
 * selecting nodes use both the image list and the panel it sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Security.Permissions;

using DordeRo;
using DordeRo.Properties;
using DordeRo.Pdf;
using DordeRo.Pdf.Plumbing;

namespace DordeRo.Forms
{
   /// <summary>
   /// Explorer Tree
   /// </summary>
   public class ExplorerTree : System.Windows.Forms.TreeView
   {
      #region Fields
      /// <summary>
      /// Set by SetDocument; UpdateView and AddInfoNodes read its Trailer and Info from it.
      /// </summary>
      PdfDocument _document = null;
      /// <summary>
      /// Backing store for node Tags: a Tag holds an index into this list. Entries are only ever
      /// appended, so an index stored earlier keeps pointing at the same wrapper, even across
      /// SetDocument calls.
      /// </summary>
      List<PdfNode> itemList = new List<PdfNode>();
      /// <summary>
      /// Assigned by SetupPanel; SetDocument, ClearDocument and AfterSelect dereference it.
      /// </summary>
      ExplorerPanel _panel = null;
      /// <summary>
      /// Text of the root node, taken from SetDocument's second argument.
      /// </summary>
      private string documentName;
      private System.ComponentModel.IContainer components = null;
      #endregion
      #region construction/destruction//
      public ExplorerTree()
      {
         InitializeComponent();
         this.ItemHeight = 20;

      }
      #endregion
      /// <summary>
      /// Connects the tree to its detail panel and builds the icon list. The order of the
      /// Images.Add calls fixes the indices used by AddNodeFromType, UpdateView and AddInfoNodes: 0
      /// root, 1 dictionary, 2 array, 3 name, 4 unknown, 5 boolean, 6 stream, 7 number, 8
      /// reference, 9 string.
      /// </summary>
      public void SetupPanel(ExplorerPanel panel)
      {
         _panel = panel;
         this.ImageList = new System.Windows.Forms.ImageList();
         this.ImageList.ImageSize = new Size(26, 16);
         this.ImageList.ColorDepth = ColorDepth.Depth32Bit;
         // Populate the list with the nodes used in the explorer window
         this.ImageList.Images.Add(Properties.Resources.Explorer_Root);
         this.ImageList.Images.Add(Properties.Resources.Explorer_Dictionary);
         this.ImageList.Images.Add(Properties.Resources.Explorer_Array);
         this.ImageList.Images.Add(Properties.Resources.Explorer_Name);
         this.ImageList.Images.Add(Properties.Resources.Explorer_Unknown);
         this.ImageList.Images.Add(Properties.Resources.Explorer_Boolean);
         this.ImageList.Images.Add(Properties.Resources.Explorer_Stream);
         this.ImageList.Images.Add(Properties.Resources.Explorer_Number);
         this.ImageList.Images.Add(Properties.Resources.Explorer_Reference);
         this.ImageList.Images.Add(Properties.Resources.Explorer_String);
         this.BeforeExpand += new TreeViewCancelEventHandler(ExplorerTree_BeforeExpand);

      }
      #region Overrides
      /// <summary>
      /// Disposes the ImageList created in SetupPanel when the window handle is torn down, before
      /// the base class releases the handle.
      /// </summary>
      [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
      protected override void DestroyHandle()
      {
         if (this.ImageList != null)
         {
            this.ImageList.Dispose();
         }
         base.DestroyHandle();
      }
      #endregion
      /// <summary>
      /// Clears the old tree and panel only when a document was already shown, then stores the new
      /// document and name and rebuilds the tree. Wrappers from the earlier document stay in
      /// itemList, and the new ones are appended after them.
      /// </summary>
      public void SetDocument(PdfDocument document, string originalFilename)
      {
         if (_document != null)
         {
            this.Nodes.Clear();
            _panel.ClearItems();
         }
         _document = document;
         documentName = originalFilename;
         UpdateView();
      }
      /// <summary>
      /// Empties the tree and panel but keeps _document, so a later SetDocument still takes its
      /// clearing path.
      /// </summary>
      public void ClearDocument()
      {
         this.Nodes.Clear();
         _panel.ClearItems();
      }
      /// <summary>
      /// Builds two top-level branches under a root node labelled with the document name. Catalog
      /// is built from the document's Trailer dictionary and filled one level right away. Info gets
      /// fixed label children. PdfNode does not override equality, so IndexOf finds the wrapper
      /// just added: with three wrappers already listed, the new Tag is 3.
      /// </summary>
      private void UpdateView()
      {
         // Create the root node
         TreeNode rootNode = new TreeNode(documentName, 0, 0);
         TreeNode infoNode = new TreeNode("Info", 1, 1);
         // Give a pointer to the info
         PdfNode item = new PdfNode();
         // Info wrappers are typed Reference but carry Info; AfterSelect checks Info first to tell
         // them apart from real references.
         item.Type = PdfObjectType.Reference;
         item.Info = _document.Info;
         itemList.Add(item);
         infoNode.Tag = itemList.IndexOf(item);

         // Populate our dictionary for Info
         AddInfoNodes(infoNode);
         TreeNode catalogNode = new TreeNode("Catalog", 1, 1);
         // Create a pdfNode that we can use as the tag for the catalog node
         PdfNode catalogItem = new PdfNode();
         PdfDictionary catalogDictionary = _document.Trailer;
         catalogItem.SetDictionary(catalogDictionary);
         catalogItem.Type = PdfObjectType.Dictionary;
         itemList.Add(catalogItem);
         catalogNode.Tag = (int)itemList.IndexOf(catalogItem);
         // Catalog's first level is built eagerly here; deeper levels wait for BeforeExpand.
         ExpandDictionary(ref catalogNode, catalogDictionary);
         rootNode.Nodes.Add(catalogNode);
         rootNode.Nodes.Add(infoNode);
         Nodes.Add(rootNode);
         // Expanding the root raises BeforeExpand, but its first child is Catalog rather than a
         // placeholder, so nothing is rebuilt.
         rootNode.Expand();
      }

      /// <summary>
      /// Creates an unattached node named name, with the icon index for type used for both the
      /// normal and selected states; unlisted types get the unknown icon 4. The caller sets Tag and
      /// attaches the node.
      /// </summary>
      private TreeNode AddNodeFromType(string name, PdfObjectType type)
      {
         TreeNode node = new TreeNode();
         node.Text = name;
         switch (type)
         {
            case PdfObjectType.Dictionary:
               node.ImageIndex = 1;
               node.SelectedImageIndex = 1;
               break;

            case PdfObjectType.Reference:
               node.ImageIndex = 8;
               node.SelectedImageIndex = 8;
               break;

            case PdfObjectType.Array:
               node.ImageIndex = 2;
               node.SelectedImageIndex = 2;
               break;

            case PdfObjectType.Name:
               node.ImageIndex = 3;
               node.SelectedImageIndex = 3;
               break;

            case PdfObjectType.Boolean:
               node.ImageIndex = 5;
               node.SelectedImageIndex = 5;
               break;

            case PdfObjectType.Stream:
               node.ImageIndex = 6;
               node.SelectedImageIndex = 6;
               break;

            case PdfObjectType.Number:
               node.ImageIndex = 7;
               node.SelectedImageIndex = 7;
               break;

            case PdfObjectType.String:
               node.ImageIndex = 9;
               node.SelectedImageIndex = 9;
               break;

            default:
               node.Text = name;
               node.ImageIndex = 4;
               node.SelectedImageIndex = 4;
               break;
         }
         return node;
      }

      /// <summary>
      /// Adds one child per dictionary entry, named by its key. Dictionaries, references and arrays
      /// each get their own wrapper in itemList and a "Dummy" child, so they expand later. Every
      /// other value, streams included, becomes a leaf that reuses the parent's Tag, so selecting
      /// it shows the parent's details in the panel.
      /// </summary>
      private void ExpandDictionary(ref TreeNode parentNode, PdfDictionary dictionary)
      {
         using (PdfDictionaryItemsCollection collection = dictionary.GetPdfDictionaryItemsCollection())
         {
            foreach (KeyValuePair<string, PdfItem> pair in collection)
            {
               string name = pair.Key;
               PdfItem item = pair.Value;
               PdfObjectType itemType = item.PdfObjectType;

               TreeNode node = AddNodeFromType(name, itemType);

               if (itemType == PdfObjectType.Dictionary)
               {
                  // Create a node wrapper
                  PdfNode nextItem = new PdfNode();
                  nextItem.SetDictionary((PdfDictionary)item);
                  nextItem.Type = PdfObjectType.Dictionary;

                  itemList.Add(nextItem);
                  node.Tag = (int)itemList.IndexOf(nextItem);
                  node.Nodes.Add("Dummy");
               }
               else if (itemType == PdfObjectType.Reference)
               {
                  PdfReference references = (PdfReference)item;
                  PdfNode nextItem = new PdfNode();
                  nextItem.Reference = references;
                  nextItem.Type = PdfObjectType.Reference;
                  // Kept so BeforeExpand can pass the key to ExpandReference, which checks it to
                  // decide whether the target is page content.
                  nextItem.ReferenceName = name;
                  itemList.Add(nextItem);
                  node.Tag = (int)itemList.IndexOf(nextItem);
                  node.Nodes.Add("Dummy");
               }
               else if (itemType == PdfObjectType.Array)
               {
                  PdfNode nextItem = new PdfNode();
                  nextItem.SetArray((PdfArray)item);
                  nextItem.Type = PdfObjectType.Array;
                  // Lets ExpandArray mark the wrapper as content when the key contains "Contents".
                  nextItem.ArrayName = name;
                  itemList.Add(nextItem);
                  node.Tag = (int)itemList.IndexOf(nextItem);
                  node.Nodes.Add("Dummy");
               }
               else
               {
                  node.Tag = parentNode.Tag;
               }

               if (node != null)
               {
                  parentNode.Nodes.Add(node);
               }
            }
         }
      }

      private void ExpandStream(ref TreeNode parentNode, PdfStreamObject stream)
      {
      }

      /// <summary>
      /// Resolves the reference through GetIndirectionItem and adds a single child for the target
      /// object under parentNode. The content flag spreads downward: a new wrapper is marked when
      /// the parent's wrapper is marked, or when name contains "Content" ("Contents" for streams).
      /// This lets a page's Contents reference reach its stream. Streams become leaves with no
      /// placeholder.
      /// </summary>
      private void ExpandReference(ref TreeNode parentNode, string name, PdfItem item)
      {
         TreeNode node = null;
         PdfReference reference = (PdfReference)item;
         // Not disposed here: the node below keeps the resolved wrapper.
         PdfItem indirectionItem = PdfItem.GetIndirectionItem(item);
         {
            PdfObjectType itemType = indirectionItem.PdfObjectType;
            node = AddNodeFromType(name, itemType);

            if (itemType == PdfObjectType.Dictionary)
            {
               PdfNode nextItem = new PdfNode();
               nextItem.SetDictionary((PdfDictionary)indirectionItem);
               nextItem.Type = PdfObjectType.Dictionary;
               // parentNode.Tag must index itemList here; each caller passes a node its creator
               // has already tagged.
               if ((itemList[(int)parentNode.Tag].IsContent == true) || (name.Contains("Content")))
               {
                  nextItem.IsContent = true;
               }
               itemList.Add(nextItem);
               node.Tag = (int)itemList.IndexOf(nextItem);
               node.Nodes.Add("Dummy");
            }
            else if (itemType == PdfObjectType.Stream)
            {
               PdfNode nextItem = new PdfNode();
               nextItem.Type = PdfObjectType.Stream;
               nextItem.SetStream((PdfStreamObject)indirectionItem);
               itemList.Add(nextItem);
               node.Tag = (int)itemList.IndexOf(nextItem);
               if ((itemList[(int)parentNode.Tag].IsContent == true) || (name.Contains("Contents")))
               {
                  nextItem.IsContent = true;
               }
               // AfterSelect checks StreamType: a Contents stream is shown as decoded text, while
               // an Unknown one shows a fixed message.
               if (nextItem.IsContent)  // We know it's a stream but for reference sake let's label it
               {
                  nextItem.StreamType = PDFStreamType.Contents;
               }
               else
               {
                  nextItem.StreamType = PDFStreamType.Unknown;
               }
            }
            else if (itemType == PdfObjectType.Reference)
            {
               PdfNode nextItem = new PdfNode();
               nextItem.Reference = (PdfReference)indirectionItem;
               nextItem.Type = PdfObjectType.Reference;
               nextItem.ReferenceName = name;
               if ((itemList[(int)parentNode.Tag].IsContent == true) || (name.Contains("Content")))
               {
                  nextItem.IsContent = true;
               }
               itemList.Add(nextItem);
               node.Tag = (int)itemList.IndexOf(nextItem);
               node.Nodes.Add("dummy");
            }
            else if (itemType == PdfObjectType.Array)
            {
               PdfNode nextItem = new PdfNode();
               nextItem.SetArray((PdfArray)indirectionItem);
               nextItem.Type = PdfObjectType.Array;
               nextItem.ArrayName = name;
               if ((itemList[(int)parentNode.Tag].IsContent == true) || (name.Contains("Content")))
               {
                  nextItem.IsContent = true;
               }
               itemList.Add(nextItem);
               node.Tag = (int)itemList.IndexOf(nextItem);
               node.Nodes.Add("Dummy");

            }

            else
            {
               // Other values become leaves that share the parent's Tag.
               node.Tag = parentNode.Tag;
            }

            if (node != null)
            {
               parentNode.Nodes.Add(node);
            }
         }//end of scope
      }

      /// <summary>
      /// Each array element becomes a node named by its index, such as [0] or [1], and is filled at
      /// once by the matching Expand method rather than on a later expansion. An array whose name
      /// contains "Contents" marks the parent's wrapper as content. Because each element node takes
      /// that same Tag, a reference at [0] that resolves to a stream is labelled a Contents stream
      /// by ExpandReference.
      /// </summary>
      private void ExpandArray(ref TreeNode parentNode, string name, PdfItem item)
      {
         TreeNode node = null;      
         PdfArray array = (PdfArray)item;
         // Get a handle on the node
         PdfNode currentNode = itemList[(int)parentNode.Tag];

         if (name.Contains("Contents"))
         {
            currentNode.IsContent = true;
         }

         {//scope
            for (int index = 0; index < array.Count; ++index)
            {
               // Each element item is disposed once its node and any nested nodes are built.
               using (PdfItem arrayItem = array[index])
               {
                  PdfObjectType itemType = arrayItem.PdfObjectType;

                  string newName = string.Format(CultureInfo.CurrentCulture, "[{0}]", index);
                  node = AddNodeFromType(newName, itemType);
                  // Tag is set before recursing because the Expand methods read this node's Tag to
                  // find the wrapper and its content flag.
                  node.Tag = parentNode.Tag;
                  if (itemType == PdfObjectType.Dictionary)
                  {
                     ExpandDictionary(ref node, (PdfDictionary)arrayItem);
                  }
                  else if (itemType == PdfObjectType.Stream)
                  {
                     ExpandStream(ref node, (PdfStreamObject)arrayItem);
                  }
                  else if (itemType == PdfObjectType.Reference)
                  {
                     ExpandReference(ref node, newName, arrayItem);
                  }
                  else if (itemType == PdfObjectType.Array)
                  {
                     ExpandArray(ref node, newName, arrayItem);
                  }
                  if (node != null)
                  {
                     parentNode.Nodes.Add(node);
                  }
               }
            }
         }//end of scope
      }

      /// <summary>
      /// Adds eight fixed children under Info, each with the string icon and labelled from
      /// resources with any leading or trailing colons trimmed. All of them share the Info node's
      /// Tag, so selecting any one lists every Info field in the panel.
      /// </summary>
      private void AddInfoNodes(TreeNode parentNode)
      {
         TreeNode node = null;
         Info info = _document.Info;
         using (info)
         {
         }//end of using
         node = new TreeNode(Resources.Author.Trim(':'), 9, 9);
         node.Tag = parentNode.Tag;
         parentNode.Nodes.Add(node);
         node = new TreeNode(Resources.CreationDate.Trim(':'), 9, 9);
         node.Tag = parentNode.Tag;
         parentNode.Nodes.Add(node);
         node = new TreeNode(Resources.Creator.Trim(':'), 9, 9);
         node.Tag = parentNode.Tag;
         parentNode.Nodes.Add(node);
         node = new TreeNode(Resources.Keywords.Trim(':'), 9, 9);
         node.Tag = parentNode.Tag;
         parentNode.Nodes.Add(node);
         node = new TreeNode(Resources.ModificationDate.Trim(':'), 9, 9);
         node.Tag = parentNode.Tag;
         parentNode.Nodes.Add(node);
         node = new TreeNode(Resources.Producer.Trim(':'), 9, 9);
         node.Tag = parentNode.Tag;
         parentNode.Nodes.Add(node);
         node = new TreeNode(Resources.Subject.Trim(':'), 9, 9);
         node.Tag = parentNode.Tag;
         parentNode.Nodes.Add(node);
         node = new TreeNode(Resources.Title.Trim(':'), 9, 9);
         node.Tag = parentNode.Tag;
         parentNode.Nodes.Add(node);
      }

      #region private event handlers
      private void ExplorerTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
      {
         if (e.Node.IsExpanded)
         {

         }
      }

      /// <summary>
      /// Looks up the selected node's wrapper and rebuilds the panel from it. A node with no Tag,
      /// or with an index past the end of itemList, leaves the panel unchanged. The branch order
      /// matters: Info wrappers also have the Reference type, so they are caught first by their
      /// non-null Info.
      /// </summary>
      private void ExplorerTree_AfterSelect(object sender, TreeViewEventArgs e)
      {
         if ((e.Node.Tag != null) && ((int)e.Node.Tag < itemList.Count))
         {
            PdfNode item = itemList[(int)e.Node.Tag];
            // IF we are at an info node - populate the panel
            if ((item.Type == PdfObjectType.Reference) && (item.Info != null))
            {
               _panel.ClearItems();
               _panel.AddValue(Resources.Author, PdfObjectType.String, item.Info.Author);
               string date = null;

               using (PdfDate creationDate = item.Info.CreationDate)
               {
                  if (creationDate != null)
                  {
                     // Joins the current culture's long date and long time with a space; a missing
                     // date leaves the Value null.
                     date = string.Format(CultureInfo.CurrentCulture, "{0} {1}", creationDate.DateTime.ToLongDateString(), creationDate.DateTime.ToLongTimeString());
                  }
               }//end of using
               _panel.AddValue(Resources.CreationDate, PdfObjectType.String, date);
               _panel.AddValue(Resources.Creator, PdfObjectType.String, item.Info.Creator);
               _panel.AddValue(Resources.Keywords, PdfObjectType.String, item.Info.Keywords);
               date = null;
               using (PdfDate modificationDate = item.Info.ModificationDate)
               {
                  if (modificationDate != null)
                  {
                     date = string.Format(CultureInfo.CurrentCulture, "{0} {1}", modificationDate.DateTime.ToLongDateString(), modificationDate.DateTime.ToLongTimeString());
                  }
               }//end of using
               _panel.AddValue(Resources.ModificationDate, PdfObjectType.String, date);
               _panel.AddValue(Resources.Producer, PdfObjectType.String, item.Info.Producer);
               _panel.AddValue(Resources.Subject, PdfObjectType.String, item.Info.Subject);
               _panel.AddValue(Resources.Title, PdfObjectType.String, item.Info.Title);
            }
            else if (item.Type == PdfObjectType.Dictionary)
            {
               _panel.ClearItems();
               using (PdfDictionaryItemsCollection collection = item.Dictionary.GetPdfDictionaryItemsCollection())
               {
                  foreach (KeyValuePair<string, PdfItem> pair in collection)
                  {
                     PdfObjectType type = pair.Value.PdfObjectType;
                     // Each entry is shown with its type label and its ToString text.
                     _panel.AddValue(pair.Key, type, pair.Value.ToString());
                  }
               }//end of using
            }
            else if (item.Type == PdfObjectType.Stream)
            {
               // Stream selection does not clear the list; ShowStreamString hides it instead.
               if (item.StreamType == PDFStreamType.Contents)
               {
                  var streamDataAsString = item.Stream.GetDataAsString();
                  _panel.ShowStreamString(streamDataAsString);
               }
               else
               {
                  _panel.ShowStreamString("Unknown stream type");
               }
            }
            else if ((item.Type == PdfObjectType.Reference) && (item.Reference != null))
            {
               _panel.ClearItems();
               PdfReference reference = item.Reference;
               _panel.AddValue(item.ReferenceName, PdfObjectType.Reference, reference.ToString());
            }
            else if (item.Type == PdfObjectType.Array)
            {
               _panel.ClearItems();
               PdfArray array = item.Array;
               for (int i = 0; i < array.Count; ++i)
               {
                  using (PdfItem arrayItem = array[i])
                  {
                     PdfObjectType type = arrayItem.PdfObjectType;
                     // Rows are keyed [0], [1] and so on, matching the element names in the tree.
                     _panel.AddValue(string.Format(CultureInfo.CurrentCulture, "[{0}]", i), type, arrayItem.ToString());
                  }
               }
            }
            else
            {
               // Any other wrapper type just empties the list.
               _panel.ClearItems();
            }
         }
      }

      #endregion

      /// <summary>
      /// Builds a node's children on its first expansion. A first child named "Dummy" marks an
      /// unbuilt node. Removing it before building means the check fails on later expansions, so
      /// the children are built only once. A wrapper of any other type throws
      /// InvalidOperationException.
      /// </summary>
      private void ExplorerTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
      {
         TreeNode parentNode = e.Node;
         if (e.Node.Nodes[0].Text == "Dummy")
         {
            e.Node.Nodes[0].Remove();
            PdfNode item = itemList[(int)e.Node.Tag];
            if (item.Type == PdfObjectType.Dictionary)
            {
               ExpandDictionary(ref parentNode, item.Dictionary);
            }
            else if (item.Type == PdfObjectType.Stream)
            {
               ExpandStream(ref parentNode, item.Stream);
            }
            else if (item.Type == PdfObjectType.Reference)
            {
               ExpandReference(ref parentNode, item.ReferenceName, item.Reference);
            }
            else if (item.Type == PdfObjectType.Array)
            {
               ExpandArray(ref parentNode, item.ArrayName, item.Array);
            }
            else
            {
               throw new InvalidOperationException("Parent node not expandable!");

            }
         }
      }

      #region IDisposable
      /// <summary>
      /// Disposes designer components when disposing, then lets the TreeView base release its
      /// resources.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.SuspendLayout();
            // Events
            this.AfterSelect +=new TreeViewEventHandler(ExplorerTree_AfterSelect);
            this.NodeMouseClick +=new TreeNodeMouseClickEventHandler(ExplorerTree_NodeMouseClick);
      
         this.ResumeLayout(false);

      }
      #endregion
   }

   /// <summary>
   /// Wrapper stored in itemList that records what a tree node stands for. Type selects which
   /// object field is meaningful, while IsContent, ReferenceName, ArrayName and StreamType carry
   /// the state the tree needs when expanding and selecting nodes.
   /// </summary>
   public class
       PdfNode
   {
       private PdfObjectType type;
       private PdfArray array;
       private PdfBoolean boolean;
       private PdfDictionary dictionary;
       private PdfItem item;
       private Info info;
       private PdfReference reference;
       private PdfStreamObject stream;
       private string referenceName;
       private string arrayName;
       private PDFStreamType streamType;
       private bool isContent;

       public
           PdfNode()
       {
           this.isContent = false;
       }

       public bool IsContent { get => this.isContent; set => this.isContent = value; }

       /// <summary>
       /// Resets Type to Null along with the array, boolean, dictionary, item and info fields;
       /// reference, stream, names, stream type and content flag keep their values.
       /// </summary>
       public void
           Clear()
       {
           this.type = PdfObjectType.Null;
           this.array = null;
           this.boolean = null;
           this.dictionary = null;
           this.item = null;
           this.info = null;
       }

       public string ArrayName { get => this.arrayName; set => this.arrayName = value; }

       public string ReferenceName { get => this.referenceName; set => this.referenceName = value; }

       public PdfReference Reference { get => this.reference; set => this.reference = value; }

       public Info Info { get => this.info; set => this.info = value; }

       public PdfItem Item { get => this.item; set => this.item = value; }

       public PdfDictionary Dictionary => this.dictionary;

       /// <summary>
       /// Calls Clear on a dictionary already held before storing the new one. In the tree each
       /// wrapper gets a single Set call, so nothing is held at that point.
       /// </summary>
       public void
           SetDictionary(PdfDictionary value)
       {
           if (this.dictionary != null)
           {
               this.dictionary.Clear();
           }
           this.dictionary = value;
       }

       public PdfStreamObject Stream => this.stream;

       /// <summary>
       /// Same replace-after-Clear pattern as SetDictionary, applied to the stream.
       /// </summary>
       public void
           SetStream(PdfStreamObject value)
       {
           if (this.stream != null)
           {
               this.stream.Clear();
           }
           this.stream = value;
       }

       public PDFStreamType StreamType { get => this.streamType; set => this.streamType = value; }

       public PdfBoolean Boolean { get => this.boolean; set => this.boolean = value; }

       public PdfArray Array => this.array;

       /// <summary>
       /// Same replace-after-Clear pattern, applied to the array that ExpandArray and AfterSelect
       /// later read.
       /// </summary>
       public void
           SetArray(PdfArray value)
       {
           if (this.array != null)
           {
               this.array.Clear();
           }
           this.array = value;
       }

       public PdfObjectType Type { get => this.type; set => this.type = value; }
   }
}
