// Stand-in for the native engine (libDordeRoNative): PDF documents, their pages and object tree, done
// for real through PDFsharp (open, passwords, save, protect, append, info, rotation, sizes, watermark, fonts, references followed).
// A document object keeps its current PDF as plain bytes ("#bytes"); the wrappers' getters read the
// store, which Sync fills from the PDF, and Save writes what the setters stored, and what was changed through
// the object tree, back through PDFsharp.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using DordeRo.NativeStandIn;
using PdfSharp.Pdf.IO;
using X = PdfSharp.Pdf;
using PT = DordeRo.Pdf.Plumbing;
using S = DordeRo.NativeStandIn.Store;
using D = DordeRo.NativeStandIn.Doc;

namespace DordeRo.NativeStandIn {
  internal static class Doc {
    public static object P(Obj o, string k) { object v = null; if (o != null) lock (o) o.Props.TryGetValue(k, out v); return v; }
    public static Obj Sub(Obj o, string k, string cls) {
      lock (o) { if (!(o.Props.TryGetValue(k, out var v) && v is Obj r)) o.Props[k] = r = new Obj(cls); return r; }
    }
    public static byte[] Bytes(X.PdfDocument p) { var ms = new MemoryStream(); p.Save(ms); return ms.ToArray(); }
    public static X.PdfDocument Read(Obj d, PdfDocumentOpenMode m = PdfDocumentOpenMode.Modify) {
      var b = P(d, "#bytes") as byte[];
      if (b == null) { S.Fail(1, "DocumentMustBeOpen"); return null; }
      return PdfReader.Open(new MemoryStream(b), m);
    }
    /// <summary>Opens the PDF, writes what the setters stored into it (Apply), applies f, keeps the result as the document's bytes and refreshes the store.</summary>
    public static bool Edit(Obj d, Action<X.PdfDocument> f) {
      var p = Read(d);
      if (p == null) return false;
      Apply(d, p); f(p);
      d.Props["#bytes"] = Bytes(p); d.Props.Remove("#pig"); d.Props["IsModified"] = true;
      Sync(d);
      return true;
    }

    public static void Open(HandleRef h, string pw) {
      var d = S.O(h); var path = S.G<string>(h, "Path");
      if (d == null) return;
      if (path == null || !File.Exists(path)) { S.Fail(3, path ?? ""); return; }
      Load(d, File.ReadAllBytes(path), pw);
    }
    /// <summary>Opens the PDF's bytes with the password (a user password gives a plain copy of the pages) and fills the store.</summary>
    public static void Load(Obj d, byte[] b, string pw) {
      int auth = 0;
      try {
        X.PdfDocument p, q;
        try { q = p = PdfReader.Open(new MemoryStream(b), pw, PdfDocumentOpenMode.Modify); if (p.SecurityHandler.Elements.ContainsKey("/Filter")) auth = 2; }
        catch (PdfReaderException) when (pw != null) {
          // the user password reads but does not modify: the pages are copied into a plain document
          var src = q = PdfReader.Open(new MemoryStream(b), pw, PdfDocumentOpenMode.Import);
          p = new X.PdfDocument(); foreach (var pg in src.Pages) p.AddPage(pg);
          foreach (var k in src.Info.Elements.Keys) p.Info.Elements[k] = src.Info.Elements[k].Clone();
          auth = 1;
          d.Props["Permissions"] = (int)src.SecurityHandler.Elements.GetInteger("/P") & 0xF3C;
        }
        var e = q.SecurityHandler.Elements; int v = e.GetInteger("/V"), r = e.GetInteger("/R");
        d.Props["EncryptionAlgorithm"] = v == 0 ? 0 : v == 1 ? 2 : v == 2 ? 3 : v == 4 ? 4 : r >= 6 ? 6 : 5;
        if (auth != 1) d.Props["Permissions"] = 0xF3C;
        d.Props["AuthenticationMode"] = auth;
        d.Props["#bytes"] = Bytes(p);
      } catch (PdfReaderException) { S.Fail(1, "NoUserAndNoOwner"); return; }
      catch (Exception) { S.Fail(1, "BadDataOpeningFile"); return; }
      d.Props.Remove("#pig"); d.Props["IsLoaded"] = true; d.Props["Extension"] = ".pdf"; d.Props["IsModified"] = false;
      // fast web view: a /Linearized dictionary in the file's first object
      var first = Regex.Match(Latin1.GetString(b, 0, Math.Min(b.Length, 1024)), @"\bobj\b[\s\S]*?\bendobj\b");
      d.Props["IsLinearized"] = first.Success && first.Value.Contains("/Linearized");
      Sync(d);
    }

