// Stand-in for the native engine (libDordeRoNative): the page model (PagesModelBase) done for real as
// list logic. A model keeps a list of page holders (one per page, each pointing at its source PDF and
// page index, with its rotation and comments; an image file is a source of one image page of the
// image's size); each operation changes that list and records an undo entry (a snapshot of the state
// before it); Save writes the pages in their order through PDFsharp (an image page as a page holding
// the image), encrypted as ModifySecurity last set.
// Changes are announced through the director callbacks the wrapper connected (ModelChanged, PagesChanged), and so
// are the engine's other calls: Initialize after an open, the password prompts and the entered password, save
// progress, thumbnails (blank, of the page's shape at the thumbnail DPI: rendering is not rebuilt) and a failed repair.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using S = DordeRo.NativeStandIn.Store;
using M = DordeRo.NativeStandIn.PageModel;

partial class DordeRoNativePINVOKE {
internal static bool DordeRo_Model_Pdf_Pages_Operations_Insert_Execute(HandleRef p0,HandleRef p1)=>M.Exec(p0,p1);
internal static bool DordeRo_Model_Pdf_Pages_Operations_Move_Execute(HandleRef p0,HandleRef p1)=>M.Exec(p0,p1);
internal static bool DordeRo_Model_Pdf_Pages_Operations_Copy_Execute(HandleRef p0,HandleRef p1)=>M.Exec(p0,p1);
internal static bool DordeRo_Model_Pdf_Pages_Operations_Rotate_Execute(HandleRef p0,HandleRef p1)=>M.Exec(p0,p1);
internal static bool DordeRo_Model_Pdf_Pages_Operations_AddComment_Execute(HandleRef p0,HandleRef p1)=>M.Exec(p0,p1);
internal static bool DordeRo_Model_Pdf_Pages_Operations_DeleteComment_Execute(HandleRef p0,HandleRef p1)=>M.Exec(p0,p1);
internal static bool DordeRo_Model_Pdf_Pages_Operations_ModifyComment_Execute(HandleRef p0,HandleRef p1)=>M.Exec(p0,p1);
internal static bool DordeRo_Model_Pdf_Pages_Operations_Undo_Execute(HandleRef p0)=>M.Exec(p0,default(HandleRef));
internal static string DordeRo_Model_Pdf_Pages_Operations_Undo_ToString(HandleRef p0)=>S.G<string>(p0,"Name");
internal static bool DordeRo_Model_Pdf_Pages_Operations_Redo_Execute(HandleRef p0)=>M.Exec(p0,default(HandleRef));
internal static string DordeRo_Model_Pdf_Pages_Operations_Redo_ToString(HandleRef p0)=>S.G<string>(p0,"Name");
internal static bool DordeRo_Model_Pdf_Pages_Operations_Delete_Execute__SWIG_0(HandleRef p0)=>M.Exec(p0,default(HandleRef));
internal static bool DordeRo_Model_Pdf_Pages_Operations_Delete_Execute__SWIG_1(HandleRef p0,HandleRef p1)=>M.Exec(p0,p1);
internal static bool DordeRo_Model_Pdf_Pages_Operation_Execute__SWIG_0(HandleRef p0)=>M.Exec(p0,default(HandleRef));
internal static bool DordeRo_Model_Pdf_Pages_Operation_Execute__SWIG_1(HandleRef p0,HandleRef p1)=>M.Exec(p0,p1);
internal static bool DordeRo_Model_Pdf_Pages_Operation_GetEnabled(HandleRef p0)=>M.Enabled(S.O(p0));
internal static bool DordeRo_Model_Pdf_Pages_Operations_Insert_GetEnabled(HandleRef p0)=>M.Enabled(S.O(p0));
internal static bool DordeRo_Model_Pdf_Pages_Operations_Move_GetEnabled(HandleRef p0)=>M.Enabled(S.O(p0));
internal static bool DordeRo_Model_Pdf_Pages_Operations_Copy_GetEnabled(HandleRef p0)=>M.Enabled(S.O(p0));
internal static bool DordeRo_Model_Pdf_Pages_Operations_Rotate_GetEnabled(HandleRef p0)=>M.Enabled(S.O(p0));
internal static bool DordeRo_Model_Pdf_Pages_Operations_Delete_GetEnabled(HandleRef p0)=>M.Enabled(S.O(p0));
internal static bool DordeRo_Model_Pdf_Pages_Operations_Undo_GetEnabled(HandleRef p0)=>M.Enabled(S.O(p0));
internal static bool DordeRo_Model_Pdf_Pages_Operations_Redo_GetEnabled(HandleRef p0)=>M.Enabled(S.O(p0));
internal static bool DordeRo_Model_Pdf_Pages_Operations_AddComment_GetEnabled(HandleRef p0)=>M.Enabled(S.O(p0));
internal static bool DordeRo_Model_Pdf_Pages_Operations_DeleteComment_GetEnabled(HandleRef p0)=>M.Enabled(S.O(p0));
internal static bool DordeRo_Model_Pdf_Pages_Operations_ModifyComment_GetEnabled(HandleRef p0)=>M.Enabled(S.O(p0));
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_OpenPDF__SWIG_0(HandleRef p0,string p1)=>M.Open(p0,p1,null);
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_OpenPDF__SWIG_1(HandleRef p0,string p1,string p2)=>M.Open(p0,p1,p2);
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_OpenPDF__SWIG_2(HandleRef p0,string p1,int p2,int p3,string p4)=>M.Open(p0,p1,p4);
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_InsertRange__SWIG_0(HandleRef p0,int p1,HandleRef p2)=>M.Insert(p0,p1,S.O(p2)?.Items);
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_InsertRange__SWIG_1(HandleRef p0,int p1,HandleRef p2)=>M.Insert(p0,p1,S.O(p2)?.Items);
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_InsertRange__SWIG_2(HandleRef p0,int p1,HandleRef p2,bool p3)=>M.Insert(p0,p1,S.O(p2)?.Items.Select(f=>(object)M.Source(S.O(p0),(string)f,null,(string)f)).ToList());
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_OpenPDFSwigExplicitPagesModelBase__SWIG_0(HandleRef p0,string p1)=>M.Open(p0,p1,null);
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_OpenPDFSwigExplicitPagesModelBase__SWIG_1(HandleRef p0,string p1,string p2)=>M.Open(p0,p1,p2);
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_OpenPDFSwigExplicitPagesModelBase__SWIG_2(HandleRef p0,string p1,int p2,int p3,string p4)=>M.Open(p0,p1,p4);
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_InsertRangeSwigExplicitPagesModelBase__SWIG_0(HandleRef p0,int p1,HandleRef p2)=>M.Insert(p0,p1,S.O(p2)?.Items);
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_InsertRangeSwigExplicitPagesModelBase__SWIG_1(HandleRef p0,int p1,HandleRef p2)=>M.Insert(p0,p1,S.O(p2)?.Items);
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_InsertRangeSwigExplicitPagesModelBase__SWIG_2(HandleRef p0,int p1,HandleRef p2,bool p3)=>M.Insert(p0,p1,S.O(p2)?.Items.Select(f=>(object)M.Source(S.O(p0),(string)f,null,(string)f)).ToList());
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_Save__SWIG_0(HandleRef p0,string p1)=>M.Save(p0,p1,false,false);
internal static bool DordeRo_Model_Pdf_Pages_PagesModelBase_Save__SWIG_1(HandleRef p0,string p1,bool p2)=>M.Save(p0,p1,p2,false);
internal static bool DordeRo_Model_Pdf_Pages_PagesModelBase_Save__SWIG_2(HandleRef p0,string p1,bool p2,bool p3)=>M.Save(p0,p1,p2,p3);
internal static bool DordeRo_Model_Pdf_Pages_PagesModelBase_Save__SWIG_3(HandleRef p0,string p1,bool p2,bool p3,bool p4)=>M.Save(p0,p1,p2,p3);
internal static IntPtr DordeRo_Model_Pdf_Pages_PagesModelBase_CreateSource__SWIG_0(HandleRef p0,string p1)=>S.Ref(M.Source(S.O(p0),p1,null,p1));
internal static IntPtr DordeRo_Model_Pdf_Pages_PagesModelBase_CreateSource__SWIG_1(HandleRef p0,string p1,int p2,string p3)=>S.Ref(M.Source(S.O(p0),p1,p3,p1));
internal static IntPtr DordeRo_Model_Pdf_Pages_PagesModelBase_CreateSource__SWIG_2(HandleRef p0,string p1,string p2,int p3,string p4)=>S.Ref(M.Source(S.O(p0),p1,p4,p2));
internal static IntPtr DordeRo_Model_Pdf_Pages_PagesModelBase_CreateOwnerSource(HandleRef p0,string p1,string p2)=>S.Ref(M.Source(S.O(p0),p1,null,p2));
internal static IntPtr new_DordeRo_Model_Pdf_Pages_PagesModelBase(){var m=new DordeRo.NativeStandIn.Obj("PagesModelBase");m.Props["IsUntitled"]=true;return S.Ref(m);}
internal static IntPtr DordeRo_Model_Pdf_Pages_PagesModelBase_GetSinglePDFSource(HandleRef p0)=>S.Ref(DordeRo.NativeStandIn.Conv.PO(M.Single(S.O(p0)),"Document"));
internal static bool DordeRo_Model_Pdf_Pages_PagesModelBase_IsSinglePDFSource_get(HandleRef p0)=>M.Single(S.O(p0))!=null;
internal static bool DordeRo_Model_Pdf_Pages_PagesModelBase_IsSecurityEditable(HandleRef p0)=>DordeRo.NativeStandIn.Conv.PO(M.Single(S.O(p0)),"Document") is DordeRo.NativeStandIn.Obj d&&DordeRo.NativeStandIn.Conv.P<int>(d,"AuthenticationMode")!=1;
internal static IntPtr DordeRo_Model_Pdf_Pages_PagesModelBase_GetAllPages(HandleRef p0)=>S.G<IntPtr>(p0,"#pages","IPageHoldersCollection");
internal static IntPtr DordeRo_Model_Pdf_Pages_PagesModelBase_GetVisiblePages(HandleRef p0)=>S.Copy("IPageHoldersCollection",new HandleRef(null,DordeRo_Model_Pdf_Pages_PagesModelBase_GetAllPages(p0)));
internal static int DordeRo_Model_Pdf_Pages_PagesModelBase_PageCount_get(HandleRef p0)=>M.Pages(S.O(p0))?.Count??0;
internal static IntPtr DordeRo_Model_Pdf_Pages_PagesModelBase_GetPageHolder(HandleRef p0,int p1)=>S.Item<IntPtr>(new HandleRef(null,DordeRo_Model_Pdf_Pages_PagesModelBase_GetAllPages(p0)),p1);
internal static IntPtr DordeRo_Model_Pdf_Pages_PagesModelBase_FindVisiblePage(HandleRef p0,int p1)=>DordeRo_Model_Pdf_Pages_PagesModelBase_GetPageHolder(p0,p1);
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_SetSelection(HandleRef p0,HandleRef p1){var s=M.Sel(S.O(p0));var n=S.O(p1)?.Items.ToList();if(s!=null&&n!=null){s.Clear();s.AddRange(n);}}
internal static IntPtr DordeRo_Model_Pdf_Pages_PagesModelBase_GetOperation(HandleRef p0,int p1)=>S.Ref(M.Op(S.O(p0),p1));
internal static bool DordeRo_Model_Pdf_Pages_PagesModelBase_CanUndo(HandleRef p0)=>M.Stack(S.O(p0),"#undo")?.Count>0;
internal static bool DordeRo_Model_Pdf_Pages_PagesModelBase_CanRedo(HandleRef p0)=>M.Stack(S.O(p0),"#redo")?.Count>0;
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_Undo(HandleRef p0)=>M.Exec(S.O(p0),M.Op(S.O(p0),6),null);
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_Redo(HandleRef p0)=>M.Exec(S.O(p0),M.Op(S.O(p0),7),null);
internal static IntPtr DordeRo_Model_Pdf_Pages_PagesModelBase_GetUndoStack(HandleRef p0)=>S.G<IntPtr>(p0,"#undo","TransactionCollection");
internal static IntPtr DordeRo_Model_Pdf_Pages_PagesModelBase_GetRedoStack(HandleRef p0)=>S.G<IntPtr>(p0,"#redo","TransactionCollection");
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_Clear(HandleRef p0)=>M.Reset(S.O(p0),null,0);
internal static int DordeRo_Model_Pdf_Pages_PagesModelBase_NormalizeRotation(int p0)=>M.Norm(p0);
internal static int DordeRo_Model_Pdf_Pages_PagesModelBase_TargetIDtoIndex(HandleRef p0,int p1)=>M.Pages(S.O(p0))?.FindIndex(x=>((DordeRo.NativeStandIn.Obj)x).Props["TargetID"].Equals(p1))??-1;
internal static int DordeRo_Model_Pdf_Pages_PagesModelBase_IndexToTargetID(HandleRef p0,int p1)=>S.G<int>(new HandleRef(null,DordeRo_Model_Pdf_Pages_PagesModelBase_GetPageHolder(p0,p1)),"TargetID");
internal static int DordeRo_Model_Pdf_Pages_PagesModelBase_GetNextTargetID(HandleRef p0)=>M.Next(S.O(p0));
internal static int DordeRo_Model_Pdf_Pages_IPageHolder_CurrentIndex_get(HandleRef p0)=>M.Pages(DordeRo.NativeStandIn.Conv.PO(S.O(p0),"Model"))?.IndexOf(S.O(p0))??-1;
internal static IntPtr DordeRo_Model_Pdf_Pages_IPageHolder_Clone(HandleRef p0)=>S.Ref(M.Clone(S.O(p0)));
internal static IntPtr DordeRo_Model_Pdf_Pages_PdfPageHolder_Clone(HandleRef p0)=>S.Ref(M.Clone(S.O(p0)));
internal static IntPtr DordeRo_Model_Pdf_Pages_ImagePageHolder_Clone(HandleRef p0)=>S.Ref(M.Clone(S.O(p0)));
internal static IntPtr DordeRo_Model_Pdf_Pages_PagesModelBase_GetSelectedPageRange(HandleRef p0)=>PRof(M.Sel(S.O(p0))?.Select(i=>System.Convert.ToInt32(i)+1)??Enumerable.Empty<int>());
internal static bool DordeRo_Model_Pdf_Pages_PagesModelBase_HasSelectedScannedPages(HandleRef p0)=>M.Sel(S.O(p0))?.Select(i=>M.Pages(S.O(p0)).ElementAtOrDefault(System.Convert.ToInt32(i)) as DordeRo.NativeStandIn.Obj).Any(x=>x?.Cls=="ImagePageHolder")==true;
internal static bool DordeRo_Model_Pdf_Pages_PagesModelBase_HasVisibleScannedPages(HandleRef p0)=>M.Pages(S.O(p0))?.Cast<DordeRo.NativeStandIn.Obj>().Any(x=>x.Cls=="ImagePageHolder"&&DordeRo.NativeStandIn.Conv.P<bool>(x,"Visible"))==true;
internal static void DordeRo_Model_Pdf_Pages_PagesModelBase_ModifySecurity(HandleRef p0,int p1,int p2,string p3,string p4,string p5)=>M.Secure(S.O(p0),p1,p2,p3,p4);
internal static int DordeRo_Model_Pdf_Pages_PdfPageHolder_CommentCount_get(HandleRef p0)=>M.Comments(S.O(p0))?.Count??0;
internal static IntPtr DordeRo_Model_Pdf_Pages_PdfPageHolder_GetComment(HandleRef p0,int p1)=>S.Ref(M.Comments(S.O(p0))?.ElementAtOrDefault(p1) as DordeRo.NativeStandIn.Obj);
internal static bool DordeRo_Model_Pdf_Pages_PdfPageHolder_DeleteComment(HandleRef p0,HandleRef p1)=>M.Comments(S.O(p0))?.Remove(S.O(p1))==true;
internal static IntPtr DordeRo_Model_Pdf_Pages_PdfPageHolder_AddTextComment__SWIG_0(HandleRef p0,HandleRef p1,HandleRef p2,string p3,string p4)=>S.Ref(M.Comment(S.O(p0),"TextComment",S.O(p1),S.O(p2),p3,p4));
internal static IntPtr DordeRo_Model_Pdf_Pages_PdfPageHolder_AddTextComment__SWIG_1(HandleRef p0,HandleRef p1,string p2,string p3)=>S.Ref(M.Comment(S.O(p0),"TextComment",S.O(p1),null,p2,p3));
internal static IntPtr DordeRo_Model_Pdf_Pages_PdfPageHolder_AddHighlightComment(HandleRef p0,HandleRef p1,HandleRef p2,string p3,string p4)=>S.Ref(M.Comment(S.O(p0),"HighlightComment",S.O(p1),S.O(p2),p3,p4));
internal static IntPtr DordeRo_Model_Pdf_Pages_PdfPageHolder_AddStrikeOutComment(HandleRef p0,HandleRef p1,HandleRef p2,string p3,string p4)=>S.Ref(M.Comment(S.O(p0),"StrikeOutComment",S.O(p1),S.O(p2),p3,p4));
internal static IntPtr DordeRo_Model_Pdf_Pages_PdfPageHolder_AddUnderlineComment(HandleRef p0,HandleRef p1,HandleRef p2,string p3,string p4)=>S.Ref(M.Comment(S.O(p0),"UnderlineComment",S.O(p1),S.O(p2),p3,p4));
internal static bool DordeRo_Model_Pdf_Pages_PdfPageHolder_ModifyComment(HandleRef p0,HandleRef p1,HandleRef p2,HandleRef p3,string p4,string p5)=>M.Modify(S.O(p1),S.O(p2),S.O(p3),p4,p5);
internal static bool DordeRo_Model_Pdf_Pages_PagesModelBase_EnterOwnerAuthenticationMode(HandleRef p0)=>M.Owner(S.O(p0));
internal static void DordeRo_Model_Pdf_Pages_IPageHolder_GenerateThumbnail(HandleRef p0)=>M.Thumb(S.O(p0),true);
internal static void DordeRo_Model_Pdf_Pages_PdfPageHolder_GenerateThumbnail(HandleRef p0)=>M.Thumb(S.O(p0),true);
internal static void DordeRo_Model_Pdf_Pages_ImagePageHolder_GenerateThumbnail(HandleRef p0)=>M.Thumb(S.O(p0),true);
internal static IntPtr DordeRo_Model_Pdf_Pages_IPageHolder_GetThumbnail(HandleRef p0)=>S.Ref(M.Thumb(S.O(p0),false));
internal static IntPtr new_DordeRo_Model_Pdf_Pages_Operations_IntParameter(int p0)=>M.Param("IntParameter","Value",p0);
internal static IntPtr new_DordeRo_Model_Pdf_Pages_Operations_InsertParameter__SWIG_0(int p0,HandleRef p1)=>M.Param("InsertParameter","Position",p0,"#sources",new System.Collections.Generic.List<object>{S.O(p1)});
internal static IntPtr new_DordeRo_Model_Pdf_Pages_Operations_InsertParameter__SWIG_1(int p0,HandleRef p1)=>M.Param("InsertParameter","Position",p0,"#sources",S.O(p1)?.Items.ToList());
internal static IntPtr new_DordeRo_Model_Pdf_Pages_Operations_AddCommentParameter__SWIG_0(HandleRef p0,int p1,HandleRef p2,HandleRef p3,string p4,string p5)=>M.Param("AddCommentParameter","IPageHolder",S.O(p0),"Type",p1,"Position",S.O(p2),"Color",S.O(p3),"Title",p4,"Content",p5);
internal static IntPtr new_DordeRo_Model_Pdf_Pages_Operations_AddCommentParameter__SWIG_1(HandleRef p0,string p1,string p2)=>M.Param("AddCommentParameter","Parent",S.O(p0),"IPageHolder",DordeRo.NativeStandIn.Conv.PO(S.O(p0),"IPageHolder"),"Type",S.Kind(p0,typeof(global::DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType)),"Title",p1,"Content",p2);
internal static IntPtr new_DordeRo_Model_Pdf_Pages_Operations_DeleteCommentParameter(HandleRef p0)=>M.Param("DeleteCommentParameter","DeletedComment",S.O(p0));
internal static IntPtr new_DordeRo_Model_Pdf_Pages_Operations_ModifyCommentParameter__SWIG_0(HandleRef p0,HandleRef p1,HandleRef p2,string p3,string p4)=>M.Param("ModifyCommentParameter","ModifiedComment",S.O(p0),"Position",S.O(p1),"Color",S.O(p2),"Title",p3,"Content",p4);
internal static IntPtr new_DordeRo_Model_Pdf_Pages_Operations_ModifyCommentParameter__SWIG_1(HandleRef p0,HandleRef p1)=>M.Param("ModifyCommentParameter","ModifiedComment",S.O(p0),"Position",S.O(p1));
internal static IntPtr new_DordeRo_Model_Pdf_Pages_Operations_ModifyCommentParameter__SWIG_2(HandleRef p0,HandleRef p1)=>M.Param("ModifyCommentParameter","ModifiedComment",S.O(p0),"Color",S.O(p1));
internal static IntPtr new_DordeRo_Model_Pdf_Pages_Operations_ModifyCommentParameter__SWIG_3(HandleRef p0,string p1,string p2)=>M.Param("ModifyCommentParameter","ModifiedComment",S.O(p0),"Title",p1,"Content",p2);
}

