// Stand-in for the native engine (libDordeRoNative): a page's links and its object number, read through
// PDFsharp once per page source. Each /Link annotation of a page holder's page is a link of that holder:
// a URI action gives a URILink (safe for http, https and mailto), a GoTo action or a /Dest naming a page
// of the file gives a GoToLink whose Index is that page's index in the model, any other a Link. A link
// keeps its /Rect as shares of the page's media box, y downwards; GetCanvasRectangle scales them into
// the page canvas rectangle given, turned as the page is.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using S = DordeRo.NativeStandIn.Store;
using K = DordeRo.NativeStandIn.Links;

partial class DordeRoNativePINVOKE {
internal static int DordeRo_Model_Pdf_Pages_PdfPageHolder_LinkCount_get(HandleRef p0)=>K.Of(S.O(p0)).Count;
internal static IntPtr DordeRo_Model_Pdf_Pages_PdfPageHolder_GetLink(HandleRef p0,int p1)=>S.Ref(K.Of(S.O(p0)).ElementAtOrDefault(p1));
internal static bool DordeRo_Model_Pdf_Pages_Plumbing_Annotation_IsActive(HandleRef p0)=>S.Is(S.O(p0)?.Cls,"Link");
internal static IntPtr DordeRo_Model_Pdf_Pages_Plumbing_Annotation_GetCanvasRectangle(HandleRef p0,HandleRef p1)=>S.Ref(K.Canvas(S.O(p0),S.O(p1)));
internal static int DordeRo_Model_Pdf_Pages_Plumbing_GoToLink_Index_get(HandleRef p0)=>K.Index(S.O(p0));
internal static bool DordeRo_Model_Pdf_Pages_Plumbing_URILink_IsSafe_get(HandleRef p0)=>Uri.TryCreate(S.G<string>(p0,"URI")?.Trim(),UriKind.Absolute,out var u)&&new[]{"http","https","mailto"}.Contains(u.Scheme);
internal static int DordeRo_Model_Pdf_Pages_PagesModelBase_FindPageIndex(HandleRef p0,int p1)=>K.Find(S.O(p0),x=>K.Page(x)?.Item1==p1);
}

namespace DordeRo.NativeStandIn {
  using PdfSharp.Pdf;

  internal static class Links {
    /// <summary>Each page of a PDF source: its object number and its links (class, URI, target page's index in the file, /Rect shares).</summary>
    static List<Tuple<int, List<Obj>>> Read(Obj src) {
      lock (src) {
        if (src.Props.TryGetValue("#links", out var v)) return (List<Tuple<int, List<Obj>>>)v;
        var d = PdfSharp.Pdf.IO.PdfReader.Open(new System.IO.MemoryStream((byte[])src.Props["#bytes"]), Conv.P<string>(src, "Password"), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
        var nums = d.Pages.Cast<PdfPage>().Select(p => p.Reference?.ObjectNumber ?? 0).ToList();
        var r = d.Pages.Cast<PdfPage>().Select((p, i) => Tuple.Create(nums[i], (p.Elements.GetArray("/Annots")?.Elements.Select(x => (x as PdfSharp.Pdf.Advanced.PdfReference)?.Value ?? x) ?? new PdfItem[0])
          .OfType<PdfDictionary>().Where(a => a.Elements.GetName("/Subtype") == "/Link").Select(a => {
            var act = a.Elements.GetDictionary("/A"); var s = act?.Elements.GetName("/S"); var box = p.MediaBox; var rc = a.Elements.GetRectangle("/Rect");
            var dest = (s == "/GoTo" ? act.Elements.GetArray("/D") : act == null ? a.Elements.GetArray("/Dest") : null)?.Elements.FirstOrDefault() as PdfSharp.Pdf.Advanced.PdfReference;
            var o = new Obj(s == "/URI" ? "URILink" : dest != null ? "GoToLink" : "Link");
            o.Props["URI"] = s == "/URI" ? act.Elements.GetString("/URI") : null; o.Props["#target"] = dest == null ? -1 : nums.IndexOf(dest.ObjectNumber);
            o.Props["#shares"] = new[] { (Math.Min(rc.X1, rc.X2) - box.X1) / box.Width, (box.Y2 - Math.Max(rc.Y1, rc.Y2)) / box.Height, (Math.Max(rc.X1, rc.X2) - box.X1) / box.Width, (box.Y2 - Math.Min(rc.Y1, rc.Y2)) / box.Height };
            return o;
          }).ToList())).ToList();
        src.Props["#links"] = r; return r;
      }
    }
    /// <summary>The page of the PDF file a page holder shows: its object number and links; null for an image page.</summary>
    public static Tuple<int, List<Obj>> Page(Obj holder) { var src = Conv.PO(holder, "Source"); return src?.Cls == "PdfPageSource" ? Read(src).ElementAtOrDefault(Conv.P<int>(holder, "OriginalIndex")) : null; }
    /// <summary>The holder's links, each pointing back at it.</summary>
    public static List<Obj> Of(Obj holder) => Page(holder)?.Item2.Select(t => { var o = new Obj(t.Cls); foreach (var kv in t.Props) o.Props[kv.Key] = kv.Value; o.Props["IPageHolder"] = holder; return o; }).ToList() ?? new List<Obj>();
    /// <summary>The index of the first page of model m that matches, else -1.</summary>
    public static int Find(Obj m, Func<Obj, bool> match) => PageModel.Pages(m)?.Cast<Obj>().ToList().FindIndex(x => match(x)) ?? -1;
    /// <summary>A GoToLink's target: the model's page showing the target page of the link's own file.</summary>
    public static int Index(Obj link) {
      var h = Conv.PO(link, "IPageHolder"); var src = Conv.PO(h, "Source"); int t = Conv.P<int>(link, "#target");
      return Find(Conv.PO(h, "Model"), x => Conv.PO(x, "Source") == src && Conv.P<int>(x, "OriginalIndex") == t);
    }
    /// <summary>The link's /Rect in the page canvas rectangle given (left, top, right, bottom), turned clockwise by the page's rotation.</summary>
    public static Obj Canvas(Obj link, Obj canvas) {
      var s = Conv.P<double[]>(link, "#shares") ?? new double[4];
      for (int k = Conv.P<int>(Conv.PO(link, "IPageHolder"), "Rotation") / 90; k > 0; k--) s = new[] { 1 - s[3], s[0], 1 - s[1], s[2] };
      double l = Conv.P<double>(canvas, "L"), t = Conv.P<double>(canvas, "T"), w = Conv.P<double>(canvas, "R") - l, h = Conv.P<double>(canvas, "B") - t;
      return Doc.RectF(l + s[0] * w, t + s[1] * h, l + s[2] * w, t + s[3] * h);
    }
  }
}