    /// <summary>Fills the store from the PDF: counts, info, catalog, pages, dictionaries. Existing objects are kept and updated.</summary>
    public static void Sync(Obj d) {
      var p = Read(d, PdfDocumentOpenMode.Import);
      d.Props["PageCount"] = p.PageCount; d.Props["Version"] = p.Version / 10 + "." + p.Version % 10;
      var info = Sub(d, "Info", "Info");
      info.Props["Title"] = p.Info.Title; info.Props["Author"] = p.Info.Author; info.Props["Subject"] = p.Info.Subject;
      info.Props["Keywords"] = p.Info.Keywords; info.Props["Creator"] = p.Info.Creator; info.Props["Producer"] = p.Info.Producer;
      info.Props["CreationDate"] = p.Info.Elements.ContainsKey("/CreationDate") ? Dates.Pdf(p.Info.CreationDate) : null;
      info.Props["ModificationDate"] = p.Info.Elements.ContainsKey("/ModDate") ? Dates.Pdf(p.Info.ModificationDate) : null;
      var cat = Sub(d, "Catalog", "Catalog"); cat.Props["Version"] = d.Props["Version"]; cat.Props["Type"] = "Catalog";
      cat.Props["PageMode"] = (int)p.PageMode; cat.Props["PageLayout"] = (int)p.PageLayout;
      cat.Props["IsTagged"] = p.Internals.Catalog.Elements.GetDictionary("/MarkInfo")?.Elements.GetBoolean("/Marked") == true;
      var pages = Sub(d, "Pages", "PdfPagesCollection"); cat.Props["Pages"] = pages; pages.Props["PageCount"] = p.PageCount;
      var vp = Sub(cat, "ViewerPreferences", "ViewerPreferences");
      var vd = p.Internals.Catalog.Elements.GetDictionary("/ViewerPreferences");
      foreach (var k in VpKeys) vp.Props[k.Key] = vd != null && vd.Elements.GetBoolean(k.Value);
      while (pages.Items.Count > p.PageCount) pages.Items.RemoveAt(pages.Items.Count - 1);
      for (int i = 0; i < p.PageCount; i++) {
        if (i == pages.Items.Count) pages.Items.Add(new Obj("PdfPage"));
        var o = (Obj)pages.Items[i]; var pg = p.Pages[i];
        o.Props["#doc"] = d; o.Props["#i"] = i; o.Props["Rotation"] = pg.Rotate; o.Props["UserUnit"] = 1.0;
        o.Props["MediaBox"] = Rect(pg.MediaBox); o.Props["CropBox"] = Rect(pg.EffectiveCropBoxReadOnly);
        o.Props["TrimBox"] = Rect(pg.EffectiveTrimBoxReadOnly); o.Props["BleedBox"] = Rect(pg.EffectiveBleedBoxReadOnly); o.Props["ArtBox"] = Rect(pg.EffectiveArtBoxReadOnly);
        o.Props["Resources"] = Conv(pg.Elements["/Resources"], true);
        var an = new Obj("PdfArray"); o.Props["Annots"] = an;
        if (pg.Elements.GetArray("/Annots") is X.PdfArray aa) foreach (var a in aa.Elements) an.Items.Add(Conv(a, true));
      }
      d.Props["Root"] = d.Props["CatalogDictionary"] = Conv(p.Internals.Catalog, true);
      d.Props["InfoDictionary"] = Conv(p.Info, true);
      var id = new Obj("PdfArray"); id.Items.Add(Str(p.Internals.FirstDocumentID)); id.Items.Add(Str(p.Internals.SecondDocumentID));
      d.Props["ID"] = d.Props["IDArray"] = id;
      var tr = new Obj("PdfDictionary"); tr.Map["Root"] = Conv(p.Internals.Catalog.Reference); tr.Map["Info"] = Conv(p.Info.Reference);
      tr.Map["ID"] = id; tr.Map["Size"] = Num(p.Internals.AllObjects.Length + 1); d.Props["Trailer"] = tr;
      var ol = Sub(cat, "Outlines", "PdfOutlines"); Outline(ol, p.Outlines, null);
    }
    static readonly Dictionary<string, string> VpKeys = new Dictionary<string, string> {
      { "HideToolBar", "/HideToolbar" }, { "HideMenuBar", "/HideMenubar" }, { "HideWindowUI", "/HideWindowUI" },
      { "FitWindow", "/FitWindow" }, { "CenterWindow", "/CenterWindow" }, { "DisplayDocumentTitle", "/DisplayDocTitle" } };

    /// <summary>The outline items under o, each with its title, open count, Dest, action A and the object numbers of its First, Last, Next and Prev.</summary>
    public static void Outline(Obj o, X.PdfOutlineCollection c, Obj parent) {
      Obj prev = null; o.Props.Remove("First"); o.Props.Remove("Last");
      foreach (var it in c) {
        var n = new Obj("PdfOutlineItem"); n.Props["Title"] = it.Title; n.Props["OpenItems"] = it.Outlines.Count;
        foreach (var k in new[] { "First", "Last", "Next", "Prev" }) n.Props[k + "ID"] = (it.Elements["/" + k] as X.Advanced.PdfReference)?.ObjectNumber ?? 0;
        foreach (var k in new[] { "Dest", "A" }) if (Conv(it.Elements["/" + k], k == "A") is Obj v) n.Props[k] = v; // the action as its class (Conv types it by its S)
        if (parent != null) n.Props["Parent"] = parent;
        if (prev == null) o.Props["First"] = n; else { prev.Props["Next"] = n; n.Props["Prev"] = prev; }
        o.Props["Last"] = prev = n;
        Outline(n, it.Outlines, n);
      }
      o.Props["OpenItems"] = c.Count;
    }

    public static Obj Rect(X.PdfRectangle r) {
      var o = new Obj("PdfRectangle"); o.Props["Left"] = r.X1; o.Props["Bottom"] = r.Y1; o.Props["Right"] = r.X2; o.Props["Top"] = r.Y2; return o;
    }
    static X.PdfRectangle Rect(Obj o) => new X.PdfRectangle(new PdfSharp.Drawing.XPoint(S.Out<double>(P(o, "Left")), S.Out<double>(P(o, "Bottom"))),
      new PdfSharp.Drawing.XPoint(S.Out<double>(P(o, "Right")), S.Out<double>(P(o, "Top"))));
    static Obj Str(string s) { var o = new Obj("PdfString"); o.Props["Value"] = s; return o; }
    static Obj Num(double v) { var o = new Obj("PdfNumber"); o.Props["Value"] = v; return o; }