namespace DordeRo.NativeStandIn {
  using System.Collections.Generic;
  using System.IO;
  using PdfSharp.Pdf.IO;

  internal static class PageModel {
    static List<object> L(Obj o, string k, string cls) => o == null ? null : Conv.Sub(o, k, cls).Items;
    public static List<object> Pages(Obj m) => L(m, "#pages", "IPageHoldersCollection");
    public static List<object> Sel(Obj m) => L(m, "Selection", "PagesArray");
    public static List<object> Stack(Obj m, string k) => L(m, k, "TransactionCollection");
    public static List<object> Comments(Obj page) { if (page == null) return null; lock (page) { if (!(page.Props.TryGetValue("#comments", out var v) && v is List<object> l)) page.Props["#comments"] = l = new List<object>(); return l; } }
    public static int Next(Obj m) { lock (m) { var n = Conv.P<int>(m, "#next") + 1; m.Props["#next"] = n; return n; } }
    public static int Norm(int r) => ((r % 360) + 360) % 360 / 90 * 90;
    static Obj With(Obj o, params object[] kv) { for (int i = 0; i + 1 < kv.Length; i += 2) if (kv[i + 1] != null) o.Props[(string)kv[i]] = kv[i + 1]; return o; }
    public static IntPtr Param(string cls, params object[] kv) => Store.Ref(With(new Obj(cls), kv));