    /// <summary>A PDFsharp item as a store object; direct dictionaries and arrays are copied, references stay references (deref for annotations).</summary>
    public static Obj Conv(X.PdfItem it, bool deref = false) {
      if (deref && it is X.Advanced.PdfReference rf) it = rf.Value;
      else if (!deref && it is X.PdfObject po && po.IsIndirect) it = po.Reference;
      switch (it) {
        case null: return null;
        case X.Advanced.PdfReference r: {
          var o = new Obj("PdfReference"); o.Props["ObjectId"] = r.ObjectNumber; o.Props["GenerationId"] = r.GenerationNumber; o.Props["#ref"] = r; return o; }
        case X.PdfDictionary dict: {
          var sub = dict.Elements.GetName("/Subtype").TrimStart('/'); var ty = dict.Elements.GetName("/Type").TrimStart('/');
          var act = dict.Elements.GetName("/S").TrimStart('/'); // an action's type
          string cls = ty == "Annot" || sub == "Link" ? "Pdf" + (sub == "Link" ? "Link" : sub + "Annot") : ty == "Font" ? "PdfFont"
            : ty == "Action" || (ty == "" && Actions.IsMatch(act)) ? (act == "URI" ? "PdfUriDictionary" : act == "GoTo" ? "PdfGoTo" : "PdfAction")
            : ty == "Page" ? "PdfDictionary" : dict.Stream != null ? "PdfStreamObject" : "PdfDictionary";
          if (typeof(DordeRoNativePINVOKE).Assembly.GetType("DordeRo.Pdf.Plumbing." + cls) == null) cls = ty == "Annot" ? "PdfAnnot" : "PdfDictionary";
          var o = new Obj(cls); o.Props["Type"] = ty; o.Props["Subtype"] = sub;
          foreach (var k in dict.Elements.Keys) {
            var v = Conv(dict.Elements[k]); o.Map[k.TrimStart('/')] = v;
            if (v != null && (v.Cls == "PdfString" || v.Cls == "PdfName")) o.Props[k.TrimStart('/')] = v.Props["Value"];
          }
          if (dict.Elements.GetArray("/Rect") is X.PdfArray ra && ra.Elements.Count == 4) o.Props["Rect"] = RectF(ra.Elements.GetReal(0), ra.Elements.GetReal(3), ra.Elements.GetReal(2), ra.Elements.GetReal(1));
          if (dict.Stream != null) { o.Props["Length"] = o.Props["DataLength"] = dict.Stream.Length; o.Props["#stream"] = dict.Stream; }
          return o; }
        case X.PdfRectangle rc: return Rect(rc);
        case X.PdfArray a: { var o = new Obj("PdfArray"); foreach (var e in a.Elements) o.Items.Add(Conv(e)); return o; }
        case X.PdfName n: { var o = new Obj("PdfName"); o.Props["Value"] = n.Value.TrimStart('/'); return o; }
        case X.PdfString s: return Str(s.Value);
        case X.PdfBoolean b: { var o = new Obj("PdfBoolean"); o.Props["Value"] = b.Value; return o; }
        case X.PdfInteger i: return Num(i.Value);
        case X.PdfReal re: return Num(re.Value);
        case X.PdfLongInteger li: return Num(li.Value);
        case X.PdfNull _: return new Obj("PdfNull");
        default: return new Obj("PdfItem");
      }
    }
    static readonly Regex Actions = new Regex("^(GoTo|GoToR|GoToE|Launch|Thread|URI|Sound|Movie|Hide|Named|SubmitForm|ResetForm|ImportData|JavaScript|SetOCGState|Rendition|Trans|GoTo3DView)$");
    static readonly System.Text.Encoding Latin1 = System.Text.Encoding.GetEncoding(28591);

    /// <summary>The item a reference names (converted once, then kept with the reference; null when the file has no such object),
    /// the item an indirect object holds, or a direct item itself.</summary>
    public static Obj Target(Obj o) {
      if (o?.Cls == "PdfObject") return P(o, "Item") as Obj;
      if (o?.Cls != "PdfReference") return o;
      lock (o) {
        if (!(o.Props.TryGetValue("#target", out var v) && v is Obj t)) o.Props["#target"] = t = Conv((P(o, "#ref") as X.Advanced.PdfReference)?.Value, true) ?? new Obj("PdfNull");
        return t;
      }
    }
    /// <summary>A stream's data decoded by its filters, as text (a character a byte); a filter PDFsharp does not decode (an image's) leaves the data as it is.</summary>
    public static string StreamText(Obj o) {
      var s = P(o, "#stream") as X.PdfDictionary.PdfStream;
      try { return s?.ToString(); } catch (NotImplementedException) { return Latin1.GetString(s.Value); }
    }
    /// <summary>An item's PDF text: 4 0 R, [4 0 R /XYZ 0 400 0], &lt;&lt; /Type /Annot ... &gt;&gt;, 4 0 obj ... endobj.</summary>
    public static string Text(Obj o) {
      var ci = System.Globalization.CultureInfo.InvariantCulture; var v = P(o, "Value");
      switch (o?.Cls) {
        case null: return null;
        case "PdfName": return "/" + v;
        case "PdfString": return "(" + Esc(S.Out<string>(v)) + ")";
        case "PdfNumber": return S.Out<double>(v).ToString(ci);
        case "PdfBoolean": return S.Out<bool>(v) ? "true" : "false";
        case "PdfNull": return "null";
        case "PdfReference": return S.Out<int>(P(o, "ObjectId")) + " " + S.Out<int>(P(o, "GenerationId")) + " R";
        case "PdfObject": return S.Out<int>(P(o, "ObjectId")) + " " + S.Out<int>(P(o, "GenerationId")) + " obj " + Text(P(o, "Item") as Obj) + " endobj";
        case "PdfRectangle": return "[" + string.Join(" ", new[] { "Left", "Bottom", "Right", "Top" }.Select(k => S.Out<double>(P(o, k)).ToString(ci))) + "]";
      }
      if (S.Is(o.Cls, "PdfArray")) return "[" + string.Join(" ", o.Items.Select(i => Text(i as Obj))) + "]";
      return S.Is(o.Cls, "PdfDictionary") ? "<< " + string.Concat(o.Map.Select(kv => "/" + kv.Key + " " + Text(kv.Value as Obj) + " ")) + ">>" : null;
    }
    static string Esc(string s) => s?.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
    /// <summary>PdfObjectType as the object explorer reads it: Stream, Dictionary or Array for each kind of those (a page, a link, a rectangle), else the item's own type.</summary>
    public static int Basic(HandleRef h) {
      var c = S.O(h)?.Cls;
      foreach (var (cls, t) in new[] { ("PdfStreamObject", PT.PdfObjectType.Stream), ("PdfDictionary", PT.PdfObjectType.Dictionary), ("PdfArray", PT.PdfObjectType.Array) })
        if (c != null && S.Is(c, cls)) return (int)t;
      return S.Kind(h, typeof(PT.PdfObjectType));
    }

    static readonly Regex Std14 = new Regex("^(Times-(Roman|Bold|Italic|BoldItalic)|(Helvetica|Courier)(-Bold|-Oblique|-BoldOblique)?|Symbol|ZapfDingbats)$");
    /// <summary>The fonts that the given pages' resources use (document, page index), each font object once: its name, type (from /Subtype), status
    /// (BuiltIn: a standard 14 font not embedded; Subset: embedded under an ABCDEF+ name; Embedded; NonEmbedded), symbolic flag and ToUnicode.</summary>
    public static Obj Fonts(IEnumerable<KeyValuePair<Obj, int>> pages) {
      var r = new Obj("PdfFontsCollection"); var seen = new HashSet<X.PdfDictionary>();
      foreach (var g in pages.Where(x => x.Key != null).GroupBy(x => x.Key)) {
        var p = Read(g.Key, PdfDocumentOpenMode.Import);
        foreach (var i in g) if (p?.Pages[i.Value].Resources.Elements.GetDictionary("/Font") is X.PdfDictionary fd)
          foreach (var f in fd.Elements.Keys.Select(k => fd.Elements.GetDictionary(k)).Where(f => f != null && seen.Add(f))) {
            var desc = (f.Elements.GetArray("/DescendantFonts")?.Elements.GetDictionary(0) ?? f).Elements.GetDictionary("/FontDescriptor");
            string name = f.Elements.GetName("/BaseFont").TrimStart('/');
            bool emb = desc != null && new[] { "/FontFile", "/FontFile2", "/FontFile3" }.Any(desc.Elements.ContainsKey);
            var o = Conv(f, true); o.Props["BaseFontName"] = name;
            o.Props["PdfFontType"] = Enum.TryParse(f.Elements.GetName("/Subtype").TrimStart('/'), out PT.FontType t) ? (int)t : 0;
            o.Props["PdfFontStatus"] = (int)(!emb ? (Std14.IsMatch(name) ? PT.FontStatus.BuiltIn : PT.FontStatus.NonEmbedded) : Regex.IsMatch(name, "^[A-Z]{6}\\+") ? PT.FontStatus.Subset : PT.FontStatus.Embedded);
            o.Props["IsSymbolic"] = desc != null && (desc.Elements.GetInteger("/Flags") & 4) != 0; o.Props["HasToUnicode"] = f.Elements.ContainsKey("/ToUnicode");
            r.Items.Add(o);
          }
      }
      return r;
    }

    static readonly byte[] Padding = { 0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E, 0x56, 0xFF, 0xFA, 0x01, 0x08, 0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68, 0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A };
    /// <summary>The user password that the file's /O entry holds, read with the owner password (standard security handler, revisions 2 to 4: RC4 keys made
    /// from the padded owner password undo /O); null when the owner password is wrong or the revision keeps no user password (AES-256).</summary>
    public static string UserPassword(string path, string owner) {
      X.PdfDocument p;
      try { p = PdfReader.Open(path, owner, PdfDocumentOpenMode.Modify); } catch (Exception) { return null; }
      var e = p.SecurityHandler.Elements; int r = e.GetInteger("/R"), len = e.GetInteger("/Length"), n = r == 2 ? 5 : (len > 0 ? len : e.GetInteger("/V") == 4 ? 128 : 40) / 8;
      if (r < 2 || r > 4) return null;
      using (var md5 = System.Security.Cryptography.MD5.Create()) {
        var key = md5.ComputeHash(Latin1.GetBytes(owner ?? "").Concat(Padding).Take(32).ToArray());
        if (r > 2) for (int i = 0; i < 50; i++) key = md5.ComputeHash(key, 0, n);
        var u = Latin1.GetBytes(e.GetString("/O"));
        for (int i = r == 2 ? 0 : 19; i >= 0; i--) u = Rc4(key.Take(n).Select(b => (byte)(b ^ i)).ToArray(), u);
        return Latin1.GetString(u, 0, Enumerable.Range(0, 33).First(k => u.Skip(k).SequenceEqual(Padding.Take(32 - k))));
      }
    }
    static byte[] Rc4(byte[] key, byte[] data) {
      var s = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray(); var r = new byte[data.Length];
      for (int i = 0, j = 0; i < 256; i++) { j = (j + s[i] + key[i % key.Length]) & 255; var t = s[i]; s[i] = s[j]; s[j] = t; }
      for (int k = 0, i = 0, j = 0; k < data.Length; k++) { i = (i + 1) & 255; j = (j + s[i]) & 255; var t = s[i]; s[i] = s[j]; s[j] = t; r[k] = (byte)(data[k] ^ s[(s[i] + s[j]) & 255]); }
      return r;
    }

    public static Obj RectF(double l, double t, double r, double b) {
      var o = new Obj("RectangleF"); o.Props["L"] = l; o.Props["T"] = t; o.Props["R"] = r; o.Props["B"] = b; return o;
    }

    /// <summary>What the setters stored (info, page mode and layout, viewer preferences, page rotation and boxes) written into the PDF,
    /// then the keys of the catalog and info dictionaries that were changed through the object tree.</summary>
    static void Apply(Obj d, X.PdfDocument p) {
      var tree = Changes(P(d, "Root") as Obj, p.Internals.Catalog, p).Concat(Changes(P(d, "InfoDictionary") as Obj, p.Info, p)).ToList();
      if (P(d, "Info") is Obj info) {
        p.Info.Title = S.Out<string>(P(info, "Title")) ?? ""; p.Info.Author = S.Out<string>(P(info, "Author")) ?? "";
        p.Info.Subject = S.Out<string>(P(info, "Subject")) ?? ""; p.Info.Keywords = S.Out<string>(P(info, "Keywords")) ?? "";
        p.Info.Creator = S.Out<string>(P(info, "Creator")) ?? "";
      }
      int pm = S.Out<int>(P(P(d, "Catalog") as Obj, "PageMode")), pl = S.Out<int>(P(P(d, "Catalog") as Obj, "PageLayout"));
      if (pm != (int)p.PageMode) p.PageMode = (X.PdfPageMode)pm; if (pl != (int)p.PageLayout) p.PageLayout = (X.PdfPageLayout)pl;
      if (P(d, "Catalog") is Obj cat && P(cat, "ViewerPreferences") is Obj vp) {
        var vd = p.Internals.Catalog.Elements.GetDictionary("/ViewerPreferences"); // p.ViewerPreferences fails on one read back from a file
        if (vd == null) p.Internals.Catalog.Elements["/ViewerPreferences"] = vd = new X.PdfDictionary(p);
        foreach (var k in VpKeys) if (S.Out<bool>(P(vp, k.Key))) vd.Elements.SetBoolean(k.Value, true); else vd.Elements.Remove(k.Value);
      }
      if (P(d, "Pages") is Obj pages)
        for (int i = 0; i < pages.Items.Count && i < p.PageCount; i++) {
          var o = (Obj)pages.Items[i];
          p.Pages[i].Rotate = S.Out<int>(P(o, "Rotation"));
          if (P(o, "MediaBox") is Obj m) p.Pages[i].MediaBox = Rect(m);
          if (P(o, "CropBox") is Obj c) p.Pages[i].CropBox = Rect(c);
        }
      foreach (var t in tree) t();
    }
    /// <summary>Writes into x each key whose value in the tree object o differs from the file's (both read back through Back).</summary>
    static IEnumerable<Action> Changes(Obj o, X.PdfDictionary x, X.PdfDocument p) =>
      o == null ? Enumerable.Empty<Action>() : o.Map.Select(kv => new { k = "/" + kv.Key.TrimStart('/'), v = Back(kv.Value as Obj, p) })
        .Where(c => c.v != null && c.v.ToString() != Back(Conv(x.Elements[c.k]), p)?.ToString()).Select(c => (Action)(() => x.Elements[c.k] = c.v));
    /// <summary>A store object as a PDFsharp item (Conv backwards); a reference is found again in p by its object number.</summary>
    static X.PdfItem Back(Obj o, X.PdfDocument p) {
      switch (o?.Cls) {
        case null: return null;
        case "PdfReference": return P(o, "#ref") is X.Advanced.PdfReference r ? p.Internals.GetObject(r.ObjectID)?.Reference : null;
        case "PdfRectangle": return Rect(o);
        case "PdfName": return new X.PdfName("/" + (S.Out<string>(P(o, "Value")) ?? "").TrimStart('/'));
        case "PdfString": return new X.PdfString(S.Out<string>(P(o, "Value")) ?? "");
        case "PdfBoolean": return new X.PdfBoolean(S.Out<bool>(P(o, "Value")));
        case "PdfNumber": { var v = S.Out<double>(P(o, "Value")); return v == Math.Round(v) && Math.Abs(v) < int.MaxValue ? new X.PdfInteger((int)v) : (X.PdfItem)new X.PdfReal(v); }
        case "PdfNull": return X.PdfNull.Value;
      }
      if (S.Is(o.Cls, "PdfArray")) { var a = new X.PdfArray(p); foreach (var i in o.Items) if (Back(i as Obj, p) is X.PdfItem e) a.Elements.Add(e); return a; }
      if (!S.Is(o.Cls, "PdfDictionary")) return null;
      var dict = new X.PdfDictionary(p); foreach (var kv in o.Map) if (Back(kv.Value as Obj, p) is X.PdfItem e) dict.Elements["/" + kv.Key.TrimStart('/')] = e;
      return dict;
    }