    /// <summary>A page source: the PDF's bytes (so a later save over the file does not change it), its document and each page's size and rotation;
    /// for an image file, its bytes and one page of the image's size.</summary>
    public static Obj Source(Obj m, string path, string pw, string original) {
      if (path == null || !File.Exists(path)) { Store.Fail(3, path ?? ""); return null; }
      try {
        var b = File.ReadAllBytes(path);
        if (!Tools.IsPdf(path)) using (var img = PdfSharp.Drawing.XImage.FromStream(new MemoryStream(b)))
          return With(new Obj("ImagePageSource"), "TempPath", path, "OriginalPath", original, "#bytes", b, "PageCount", 1, "#info", new List<double[]> { new[] { img.PointWidth, img.PointHeight, 0 } });
        PdfSharp.Pdf.PdfDocument d = null;
        try { d = PdfReader.Open(new MemoryStream(b), pw, PdfDocumentOpenMode.Import); } catch (PdfReaderException) { if ((pw = Ask(m, original, "PasswordPrompt")) == null) throw; }
        d = d ?? PdfReader.Open(new MemoryStream(b), pw, PdfDocumentOpenMode.Import);
        if (d.PageCount == 0) throw new InvalidDataException();
        var doc = new Obj("PdfDocument"); doc.Props["Path"] = path; Doc.Load(doc, b, pw);
        Doc.Outline(Conv.Sub(Conv.Sub(doc, "Catalog", "Catalog"), "Outlines", "PdfOutlines"), d.Outlines, null); // numbered as the file is (as FindPageIndex reads it), also when a user password opened it
        // the PDF/A level the XMP metadata claims (pdfaid part and conformance), else plain PDF
        var xmp = d.Internals.Catalog.Elements.GetDictionary("/Metadata")?.Stream?.ToString() ?? "";
        var claim = System.Text.RegularExpressions.Regex.Match(xmp, @"pdfaid:part\W*(\d)[\s\S]*?pdfaid:conformance\W*([ABU])", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        int at = claim.Success ? "1B1A2B2A2U3B3A3U".IndexOf(claim.Groups[1].Value + claim.Groups[2].Value.ToUpperInvariant()) : -1;
        return With(new Obj("PdfPageSource"), "TempPath", path, "OriginalPath", original, "Password", pw, "#bytes", b, "PageCount", d.PageCount, "Document", doc, "#claim", at < 0 ? 1 : at / 2 + 2,
          "#info", d.Pages.Cast<PdfSharp.Pdf.PdfPage>().Select(p => new[] { p.Width.Point, p.Height.Point, p.Rotate }).ToList());
      } catch (PdfReaderException) { Store.Fail(1, "WrongPassword"); }
      catch (Exception e) {
        Fire(m, "SwigDirectorMethodOnRepairFailed", With(new Obj("RepairFailedEventArgs"), "Path", original, "Reason", !Tools.IsPdf(path) ? "RepairNotPDF" : e is InvalidDataException ? "RepairPDFNoPages" : "RepairPDFDamaged"));
        Store.Fail(1, "BadDataOpeningFile");
      }
      return null;
    }
    /// <summary>Asks through OnOfferPasswordPrompt; the prompt is a resource id, as PasswordForm takes it. Null when cancelled or nobody answers.</summary>
    static string Ask(Obj m, string path, string prompt) {
      var a = With(new Obj("OfferPasswordEventArgs"), "Path", path, "Prompt", prompt);
      Fire(m, "SwigDirectorMethodOnOfferPasswordPrompt", a);
      return Conv.P<bool>(a, "PasswordWasEntered") ? Conv.P<string>(a, "Password") : null;
    }
    static IEnumerable<Obj> Holders(Obj m, Obj src) => ((List<double[]>)src.Props["#info"]).Select((x, i) => With(new Obj(src.Cls == "ImagePageSource" ? "ImagePageHolder" : "PdfPageHolder"), "Source", src, "OriginalIndex", i,
      "Path", src.Cls == "ImagePageSource" ? src.Props["TempPath"] : null,
      "Rotation", Norm((int)x[2]), "Width", (float)x[0], "Height", (float)x[1], "Visible", true, "TargetID", Next(m), "Model", m));
    public static Obj Clone(Obj x) {
      if (x == null) return null;
      var c = new Obj(x.Cls); lock (x) foreach (var kv in x.Props) c.Props[kv.Key] = kv.Value;
      var m = Conv.PO(x, "Model"); if (m != null) c.Props["TargetID"] = Next(m);
      c.Props["#comments"] = Comments(x).Cast<Obj>().Select(k => { var n = With(new Obj(k.Cls)); foreach (var kv in k.Props) n.Props[kv.Key] = kv.Value; n.Props["IPageHolder"] = c; return (object)n; }).ToList();
      return c;
    }

    /// <summary>Opens the file as the model's only source; then the model's Initialize gets its document, and a password the prompt gave is reported.</summary>
    public static void Open(HandleRef h, string path, string pw) {
      var m = Store.O(h); var s = m == null ? null : Source(m, path, pw, path); if (s == null) return;
      Reset(m, s, 4); Named(m, s);
      if (Conv.PO(s, "Document") is Obj d) Fire(m, "SwigDirectorMethodInitialize", d);
      if (Conv.P<string>(s, "Password") != pw) Fire(m, "SwigDirectorMethodOnPasswordEntered", With(new Obj("PasswordEnteredEventArgs"), "Password", s.Props["Password"]));
    }
    /// <summary>GetNamedDestinations: the catalog's /Dests (by name) and its /Names /Dests tree (by string), each with its destination array.</summary>
    static void Named(Obj m, Obj src) {
      var r = Conv.Sub(m, "NamedDestinations", "PdfNamedDestinationsCollection"); r.Map.Clear();
      if (src.Cls != "PdfPageSource") return;
      var cat = PdfReader.Open(new MemoryStream((byte[])src.Props["#bytes"]), Conv.P<string>(src, "Password"), PdfDocumentOpenMode.Import).Internals.Catalog;
      PdfSharp.Pdf.PdfItem Deref(PdfSharp.Pdf.PdfItem v) => v is PdfSharp.Pdf.Advanced.PdfReference x ? x.Value : v;
      void Add(string k, PdfSharp.Pdf.PdfItem v) {
        v = Deref(v); if (v is PdfSharp.Pdf.PdfDictionary dd) v = dd.Elements.GetArray("/D");
        if (v is PdfSharp.Pdf.PdfArray a) r.Map[k] = Doc.Conv(a);
      }
      void Tree(PdfSharp.Pdf.PdfDictionary n) {
        var names = n?.Elements.GetArray("/Names");
        for (int i = 0; names != null && i + 1 < names.Elements.Count; i += 2) Add((Deref(names.Elements[i]) as PdfSharp.Pdf.PdfString)?.Value ?? "", names.Elements[i + 1]);
        foreach (var kid in n?.Elements.GetArray("/Kids")?.Elements ?? Enumerable.Empty<PdfSharp.Pdf.PdfItem>()) Tree(Deref(kid) as PdfSharp.Pdf.PdfDictionary);
      }
      var dests = cat.Elements.GetDictionary("/Dests");
      foreach (var k in dests?.Elements.Keys ?? new string[0]) Add(k, dests.Elements[k]);
      Tree(cat.Elements.GetDictionary("/Names")?.Elements.GetDictionary("/Dests"));
    }
    /// <summary>EnterOwnerAuthenticationMode: a file opened with its user password asks for the owner password; when it is right, the document and ReadOnlyInfo are in Owner mode.</summary>
    public static bool Owner(Obj m) {
      var s = Single(m); var d = Conv.PO(s, "Document"); if (d == null) return false;
      if (Conv.P<int>(d, "AuthenticationMode") != 1) return true;
      var pw = Ask(m, Conv.P<string>(s, "OriginalPath"), "NeedOwnerPasswordPrompt");
      if (pw == null || DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_EnterOwnerAuthenticationMode(new HandleRef(null, Store.Ref(d)), pw) != 0) return false;
      if (Conv.PO(m, "ReadOnlyInfo") is Obj ri) With(ri, "AuthenticationMode", 2, "AccessPermissions", Doc.P(d, "Permissions"));
      return true;
    }
    /// <summary>The page's thumbnail: blank (white), of the page's shape at the model's thumbnail DPI (72 when unset). Generating makes it anew and announces it through OnThumbnailChanged.</summary>
    public static Obj Thumb(Obj x, bool generate) {
      if (x == null) return null;
      var t = Conv.PO(x, "Thumbnail"); var m = Conv.PO(x, "Model");
      if (t == null || generate) {
        int dpi = Conv.P<int>(m, "ThumbnailDpi"); if (dpi <= 0) dpi = 72;
        bool turn = Conv.P<int>(x, "Rotation") % 180 != 0; float w = Conv.P<float>(x, turn ? "Height" : "Width"), ht = Conv.P<float>(x, turn ? "Width" : "Height");
        x.Props["Thumbnail"] = t = Store.O(Bitmaps.New(Math.Max(1, (int)Math.Round(w * dpi / 72)), Math.Max(1, (int)Math.Round(ht * dpi / 72)), 4, dpi));
      }
      if (generate) { x.Props["ThumbnailGenerated"] = true; Fire(m, "SwigDirectorMethodOnThumbnailChanged", With(new Obj("ThumbnailChangedEventArgs"), "PageHolder", x)); }
      return t;
    }
    public static void Reset(Obj m, Obj src, int ev) {
      if (m == null) return;
      Pages(m).Clear(); Sel(m).Clear(); Stack(m, "#undo").Clear(); Stack(m, "#redo").Clear();
      if (src != null) { Pages(m).AddRange(Holders(m, src)); With(m, "OriginalPath", src.Props["OriginalPath"], "IsUntitled", false); }
      Info(m, src);
      m.Props["Modified"] = false;
      Fire(m, "SwigDirectorMethodOnModelChanged", With(new Obj("ModelChangedEventArgs"), "Event", ev, "Clear", ev == 0));
    }

    /// <summary>ReadOnlyInfo and Description from the opened PDF's document (none for an empty model).</summary>
    static void Info(Obj m, Obj src) {
      m.Props.Remove("ReadOnlyInfo"); m.Props.Remove("Description");
      if (src?.Cls != "PdfPageSource") return;
      var d = (Obj)src.Props["Document"]; var i = Doc.P(d, "Info") as Obj; var first = ((List<double[]>)src.Props["#info"]).FirstOrDefault();
      With(m, "ClaimedValidationMode", src.Props["#claim"], "ReadOnlyInfo", With(new Obj("ReadOnlyInfo"), "Version", Doc.P(d, "Version"), "Producer", Doc.P(i, "Producer"), "Creator", Doc.P(i, "Creator"),
        "CreationDate", Doc.P(Doc.P(i, "CreationDate") as Obj, "DateTime"), "ModificationDate", Doc.P(Doc.P(i, "ModificationDate") as Obj, "DateTime"),
        "OpenPassword", Doc.P(src, "Password"), "AuthenticationMode", Doc.P(d, "AuthenticationMode"), "EncryptionAlgorithm", Doc.P(d, "EncryptionAlgorithm"),
        "AccessPermissions", Doc.P(d, "Permissions"), "SizeInBytes", ((byte[])src.Props["#bytes"]).Length, "FirstPageWidth", first?[0], "FirstPageHeight", first?[1], "IsLinearized", Doc.P(d, "IsLinearized"), "IsTagged", Doc.P(Doc.P(d, "Catalog") as Obj, "IsTagged")),
        "Description", With(new Obj("Description"), "Title", Doc.P(i, "Title"), "Author", Doc.P(i, "Author"), "Subject", Doc.P(i, "Subject"), "Keywords", Doc.P(i, "Keywords")));
    }
    /// <summary>The one source every page comes from, else null.</summary>
    public static Obj Single(Obj m) { var s = Pages(m)?.Cast<Obj>().Select(x => Conv.PO(x, "Source")).Distinct().ToList(); return s?.Count == 1 ? s[0] : null; }

    public static Obj Op(Obj m, int kind) {
      var name = Enum.GetName(typeof(DordeRo.Model.Pdf.Pages.ModelOperation), kind) ?? "Undefined";
      return m == null ? null : With(new Obj(kind == 0 ? "Operation" : name), "Model", m, "ModelOperation", kind, "Name", name);
    }
    public static bool Enabled(Obj op) {
      var m = Conv.PO(op, "Model"); if (m == null) return false;
      switch (op.Cls) {
        case "Undo": return Stack(m, "#undo").Count > 0;
        case "Redo": return Stack(m, "#redo").Count > 0;
        case "Insert": case "AddComment": case "DeleteComment": case "ModifyComment": return !Conv.P<bool>(m, "ReadOnly");
        case "Delete": return !Conv.P<bool>(m, "ReadOnly") && Sel(m).Count > 0 && (Sel(m).Count < Pages(m).Count || Conv.P<bool>(m, "EmptyModelAllowed"));
        case "Operation": return false;
        default: return !Conv.P<bool>(m, "ReadOnly") && Sel(m).Count > 0;
      }
    }
    public static void Insert(HandleRef h, int at, List<object> items) {
      var m = Store.O(h); if (m == null || items == null) return;
      var p = With(new Obj("InsertParameter"), "Position", at, "#sources", items.Where(x => x != null).ToList());
      Exec(m, Op(m, 1), p);
    }

    // undo entries: a snapshot of the page list, the selection and every page's and comment's values
    static Dictionary<string, object> Copy(Dictionary<string, object> d) => d.ToDictionary(kv => kv.Key, kv => kv.Value is List<object> l ? (object)new List<object>(l) : kv.Value);
    static object Snap(Obj m) => Tuple.Create(Pages(m).ToList(), Sel(m).ToList(),
      Pages(m).Cast<Obj>().SelectMany(x => new[] { x }.Concat(Comments(x).Cast<Obj>())).Distinct().ToDictionary(o => o, o => Copy(o.Props)));
    static void Restore(Obj m, object s) {
      var t = (Tuple<List<object>, List<object>, Dictionary<Obj, Dictionary<string, object>>>)s;
      Pages(m).Clear(); Pages(m).AddRange(t.Item1); Sel(m).Clear(); Sel(m).AddRange(t.Item2);
      foreach (var kv in t.Item3) { kv.Key.Props.Clear(); foreach (var p in Copy(kv.Value)) kv.Key.Props[p.Key] = p.Value; }
    }

    public static bool Exec(HandleRef op, HandleRef p) { var o = Store.O(op); return Exec(Conv.PO(o, "Model"), o, Store.O(p)); }
    public static bool Exec(Obj m, Obj op, Obj p) {
      if (m == null || op == null) return false;
      if (op.Cls == "Undo" || op.Cls == "Redo") {
        var from = Stack(m, op.Cls == "Undo" ? "#undo" : "#redo"); if (from.Count == 0) return false;
        var t = (Obj)from[from.Count - 1]; from.RemoveAt(from.Count - 1);
        var now = Snap(m); Restore(m, t.Props["#state"]); t.Props["#state"] = now;
        Stack(m, op.Cls == "Undo" ? "#redo" : "#undo").Add(t);
        return Done(m, op, 5);
      }
      if (Conv.P<bool>(m, "ReadOnly")) return false;
      var before = Snap(m); var pages = Pages(m); int v = Conv.P<int>(p, "Value");
      var sel = Sel(m).Select(System.Convert.ToInt32).Where(i => i >= 0 && i < pages.Count).Distinct().OrderBy(i => i).ToList();
      var selected = sel.Select(i => (Obj)pages[i]).ToList();
      switch (op.Cls) {
        case "Insert": {
          int at = Conv.P<int>(p, "Position"); if (at < 0 || at > pages.Count) at = pages.Count;
          var add = ((Conv.P<List<object>>(p, "#sources")) ?? new List<object>()).Cast<Obj>().SelectMany(s => Store.Is(s.Cls, "IPageSource") ? Holders(m, s) : new[] { Clone(With(s, "Model", m)) }).ToList();
          if (add.Count == 0) return false;
          pages.InsertRange(at, add); SetSel(m, Enumerable.Range(at, add.Count)); break;
        }
        case "Delete": {
          var del = p?.Cls == "IntParameter" ? (v >= 0 && v < pages.Count ? new List<Obj> { (Obj)pages[v] } : new List<Obj>()) : selected;
          if (del.Count == 0 || del.Count >= pages.Count && !Conv.P<bool>(m, "EmptyModelAllowed")) return false;
          pages.RemoveAll(x => del.Contains(x)); Sel(m).Clear(); break;
        }
        case "Move": case "Copy": {
          if (selected.Count == 0) return false;
          int at = Math.Max(0, Math.Min(v, pages.Count)); var moved = op.Cls == "Copy" ? selected.Select(Clone).ToList() : selected;
          if (op.Cls == "Move") { at -= sel.Count(i => i < at); pages.RemoveAll(x => selected.Contains(x)); }
          pages.InsertRange(at, moved); SetSel(m, Enumerable.Range(at, moved.Count)); break;
        }
        case "Rotate":
          if (selected.Count == 0) return false;
          foreach (var x in selected) x.Props["Rotation"] = Norm(Conv.P<int>(x, "Rotation") + v);
          return Record(m, op, p, before, 1);
        case "AddComment": {
          var t = Conv.P<int>(p, "Type"); var cls = t >= 4 ? Enum.GetName(typeof(DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType), t) : "TextComment";
          if (Comment(Conv.PO(p, "IPageHolder"), cls, Conv.PO(p, "Position"), Conv.PO(p, "Color"), Conv.P<string>(p, "Title"), Conv.P<string>(p, "Content")) == null) return false;
          break;
        }
        case "DeleteComment": { var c = Conv.PO(p, "DeletedComment"); if (Comments(Conv.PO(c, "IPageHolder"))?.Remove(c) != true) return false; break; }
        case "ModifyComment": if (!Modify(Conv.PO(p, "ModifiedComment"), Conv.PO(p, "Position"), Conv.PO(p, "Color"), Conv.P<string>(p, "Title"), Conv.P<string>(p, "Content"))) return false; break;
        default: return false;
      }
      return Record(m, op, p, before, 5);
    }
    static void SetSel(Obj m, IEnumerable<int> idx) { Sel(m).Clear(); Sel(m).AddRange(idx.Cast<object>()); }
    static bool Record(Obj m, Obj op, Obj p, object before, int ev) {
      if (!Conv.P<bool>(m, "UndoDisabled")) { Stack(m, "#undo").Add(With(new Obj("Transaction"), "Operation", op, "Parameter", p, "#state", before)); Stack(m, "#redo").Clear(); }
      return Done(m, op, ev);
    }
    static bool Done(Obj m, Obj op, int ev) {
      m.Props["Modified"] = true;
      Fire(m, "SwigDirectorMethodOnModelChanged", With(new Obj("ModelChangedEventArgs"), "Event", ev, "Rotation", ev == 1));
      Fire(m, "SwigDirectorMethodOnPagesChanged", With(new Obj("PagesChangedEventArgs"), "Operation", op));
      return true;
    }
    static void Fire(Obj m, string method, Obj args) {
      var d = Conv.P<Delegate[]>(m, "#director")?.FirstOrDefault(x => x != null && x.Method.Name == method);
      try { d?.DynamicInvoke(Store.Ref(args)); } catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
    }

    public static Obj Comment(Obj page, string cls, Obj position, Obj color, string title, string content) {
      if (page == null) return null;
      var c = With(new Obj(cls), "IPageHolder", page, "Location", position, "Color", color, "Label", title, "Text", content, "CreationDate", new Obj("DateTime"));
      Comments(page).Add(c); return c;
    }
    public static bool Modify(Obj c, Obj position, Obj color, string title, string content) { if (c == null) return false; With(c, "Location", position, "Color", color, "Label", title, "Text", content); return true; }

    /// <summary>The security Save applies: the passwords, permissions and algorithm given; an Undefined algorithm with no password (the security editor's "no protection") removes it.</summary>
    public static void Secure(Obj m, int alg, int perms, string owner, string user) {
      if (m == null) return;
      if (alg == 0 && string.IsNullOrEmpty(owner) && string.IsNullOrEmpty(user)) m.Props.Remove("#security");
      else m.Props["#security"] = With(new Obj("PdfPasswordSecurityHandler"), "EncryptionAlgorithm", alg, "Permissions", perms, "OwnerPassword", owner, "OpenPassword", user);
      m.Props["Modified"] = true;
    }

    /// <summary>Writes the pages (or the selected ones) in the model's order, with their rotation and comments (as text annotations), through PDFsharp.</summary>
    public static bool Save(HandleRef h, string path, bool selectionOnly, bool copyOnly) {
      var m = Store.O(h); if (m == null) return false;
      if (string.IsNullOrEmpty(path)) { Store.Fail(1, "PathMustBeSetForSave"); return false; }
      var pages = Pages(m);
      var list = (selectionOnly ? Sel(m).Select(System.Convert.ToInt32).Where(i => i >= 0 && i < pages.Count).Select(i => pages[i]) : pages).Cast<Obj>().ToList();
      var doc = new PdfSharp.Pdf.PdfDocument(); var open = new Dictionary<Obj, PdfSharp.Pdf.PdfDocument>();
      foreach (var x in list) {
        var s = Conv.PO(x, "Source"); PdfSharp.Pdf.PdfPage pg;
        if (x.Cls == "ImagePageHolder") {
          pg = doc.AddPage(); pg.Width = PdfSharp.Drawing.XUnit.FromPoint(Conv.P<float>(x, "Width")); pg.Height = PdfSharp.Drawing.XUnit.FromPoint(Conv.P<float>(x, "Height"));
          using (var img = PdfSharp.Drawing.XImage.FromStream(new MemoryStream((byte[])s.Props["#bytes"]))) using (var g = PdfSharp.Drawing.XGraphics.FromPdfPage(pg))
            g.DrawImage(img, 0, 0, pg.Width.Point, pg.Height.Point);
        } else {
          if (!open.TryGetValue(s, out var d)) open[s] = d = PdfReader.Open(new MemoryStream((byte[])s.Props["#bytes"]), Conv.P<string>(s, "Password"), PdfDocumentOpenMode.Import);
          pg = doc.AddPage(d.Pages[Conv.P<int>(x, "OriginalIndex")]);
        }
        pg.Rotate = Conv.P<int>(x, "Rotation");
        int k = 0;
        foreach (Obj c in Comments(x))
          pg.Annotations.Add(new PdfSharp.Pdf.Annotations.PdfTextAnnotation { Title = Conv.P<string>(c, "Label") ?? "", Contents = Conv.P<string>(c, "Text") ?? "",
            Rectangle = new PdfSharp.Pdf.PdfRectangle(new PdfSharp.Drawing.XRect(36 + 24 * k++, pg.Height.Point - 56, 20, 20)) });
        Fire(m, "SwigDirectorMethodOnSaveProgress", With(new Obj("SaveProgressEventArgs"), "Tick", doc.PageCount, "Maximum", list.Count, "Phase", 1));
      }
      var sec = Conv.PO(m, "#security");
      if (sec != null) Doc.Protect(doc, Conv.P<string>(sec, "OpenPassword"), Conv.P<string>(sec, "OwnerPassword"), Conv.P<int>(sec, "Permissions"), Conv.P<int>(sec, "EncryptionAlgorithm"));
      try { doc.Save(path); } catch (Exception e) { Store.Fail(3, path + ": " + e.Message); return false; }
      if (!copyOnly) With(m, "Modified", false, "OriginalPath", path, "IsUntitled", false);
      return true;
    }
  }
}