    /// <summary>Save: mode 0 fails on an existing file; sec (a security handler object) protects the result; keep (page numbers from 1), when given, names the pages saved.</summary>
    public static void Save(HandleRef h, string path, int mode, HandleRef sec = default(HandleRef), ICollection<int> keep = null) {
      var d = S.O(h);
      if (d == null) return;
      path = path ?? S.G<string>(h, "Path");
      if (string.IsNullOrEmpty(path)) { S.Fail(1, "PathMustBeSetForSave"); return; }
      if (mode == 0 && File.Exists(path) && path != S.G<string>(h, "Path")) { S.Fail(1, "FileAlreadyExists"); return; }
      var p = Read(d);
      if (p == null) return;
      Apply(d, p);
      if (keep != null) for (int i = p.PageCount; i > 0; i--) if (!keep.Contains(i)) p.Pages.RemoveAt(i - 1);
      var s = S.O(sec) ?? P(d, "#protect") as Obj;
      if (s != null) Protect(p, S.Out<string>(P(s, "OpenPassword")), S.Out<string>(P(s, "OwnerPassword")), P(s, "Permissions") == null ? 0xF3C : S.Out<int>(P(s, "Permissions")), S.Out<int>(P(s, "EncryptionAlgorithm")));
      try { p.Save(path); } catch (IOException) { S.Fail(1, "FileSystemError"); return; }
      d.Props["IsModified"] = false;
    }

    public static void Protect(X.PdfDocument p, string user, string owner, int perms, int alg) {
      var s = p.SecuritySettings;
      s.UserPassword = user ?? ""; s.OwnerPassword = string.IsNullOrEmpty(owner) ? (string.IsNullOrEmpty(user) ? Guid.NewGuid().ToString("N") : user) : owner;
      s.PermitPrint = (perms & 4) != 0; s.PermitModifyDocument = (perms & 8) != 0; s.PermitExtractContent = (perms & 16) != 0;
      s.PermitAnnotations = (perms & 32) != 0; s.PermitFormsFill = (perms & 256) != 0;
      s.PermitAssembleDocument = (perms & 1024) != 0; s.PermitFullQualityPrint = (perms & 2048) != 0;
      p.SecurityHandler.SetEncryption(alg == 2 ? X.Security.PdfDefaultEncryption.V2With40Bits : alg == 3 ? X.Security.PdfDefaultEncryption.V2With128Bits
        : alg == 4 ? X.Security.PdfDefaultEncryption.V4UsingAES : alg >= 5 ? X.Security.PdfDefaultEncryption.V5 : X.Security.PdfDefaultEncryption.Default);
    }

    /// <summary>A text watermark on every page, drawn with a standard font in a content stream of its own.</summary>
    public static void Watermark(X.PdfDocument p, string text, bool serif, double angle, bool fill, int color, bool stroke, double weight, bool behind) {
      if (string.IsNullOrEmpty(text)) return;
      var esc = Esc(new string(text.Select(c => c < 256 ? c : '?').ToArray()));
      double a = angle * Math.PI / 180, cs = Math.Cos(a), sn = Math.Sin(a);
      var ci = System.Globalization.CultureInfo.InvariantCulture;
      foreach (var pg in p.Pages) {
        var res = pg.Resources; var fonts = res.Elements.GetDictionary("/Font");
        if (fonts == null) res.Elements["/Font"] = fonts = new X.PdfDictionary(p);
        var f = new X.PdfDictionary(p);
        f.Elements["/Type"] = new X.PdfName("/Font"); f.Elements["/Subtype"] = new X.PdfName("/Type1");
        f.Elements["/BaseFont"] = new X.PdfName(serif ? "/Times-Roman" : "/Helvetica"); f.Elements["/Encoding"] = new X.PdfName("/WinAnsiEncoding");
        fonts.Elements["/FWm"] = f;
        double w = pg.MediaBox.Width, h = pg.MediaBox.Height, size = Math.Min(72, Math.Max(8, Math.Sqrt(w * w + h * h) * 0.7 / (0.5 * text.Length)));
        double tw = 0.5 * size * text.Length, x = pg.MediaBox.X1 + w / 2 - cs * tw / 2, y = pg.MediaBox.Y1 + h / 2 - sn * tw / 2;
        string rgb = string.Format(ci, "{0:0.###} {1:0.###} {2:0.###}", (color & 255) / 255.0, (color >> 8 & 255) / 255.0, (color >> 16 & 255) / 255.0);
        var ops = string.Format(ci, "q {0} rg {0} RG {1:0.##} w BT /FWm {2:0.##} Tf {3} Tr {4:0.####} {5:0.####} {6:0.####} {4:0.####} {7:0.##} {8:0.##} Tm ({9}) Tj ET Q\n",
          rgb, weight, size, fill && stroke ? 2 : stroke ? 1 : 0, cs, sn, -sn, x, y, esc);
        (behind ? pg.Contents.PrependContent() : pg.Contents.AppendContent()).CreateStream(Latin1.GetBytes(ops));
      }
    }

    /// <summary>Writes the object tree through the IWriter callbacks registered with libDordeRoNative.</summary>
    [DllImport("DordeRoNative", EntryPoint = "DordeRoNative_Write", CallingConvention = CallingConvention.Cdecl)]
    static extern void W(int op, IntPtr handle, IntPtr a, IntPtr b);
    static void W(IntPtr w, int op, string a = null, string b = null) {
      IntPtr pa = Marshal.StringToHGlobalUni(a), pb = Marshal.StringToHGlobalUni(b);
      try { W(op, w, pa, pb); } finally { Marshal.FreeHGlobal(pa); Marshal.FreeHGlobal(pb); }
    }
    public static void Emit(HandleRef h, IntPtr w) { Emit(S.O(h), w, null, new HashSet<Obj>()); }
    static void Emit(Obj o, IntPtr w, string key, HashSet<Obj> seen) {
      if (o == null || !seen.Add(o)) return;
      W(w, 0, o.Cls);
      if (key != null) W(w, 1, "Key", key);
      var kids = new List<KeyValuePair<string, Obj>>();
      foreach (var kv in o.Props.ToList()) {
        if (kv.Key.StartsWith("#")) continue;
        if (kv.Value is Obj c) kids.Add(new KeyValuePair<string, Obj>(kv.Key, c));
        else if (kv.Value != null) W(w, 1, kv.Key, Convert.ToString(kv.Value, System.Globalization.CultureInfo.InvariantCulture));
      }
      foreach (var kv in o.Map.ToList()) if (kv.Value is Obj c) kids.Add(new KeyValuePair<string, Obj>(kv.Key, c));
      foreach (var kv in kids) Emit(kv.Value, w, kv.Key, seen);
      foreach (var it in o.Items.ToList()) if (it is Obj c) Emit(c, w, null, seen); else W(w, 1, "Item", Convert.ToString(it));
      W(w, 2);
    }
  }
}

partial class DordeRoNativePINVOKE {
  // documents
  internal static IntPtr new_DordeRo_Pdf_PdfDocument__SWIG_0() { var o = new Obj("PdfDocument"); o.Props["Extension"] = ".pdf"; return S.Ref(o); }
  internal static IntPtr new_DordeRo_Pdf_PdfDocument__SWIG_1(string p0) { var o = new Obj("PdfDocument"); o.Props["Extension"] = ".pdf"; o.Props["Path"] = p0; return S.Ref(o); }
  internal static void DordeRo_Plumbing_Document_Create(HandleRef p0) { var d = S.O(p0); if (d == null) return; d.Props["#bytes"] = D.Bytes(new X.PdfDocument()); d.Props["IsLoaded"] = true; D.Sync(d); }
  internal static void DordeRo_Plumbing_Document_Open__SWIG_0(HandleRef p0) => D.Open(p0, null);
  internal static void DordeRo_Plumbing_Document_Open__SWIG_1(HandleRef p0, string p1) => D.Open(p0, p1);
  internal static int DordeRo_Plumbing_Document_Close(HandleRef p0) { var d = S.O(p0); d?.Props.Remove("#bytes"); d?.Props.Remove("#pig"); S.Set(p0, "IsLoaded", false); return 0; }
  internal static int DordeRo_Pdf_PdfDocument_Close(HandleRef p0) => DordeRo_Plumbing_Document_Close(p0);
  internal static bool DordeRo_Pdf_PdfDocument_IsPdfLoaded(HandleRef p0) => D.P(S.O(p0), "#bytes") != null;
  internal static void DordeRo_Plumbing_Document_Save__SWIG_0(HandleRef p0) => D.Save(p0, null, 1);
  internal static void DordeRo_Plumbing_Document_Save__SWIG_1(HandleRef p0, int p1) => D.Save(p0, null, p1);
  internal static void DordeRo_Plumbing_Document_Save__SWIG_2(HandleRef p0, int p1, bool p2) => D.Save(p0, null, p1);
  internal static void DordeRo_Plumbing_Document_SaveAs__SWIG_0(HandleRef p0, string p1) => D.Save(p0, p1, S.G<int>(p0, "OverwriteMode"));
  internal static void DordeRo_Plumbing_Document_SaveAs__SWIG_1(HandleRef p0, string p1, int p2) => D.Save(p0, p1, p2);
  internal static void DordeRo_Plumbing_Document_SaveAs__SWIG_2(HandleRef p0, string p1, int p2, bool p3) => D.Save(p0, p1, p2);
  internal static void DordeRo_Plumbing_Document_SaveOptimized__SWIG_0(HandleRef p0) => D.Save(p0, null, 1);
  internal static void DordeRo_Plumbing_Document_SaveOptimized__SWIG_1(HandleRef p0, int p1) => D.Save(p0, null, p1);
  internal static void DordeRo_Plumbing_Document_SaveOptimizedAs__SWIG_0(HandleRef p0, string p1) => D.Save(p0, p1, S.G<int>(p0, "OverwriteMode"));
  internal static void DordeRo_Plumbing_Document_SaveOptimizedAs__SWIG_1(HandleRef p0, string p1, int p2) => D.Save(p0, p1, p2);
  internal static void DordeRo_Pdf_PdfDocument_Save(HandleRef p0, int p1, HandleRef p2) => D.Save(p0, null, p1, default(HandleRef), S.O(p2) == null ? null : Pages(p2, S.G<int>(p0, "PageCount")).ToList());
  internal static void DordeRo_Pdf_PdfDocument_SaveProtected__SWIG_0(HandleRef p0, HandleRef p1, int p2, bool p3) => D.Save(p0, null, p2, p1);
  internal static void DordeRo_Pdf_PdfDocument_SaveProtected__SWIG_1(HandleRef p0, HandleRef p1, int p2) => D.Save(p0, null, p2, p1);
  internal static void DordeRo_Pdf_PdfDocument_SaveProtected__SWIG_2(HandleRef p0, HandleRef p1) => D.Save(p0, null, 1, p1);
  internal static void DordeRo_Pdf_PdfDocument_SaveAsProtected__SWIG_0(HandleRef p0, string p1, HandleRef p2, int p3, bool p4) => D.Save(p0, p1, p3, p2);
  internal static void DordeRo_Pdf_PdfDocument_SaveAsProtected__SWIG_1(HandleRef p0, string p1, HandleRef p2, int p3) => D.Save(p0, p1, p3, p2);
  internal static void DordeRo_Pdf_PdfDocument_SaveAsProtected__SWIG_2(HandleRef p0, string p1, HandleRef p2) => D.Save(p0, p1, S.G<int>(p0, "OverwriteMode"), p2);
  internal static void DordeRo_Pdf_PdfDocument_Append(HandleRef p0, HandleRef p1) {
    var src = S.O(p1); var o = src == null ? null : D.Read(src, PdfDocumentOpenMode.Import);
    if (o != null) D.Edit(S.O(p0), p => { foreach (var pg in o.Pages) p.AddPage(pg); });
  }
  internal static int DordeRo_Pdf_PdfDocument_AddTextWatermark(HandleRef p0, string p1, string p2, bool p3, float p4, bool p5, int p6, bool p7, float p8, int p9, int p10, int p11)
    => D.Edit(S.O(p0), p => D.Watermark(p, p1, p3, p4, p5, p6, p7, p8, p9 < 0)) ? 0 : 1;
  internal static IntPtr DordeRo_Pdf_PdfDocument_GetPages__SWIG_1(HandleRef p0, int p1, int p2) {
    var all = D.P(S.O(p0), "Pages") as Obj; var r = new Obj("PdfPagesCollection");
    if (all != null) for (int i = Math.Max(0, p1); i <= p2 && i < all.Items.Count; i++) r.Items.Add(all.Items[i]);
    return S.Ref(r);
  }
  internal static bool DordeRo_Pdf_PdfDocument_CheckUserPassword(HandleRef p0, string p1) => S.G<int>(p0, "AuthenticationMode") == 0 || Check(p0, p1, PdfDocumentOpenMode.Import);
  internal static bool DordeRo_Pdf_PdfDocument_CheckOwnerPassword(HandleRef p0, string p1) => S.G<int>(p0, "AuthenticationMode") == 0 || Check(p0, p1, PdfDocumentOpenMode.Modify);
  static bool Check(HandleRef h, string pw, PdfDocumentOpenMode m) {
    try { PdfReader.Open(S.G<string>(h, "Path"), pw, m); return true; } catch (Exception) { return false; }
  }
  internal static int DordeRo_Pdf_PdfDocument_EnterOwnerAuthenticationMode(HandleRef p0, string p1) {
    if (!Check(p0, p1, PdfDocumentOpenMode.Modify)) return 1;
    S.Set(p0, "AuthenticationMode", 2); S.Set(p0, "Permissions", 0xF3C); return 0;
  }
  internal static void DordeRo_Pdf_PdfDocument_Emit(HandleRef p0, IntPtr p1) => D.Emit(p0, p1);
  internal static void DordeRo_Pdf_Catalog_Emit(HandleRef p0, IntPtr p1) => D.Emit(p0, p1);
  internal static void DordeRo_Pdf_Info_Emit(HandleRef p0, IntPtr p1) => D.Emit(p0, p1);
  internal static void DordeRo_Pdf_ViewerPreferences_Emit(HandleRef p0, IntPtr p1) => D.Emit(p0, p1);
  internal static void DordeRo_Pdf_Plumbing_PdfItem_Emit(HandleRef p0, IntPtr p1) => D.Emit(p0, p1);
  internal static void DordeRo_Pdf_Plumbing_PdfPage_Emit(HandleRef p0, IntPtr p1) => D.Emit(p0, p1);
  internal static void DordeRo_Pdf_Plumbing_PdfOutlines_Emit(HandleRef p0, IntPtr p1) => D.Emit(p0, p1);
  internal static void DordeRo_Pdf_Plumbing_PdfOutlineItem_Emit(HandleRef p0, IntPtr p1) => D.Emit(p0, p1);
  internal static void DordeRo_Pdf_Plumbing_PdfAction_Emit(HandleRef p0, IntPtr p1) => D.Emit(p0, p1);

  // the object tree: dictionaries, arrays, rectangles, references
  internal static int DordeRo_Pdf_Plumbing_PdfDictionary_Count_get(HandleRef p0) => S.MCount(p0);
  internal static string DordeRo_Pdf_Plumbing_PdfDictionary_GetDictionaryKey(HandleRef p0, int p1) { var m = S.O(p0)?.Map; return m != null && p1 >= 0 && p1 < m.Count ? m.Keys.ElementAt(p1) : null; }
  internal static IntPtr DordeRo_Pdf_Plumbing_PdfDictionary_GetDictionaryValue(HandleRef p0, string p1) => S.MHas(p0, p1) ? S.MGet<IntPtr>(p0, p1) : IntPtr.Zero;
  internal static IntPtr DordeRo_Pdf_Plumbing_PdfDictionary_GetDictionaryValueByIndex(HandleRef p0, int p1) => DordeRo_Pdf_Plumbing_PdfDictionary_GetDictionaryValue(p0, DordeRo_Pdf_Plumbing_PdfDictionary_GetDictionaryKey(p0, p1));
  internal static void DordeRo_Pdf_Plumbing_PdfDictionary_SetDictionaryValue(HandleRef p0, string p1, HandleRef p2) => S.MSet(p0, p1, p2);
  internal static IntPtr DordeRo_Pdf_Plumbing_PdfDictionary_GetPdfDictionaryItemsCollection(HandleRef p0) => S.Copy("PdfDictionaryItemsCollection", p0);
  internal static int DordeRo_Pdf_Plumbing_PdfArray_Count_get(HandleRef p0) => S.Count(p0);
  internal static IntPtr DordeRo_Pdf_Plumbing_PdfArray_Get(HandleRef p0, int p1) => S.Item<IntPtr>(p0, p1);
  internal static int DordeRo_Pdf_Plumbing_PdfArray_Add__SWIG_0(HandleRef p0, HandleRef p1) { S.Add(p0, p1); return S.Count(p0) - 1; }
  internal static void DordeRo_Pdf_Plumbing_PdfArray_Add__SWIG_1(HandleRef p0, HandleRef p1, int p2) => S.Insert(p0, p2, p1);
  internal static void DordeRo_Pdf_Plumbing_PdfArray_Clear(HandleRef p0) => S.Clear(p0);
  internal static IntPtr DordeRo_Pdf_Plumbing_PdfArray_GetPdfArrayItemsCollection(HandleRef p0) => S.Copy("PdfArrayItemsCollection", p0);
  /// <summary>x, y, width, height</summary>
  internal static IntPtr new_DordeRo_Pdf_Plumbing_PdfRectangle__SWIG_1(HandleRef p0, double p1, double p2, double p3, double p4) {
    var o = new Obj("PdfRectangle"); o.Props["Left"] = p1; o.Props["Bottom"] = p2; o.Props["Right"] = p1 + p3; o.Props["Top"] = p2 + p4; return S.Ref(o);
  }
  internal static IntPtr DordeRo_Pdf_Catalog_GetViewerPreferences__SWIG_1(HandleRef p0, bool p1) => S.G<IntPtr>(p0, "ViewerPreferences", "ViewerPreferences");
  internal static IntPtr DordeRo_Pdf_Plumbing_PdfReference_GetObject(HandleRef p0) {
    var o = S.O(p0); if (o == null) return IntPtr.Zero;
    if (!(D.P(o, "Object") is Obj r) && D.P(o, "#ref") is X.Advanced.PdfReference x) {
      o.Props["Object"] = r = new Obj("PdfObject"); r.Props["ObjectId"] = x.ObjectNumber; r.Props["GenerationId"] = x.GenerationNumber; r.Props["Item"] = D.Target(o);
    }
    return S.G<IntPtr>(p0, "Object", "PdfObject");
  }
  // references followed: the item a reference names (typed as makePdfItem expects), a direct item itself; the indirect object a reference names
  internal static IntPtr DordeRo_Pdf_Plumbing_PdfItem_GetIndirectionItem__SWIG_0(HandleRef p0) => S.Ref(D.Target(S.O(p0)));
  internal static IntPtr DordeRo_Pdf_Plumbing_PdfItem_GetIndirectionItem__SWIG_1(HandleRef p0, string p1) => DordeRo_Pdf_Plumbing_PdfItem_GetIndirectionItem__SWIG_0(p0);
  internal static IntPtr DordeRo_Pdf_Plumbing_PdfItem_GetIndirectionObject(HandleRef p0) => S.O(p0)?.Cls == "PdfReference" ? DordeRo_Pdf_Plumbing_PdfReference_GetObject(p0) : S.Cast(p0, "PdfObject");
  internal static int DordeRo_Pdf_Plumbing_PdfItem_PdfObjectType_get(HandleRef p0) => D.Basic(p0);
  internal static string DordeRo_Pdf_Plumbing_PdfStreamObject_GetDataAsString(HandleRef p0) => D.StreamText(S.O(p0));
  // an item's PDF text (a string's own ToString is its value)
  internal static string DordeRo_Pdf_Plumbing_PdfString_ToString(HandleRef p0) => S.G<string>(p0, "Value");
  internal static string DordeRo_Pdf_Plumbing_PdfName_ToString(HandleRef p0) => D.Text(S.O(p0));
  internal static string DordeRo_Pdf_Plumbing_PdfNumber_ToString(HandleRef p0) => D.Text(S.O(p0));
  internal static string DordeRo_Pdf_Plumbing_PdfBoolean_ToString(HandleRef p0) => D.Text(S.O(p0));
  internal static string DordeRo_Pdf_Plumbing_PdfNull_ToString(HandleRef p0) => D.Text(S.O(p0));
  internal static string DordeRo_Pdf_Plumbing_PdfReference_ToString(HandleRef p0) => D.Text(S.O(p0));
  internal static string DordeRo_Pdf_Plumbing_PdfArray_ToString(HandleRef p0) => D.Text(S.O(p0));
  internal static string DordeRo_Pdf_Plumbing_PdfDictionary_ToString(HandleRef p0) => D.Text(S.O(p0));
  internal static string DordeRo_Pdf_Plumbing_PdfItem_ToString(HandleRef p0) => D.Text(S.O(p0));
  internal static string DordeRo_Pdf_Plumbing_PdfObject_ToString(HandleRef p0) => D.Text(S.O(p0));
  // fonts, passwords
  internal static IntPtr DordeRo_Pdf_PdfDocument_GetFonts(HandleRef p0) => S.Ref(D.Fonts(Enumerable.Range(0, S.G<int>(p0, "PageCount")).Select(i => new KeyValuePair<Obj, int>(S.O(p0), i))));
  internal static IntPtr DordeRo_Model_Pdf_Pages_PagesModelBase_GetFonts(HandleRef p0) => S.Ref(D.Fonts(PageModel.Pages(S.O(p0)).Cast<Obj>().Where(h => h.Cls == "PdfPageHolder")
    .Select(h => new KeyValuePair<Obj, int>(D.P(D.P(h, "Source") as Obj, "Document") as Obj, S.Out<int>(D.P(h, "OriginalIndex"))))));
  internal static string DordeRo_Pdf_PdfDocument_InquireUserPasswordByOwnerPassword(HandleRef p0, string p1) => D.UserPassword(S.G<string>(p0, "Path"), p1);
  internal static IntPtr new_DordeRo_Interop_RectangleF__SWIG_1(double p0, double p1, double p2, double p3) => S.Ref(D.RectF(p0, p1, p2, p3));
  internal static double DordeRo_Interop_RectangleF_getLeft(HandleRef p0) => S.G<double>(p0, "L");
  internal static double DordeRo_Interop_RectangleF_getTop(HandleRef p0) => S.G<double>(p0, "T");
  internal static double DordeRo_Interop_RectangleF_getRight(HandleRef p0) => S.G<double>(p0, "R");
  internal static double DordeRo_Interop_RectangleF_getBottom(HandleRef p0) => S.G<double>(p0, "B");
  internal static double DordeRo_Interop_RectangleF_getWidth(HandleRef p0) => Math.Abs(S.G<double>(p0, "R") - S.G<double>(p0, "L"));
  internal static double DordeRo_Interop_RectangleF_getHeight(HandleRef p0) => Math.Abs(S.G<double>(p0, "B") - S.G<double>(p0, "T"));
  internal static void DordeRo_Interop_RectangleF_setLeft(HandleRef p0, double p1) => S.Set(p0, "L", p1);
  internal static void DordeRo_Interop_RectangleF_setTop(HandleRef p0, double p1) => S.Set(p0, "T", p1);
  internal static void DordeRo_Interop_RectangleF_setRight(HandleRef p0, double p1) => S.Set(p0, "R", p1);
  internal static void DordeRo_Interop_RectangleF_setBottom(HandleRef p0, double p1) => S.Set(p0, "B", p1);
}
