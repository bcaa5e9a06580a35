/*
 * Runs PDF batch jobs, each public method taking a Jobs.JobArguments that supplies paths, a
 * password, a page selection and a Values lookup whose keys are looked-up texts. Most jobs load
 * the source with Aspose.Pdf, passing the password only when it is non-empty. They then build or
 * edit a document page by page, write the result and report progress through UpdateProgress along
 * the way. PdfPageProcessor handles selection and number parsing, image stamps, resizing, n-up
 * layout and rendering, and GetLocalizedText supplies every option key and file-name fragment.
 * Except DecryptPdf, each job catches any exception, records its text on the argument and calls
 * MarkFailed instead of throwing.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing.Imaging;
using Core.Stubs;
using PdfPageImaging;
using PdfToolkit;

namespace PdfToolkit2
{
    internal partial class PdfBatchProcessor
    {
        /// <summary>
        /// Runs Placeholder.Initialize, an empty method, before passing the new instance to
        /// RegisterInstance.
        /// </summary>
        public PdfBatchProcessor()
        {
            Placeholder.Initialize();
            RegisterInstance(this);
        }

        /// <summary>
        /// Looks up entry id in LocalizedStrings.StringTable through iG7R3X4dwu and casts the
        /// result to string, so a non-string result throws InvalidCastException. Every option key,
        /// comparison value and file-name fragment in this class comes through here, so changing an
        /// id changes which setting or name is used.
        /// </summary>
        internal static string GetLocalizedText(int id)
        {
            return (string)LocalizedStrings.StringTable.iG7R3X4dwu(id);
        }

        /// <summary>
        /// Splits the selected pages of the input into numbered files inside the OutputPath folder.
        /// RecordSlot20 chooses the mode: 0 means fixed-size parts of text[0] pages each, and any
        /// other value means parts that end at the page numbers listed in RecordSlot21.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SplitPdfByRanges(Jobs.JobArguments argument)
        {
            try
            {
                // Whole-step reports pass 1, 1 and true; per-part reports below pass the current
                // page, the page count and false.
                argument.UpdateProgress(1, 1, 20, true);

                Aspose.Pdf.Document doc;

                // Length is read directly, so Password must not be null.
                if (argument.Password.Length > 0)
                    doc = new Aspose.Pdf.Document(argument.InputPath, argument.Password);
                else
                    doc = new Aspose.Pdf.Document(argument.InputPath);

                // Stamps are applied to the source before any page is copied out, so every part
                // carries them.
                string stampfiles = argument.Values[GetLocalizedText(1626)];
                if (stampfiles.Length > 0)
                    PdfPageProcessor.ApplyImageStamps(doc, stampfiles);

                // pagesmap holds the 1-based page numbers picked by PageSelection. The loops below
                // only test membership and walk pages in ascending order, so the order and
                // duplicates in the selection text make no difference.
                HashSet<int> pagesmap = PdfPageProcessor.ParsePageSelection(argument.PageSelection, doc.Pages.Count);

                argument.UpdateProgress(1, 1, 20, true);

                // OutputPath is a folder here; it is created when absent, and CreateDirectory also
                // builds any missing parent folders.
                if (!Directory.Exists(argument.OutputPath))
                    Directory.CreateDirectory(argument.OutputPath);

                string basename = Path.GetFileNameWithoutExtension(argument.InputPath);
                basename = (string)PdfPageProcessor.MaskString(argument.OutputPath, basename);
                string fullfilename;

                // Convert.ToInt32 turns a null RecordSlot20 into 0, so fixed mode is chosen;
                // non-numeric text throws FormatException into the catch.
                int splitpagenum = Convert.ToInt32(argument.RecordSlot20);
                // text is the list of numbers from RecordSlot21: its first entry is the part size
                // in fixed mode, and all its entries are ending page numbers in range mode.
                List<int> text = PdfPageProcessor.ParsePageNumbers(argument.RecordSlot21);

                // An empty list stops the job with the message from id 2064 before any file is
                // written.
                if (text.Count == 0)
                    throw new Exception(GetLocalizedText(2064));

                // partnumber counts the parts saved so far and becomes the 1-based suffix of each
                // file name.
                int partnumber = 0;
                // docnew collects the pages of the part being built and is replaced by a fresh
                // document after every save.
                Aspose.Pdf.Document docnew = new Aspose.Pdf.Document();

                // Fixed mode example: with 10 pages all selected and text[0] = 3, the loop writes
                // parts 1–3, 4–6 and 7–9, and page 10 is saved as part 4 after the loop. With
                // text[0] of 0 or less, the counter (at least 1 after each add) never matches, so
                // all selected pages end up in one part.
                if (splitpagenum == 0)
                {
                    // fixed number of pages per part
                    int countmax = text[0];
                    int docnewpagecount = 0;
                    for (int i = 1; i <= doc.Pages.Count; i++)
                    {
                        if (!pagesmap.Contains(i))
                            continue;

                        // Only added pages are counted, so unselected pages do not use up a part's
                        // quota: with pages 2 and 5 skipped, a size of 3 gives parts {1,3,4} and
                        // {6,7,8}.
                        docnew.Pages.Add(doc.Pages[i]);
                        ++docnewpagecount;

                        if (docnewpagecount != countmax)
                            continue;

                        docnewpagecount = 0;
                        partnumber++;
                        // The name is the combined folder and base name, followed by text 2084,
                        // the part number and text 1858, joined with no other separator.
                        fullfilename = string.Concat(Path.Combine(argument.OutputPath, basename), GetLocalizedText(2084), partnumber.ToString(), GetLocalizedText(1858));

                        // The part is saved before it is disposed, and a new empty document takes
                        // its place so the next selected page starts a new part.
                        docnew.Save(fullfilename);
                        docnew.Dispose();
                        docnew = new Aspose.Pdf.Document();

                        // Progress is reported only when a part is saved, as the current page
                        // against the total.
                        argument.UpdateProgress(i, doc.Pages.Count, 60, false);
                    }

                    // Pages left after the last full part are saved as one more, shorter part;
                    // when the count divides evenly docnew is empty and nothing extra is written.
                    if (docnew.Pages.Count > 0)
                    {
                        partnumber++;
                        fullfilename = string.Concat(Path.Combine(argument.OutputPath, basename), GetLocalizedText(2084), partnumber.ToString(), GetLocalizedText(1858));

                        docnew.Save(fullfilename);
                        docnew.Dispose();
                    }

                    // Fixed mode returns here, so the final whole-step progress report at the end
                    // of range mode does not run for it.
                    return;
                }

                // parts end at the given page numbers
                int rangeindex = 0;
                // Range mode: a page joins the current part while it lies in (lowerbound,
                // upperbound], and upperbound starts at the first listed number.
                int lowerbound = 0;
                int upperbound = text[rangeindex];
                // Example with 10 pages and text = [3, 7]: pages 1–3 fill part 1; page 4 saves it,
                // starts part 2 and moves the window to (3, 7]; page 8 saves part 2 and, with the
                // list used up, the window becomes (7, 10]; pages 9 and 10 join page 8 and are
                // saved as part 3 after the loop.
                for (int i = 1; i <= doc.Pages.Count; i++)
                {
                    if (!pagesmap.Contains(i))
                        continue;

                    // Bounds are compared with page numbers, not with counts of selected pages, so
                    // a bound that falls on a skipped page still ends a part at that number.
                    if (i > lowerbound && i <= upperbound)
                    {
                        docnew.Pages.Add(doc.Pages[i]);
                        continue;
                    }

                    if (i <= upperbound)
                        continue;

                    // The first selected page past upperbound closes the current part and opens
                    // the next one with itself, even when it also lies beyond the next bound.
                    partnumber++;
                    fullfilename = string.Concat(Path.Combine(argument.OutputPath, basename), GetLocalizedText(2084), partnumber.ToString(), GetLocalizedText(1858));

                    docnew.Save(fullfilename);
                    docnew.Dispose();
                    docnew = new Aspose.Pdf.Document();
                    docnew.Pages.Add(doc.Pages[i]);

                    // When a listed number is not larger than the one before, the window is empty
                    // and each following selected page becomes a part of its own until the list is
                    // used up; after that the window reaches the last page.
                    rangeindex++;
                    lowerbound = upperbound;
                    if (rangeindex < text.Count)
                        upperbound = text[rangeindex];
                    else
                        upperbound = doc.Pages.Count;

                    argument.UpdateProgress(i, doc.Pages.Count, 60, false);
                }

                // The part still open when the loop ends is written here whenever it holds at
                // least one page.
                if (docnew.Pages.Count > 0)
                {
                    partnumber++;
                    fullfilename = string.Concat(Path.Combine(argument.OutputPath, basename), GetLocalizedText(2084), partnumber.ToString(), GetLocalizedText(1858));

                    docnew.Save(fullfilename);
                    docnew.Dispose();
                }

                argument.UpdateProgress(1, 1, 60, true);
            }
            catch (Exception ex)
            {
                // Every exception ends here: its full text, stack trace included, is appended to
                // the job log and stored as ReportText, and MarkFailed flags the job. Nothing is
                // rethrown, so parts saved before the error stay on disk.
                argument.AppendText(ex.ToString());
                argument.ReportText = ex.ToString();

                argument.MarkFailed();
            }
        }


        /// <summary>
        /// Writes the pages picked by PageSelection into a single file at OutputPath, which is a
        /// file path here rather than a folder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ExtractPageRanges(Jobs.JobArguments argument)
        {
            try
            {
                argument.UpdateProgress(1, 1, 20, true);

                Aspose.Pdf.Document doc;

                if (argument.Password.Length > 0)
                    doc = new Aspose.Pdf.Document(argument.InputPath, argument.Password);
                else
                    doc = new Aspose.Pdf.Document(argument.InputPath);

                // The selection is parsed against the page count of the loaded source.
                HashSet<int> pages = PdfPageProcessor.ParsePageSelection(argument.PageSelection, doc.Pages.Count);

                // When the selection holds as many pages as the document, the loaded document is
                // saved unchanged; otherwise the chosen pages are copied in ascending order into a
                // new document that replaces doc before the save.
                if (pages.Count != doc.Pages.Count)
                {
                    // keep only the selected pages
                    Aspose.Pdf.Document docnew = new Aspose.Pdf.Document();

                    for (int pagenumber = 1; pagenumber <= doc.Pages.Count; ++pagenumber)
                    {
                        if (!pages.Contains(pagenumber))
                            continue;

                        docnew.Pages.Add(doc.Pages[pagenumber]);
                    }

                    doc = docnew;
                }

                argument.UpdateProgress(1, 1, 20, true);

                // Unlike SplitPdfByRanges, nothing here creates the folder that OutputPath points
                // into.
                doc.Save(argument.OutputPath);

                argument.UpdateProgress(1, 1, 60, true);
            }
            catch (Exception ex)
            {
                // The error text goes to the log and to ReportText, and the job is marked failed,
                // as in the other jobs.
                argument.AppendText(ex.ToString());
                argument.ReportText = ex.ToString();

                argument.MarkFailed();
            }
        }


        /// <summary>
        /// Appends one page to doc showing image, after undoing the orientation stored in the
        /// image's property item 274. With fitToPage 0 the page takes the image's pixel size;
        /// otherwise the image is scaled into fixed margins on a portrait or landscape page and
        /// centred on the other axis. RotateFlip changes the caller's image in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddImagePage(ref Aspose.Pdf.Document doc, ref System.Drawing.Image image, int fitToPage, int portrait)
        {
            // The page is added first, and its size is set once the final image dimensions are
            // known.
            Aspose.Pdf.Page pagenew = doc.Pages.Add();
            // leftx and bottomy stay 0 when the image is placed at its own size.
            double leftx = 0, bottomy = 0, rightx, topy;

            // pageang stays 0 when there is no item 274 or its value is empty, and 0 matches no
            // case below, so the image is left unchanged.
            byte pageang = 0;
            PropertyItem[] propItems = image.PropertyItems;
            for (int i = 0; i < propItems.Length; i++)
            {
                PropertyItem propItem = propItems[i];
                // Only the first byte of the first matching item is read, and the search stops at
                // that item.
                if (propItem.Id == 274)
                {
                    if (propItem.Len > 0)
                        pageang = ((byte[])propItem.Value)[0];
                    break;
                }
            }

            // Each value maps to one RotateFlip: 6 rotates 90 degrees clockwise, 8 rotates 270, 3
            // rotates 180, 2 mirrors horizontally, and 7, 5 and 4 combine a rotation with a
            // mirror. 1 and any other value fall through with no change.
            switch (pageang)
            {
                case 6:
                    image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                    break;
                case 8:
                    image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                    break;
                case 3:
                    image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                    break;
                case 2:
                    image.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
                    break;
                case 7:
                    image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipX);
                    break;
                case 5:
                    image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipX);
                    break;
                case 4:
                    image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipX);
                    break;
            }

            // The PNG copy is made after the rotation, so the page shows the corrected picture;
            // the stream stays open until the page content below has been built.
            MemoryStream ms = new MemoryStream();
            image.Save(ms, ImageFormat.Png);

            if (fitToPage == 0)
            {
                // Width and Height are read after RotateFlip, so a 90 or 270 degree turn has
                // already swapped them; the page uses one unit per pixel.
                pagenew.SetPageSize(image.Width, image.Height);
                rightx = image.Width;
                topy = image.Height;
            }
            else
            {
                double marginx, marginy, pagewidth, pageheight;
                // A non-zero portrait flag gives a 597.6 by 842.4 page with margins of 50 and 80;
                // otherwise the page sides are swapped and the margins are 70 and 20.
                if (portrait != 0)
                {
                    marginx = 50;
                    marginy = 80;
                    pagewidth = 597.6;
                    pageheight = 842.4;
                }
                else
                {
                    marginx = 70;
                    marginy = 20;
                    pagewidth = 842.4;
                    pageheight = 597.6;
                }

                pagenew.SetPageSize(pagewidth, pageheight);

                // Each scale is image pixels per unit of usable area, and the larger one marks the
                // limiting axis; dividing by it makes the image touch the margins on that axis, so
                // images smaller than the area are enlarged. Portrait example with a 1000 by 2000
                // image: usable area 497.6 by 682.4, scalex ≈ 2.01, scaley ≈ 2.93, so the image
                // becomes about 341.2 by 682.4.
                double scalex = image.Width / (pagewidth - marginx * 2);
                double scaley = image.Height / (pageheight - marginy * 2);
                double scale = scalex > scaley ? scalex : scaley;
                double scaledwidth = image.Width / scale;
                double scaledheight = image.Height / scale;

                // The limiting axis runs from margin to margin and the other axis is centred; the
                // example above takes the else branch and gets leftx ≈ 128.2, bottomy 80, rightx ≈
                // 469.4 and topy 762.4.
                if (scalex > scaley)
                {
                    leftx = marginx;
                    bottomy = (pageheight - scaledheight) / 2;
                    rightx = pagewidth - marginx;
                    topy = pageheight - (pageheight - scaledheight) / 2;
                }
                else
                {
                    leftx = (pagewidth - scaledwidth) / 2;
                    bottomy = marginy;
                    rightx = pagewidth - (pagewidth - scaledwidth) / 2;
                    topy = pageheight - marginy;
                }
            }

            // The PNG stream becomes an image resource of the new page.
            pagenew.Resources.Images.Add(ms);

            // GSave and the matching GRestore wrap the transform so that it applies only to this
            // image draw.
            pagenew.Contents.Add(new Aspose.Pdf.Operators.GSave());

            Aspose.Pdf.Rectangle rect = new Aspose.Pdf.Rectangle(leftx, bottomy, rightx, topy);
            // The matrix [width, 0, 0, height, x, y] maps the unit square a PDF image is drawn
            // into onto rect, so it scales and positions the image in one step.
            Aspose.Pdf.Matrix matrix = new Aspose.Pdf.Matrix(new double[] { rect.URX - rect.LLX, 0, 0, rect.URY - rect.LLY, rect.LLX, rect.LLY });

            pagenew.Contents.Add(new Aspose.Pdf.Operators.ConcatenateMatrix(matrix));

            // Resources.Images is 1-based, so index Count is the image just added, and its name is
            // what the Do operator draws.
            Aspose.Pdf.XImage ximage = pagenew.Resources.Images[pagenew.Resources.Images.Count];

            pagenew.Contents.Add(new Aspose.Pdf.Operators.Do(ximage.Name));
            pagenew.Contents.Add(new Aspose.Pdf.Operators.GRestore());

            // The stream is closed only after the content operators are in place.
            ms.Close();
        }

        /// <summary>
        /// Builds one PDF from InputPath followed by every path in Names, with one page per image
        /// or per frame. It then applies image stamps and passes the document and OutputPath to
        /// DocumentProcessor.OptimizePdf. A file that fails to load or place is logged and skipped,
        /// and the job goes on with the next one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ConvertImagesToPdf(Jobs.JobArguments argument)
        {
            try
            {
                argument.UpdateProgress(1, 1, 20, true);
                // convert
                Aspose.Pdf.Document doc = new Aspose.Pdf.Document();

                List<string> filenames = argument.Names;
                // Insert acts on the list Names returns, so the input path becomes entry 0 and the
                // names follow in their own order.
                filenames.Insert(0, argument.InputPath);

                // pageSize holds the fit-to-page flag and the portrait flag; Convert.ToInt32 gives
                // 0 for a null value, which means natural size for the first and landscape for the
                // second.
                int[] pageSize = new int[] { Convert.ToInt32(argument.FitToPage), Convert.ToInt32(argument.Portrait) };

                for (int n = 0; n < filenames.Count; n++)
                {
                    string filename = filenames[n];
                    string extfile;
                    int frames;
                    System.Drawing.Image image;

                    FrameDimension frameRes;

                    try
                    {
                        image = System.Drawing.Image.FromFile(filename);

                        // The extension is lower-cased and stripped of dots before it is compared
                        // with texts 126 and 114, the formats that are walked frame by frame.
                        extfile = Path.GetExtension(filename).ToLower().Trim(new char[] { '.' });
                        if (extfile == GetLocalizedText(126) || extfile == GetLocalizedText(114))
                        {
                            // Frames are counted along the first frame dimension the image
                            // reports.
                            frameRes = new FrameDimension(image.FrameDimensionsList[0]);

                            frames = image.GetFrameCount(frameRes);
                            for (int i = 0; i < frames; i++)
                            {
                                // Each frame is made active, written to PNG and loaded again as
                                // its own Image, so AddImagePage receives a single picture and any
                                // rotation it applies leaves the source image untouched.
                                image.SelectActiveFrame(frameRes, i);

                                MemoryStream ms = new MemoryStream();
                                image.Save(ms, ImageFormat.Png);

                                System.Drawing.Image frameimage = System.Drawing.Image.FromStream(ms);

                                AddImagePage(ref doc, ref frameimage, pageSize[0], pageSize[1]);

                                frameimage.Dispose();
                                ms.Dispose();
                            }
                        }
                        else
                            AddImagePage(ref doc, ref image, pageSize[0], pageSize[1]);

                        image.Dispose();
                    }
                    catch (Exception exa)
                    {
                        // A bad file only adds its error to the log; ReportText and MarkFailed are
                        // left for failures outside this loop.
                        argument.AppendText(exa.ToString());
                    }

                    // Progress counts files, not pages, so a file with many frames still moves
                    // progress by one step.
                    argument.UpdateProgress(n + 1, filenames.Count, 60, false);
                }

                argument.UpdateProgress(1, 1, 60, true);

                // Stamps are applied after all pages exist, so every image page and frame page
                // receives them.
                string stampfiles = argument.Values[GetLocalizedText(1626)];
                if (stampfiles.Length > 0)
                    PdfPageProcessor.ApplyImageStamps(doc, stampfiles);

                // doc is not saved here; OptimizePdf receives it with the preset, MaxQuality and
                // OutputPath. A non-empty returned string is treated as an error message and
                // thrown, so the catch below marks the job failed.
                string clientdata = new DocumentProcessor().OptimizePdf(doc, argument.Preset, Convert.ToInt32(argument.MaxQuality), argument.OutputPath);
                if (clientdata.Length > 0)
                    throw new Exception(clientdata);

                argument.UpdateProgress(1, 1, 20, true);
            }
            catch (Exception ex)
            {
                argument.AppendText(ex.ToString());
                argument.ReportText = ex.ToString();

                argument.MarkFailed();
            }
        }


        /// <summary>
        /// Merges the selected pages of InputPath and every path in Names into one document. It can
        /// then resize pages and apply image stamps before writing the result directly, as one n-up
        /// layout, or as range parts that are each laid out and joined again. Passwords and
        /// selections come from parallel lists whose entry 0 belongs to the main input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GenerateTimedReport(Jobs.JobArguments argument)
        {
            try
            {
                argument.UpdateProgress(1, 1, 20, true);

                Aspose.Pdf.Document doc = new Aspose.Pdf.Document();

                List<string> filenames = argument.Names;
                filenames.Insert(0, argument.InputPath);
                // Items and Extras are read with the same index as the file list, so each needs at
                // least as many entries as Names; a shorter list throws
                // ArgumentOutOfRangeException into the catch.
                List<string> passwords = argument.Items;
                passwords.Insert(0, argument.Password);
                List<string> selections = argument.Extras;
                selections.Insert(0, argument.PageSelection);

                // collect the selected pages of every source file
                for (int n = 0; n < filenames.Count; n++)
                {
                    string filename = filenames[n];
                    string password = passwords[n];
                    string selection = selections[n];
                    // An empty selection is replaced by text 26 before parsing.
                    if (selection.Length == 0)
                        selection = GetLocalizedText(26);

                    Aspose.Pdf.Document source;
                    if (password.Length > 0)
                        source = new Aspose.Pdf.Document(filename, password);
                    else
                        source = new Aspose.Pdf.Document(filename);

                    HashSet<int> pages = PdfPageProcessor.ParsePageSelection(selection, source.Pages.Count);

                    Aspose.Pdf.Document selected;
                    // When every page is selected the loaded source is used as it is; otherwise
                    // the chosen pages are copied in order into a new document.
                    if (pages.Count == source.Pages.Count)
                    {
                        selected = source;
                    }
                    else
                    {
                        selected = new Aspose.Pdf.Document();
                        for (int pagenumber = 1; pagenumber <= source.Pages.Count; pagenumber++)
                        {
                            if (!pages.Contains(pagenumber))
                                continue;

                            selected.Pages.Add(source.Pages[pagenumber]);
                        }
                    }

                    // The whole selection is appended at the end of doc, so the merged order is
                    // file order, then page order within each file.
                    doc.Pages.Add((ICollection<Aspose.Pdf.Page>)selected.Pages);

                    argument.UpdateProgress(n + 1, filenames.Count, 40, false);
                }

                argument.UpdateProgress(1, 1, 40, true);

                // Width and height are chosen by name; a name that is empty or equals text 278
                // means no change, and either side on its own turns the resize on.
                string pagewidthname = argument.Values[GetLocalizedText(2090)];
                string pageheightname = argument.Values[GetLocalizedText(2100)];

                bool customPageSize = (pagewidthname.Length > 0 && pagewidthname != GetLocalizedText(278))
                    || (pageheightname.Length > 0 && pageheightname != GetLocalizedText(278));

                if (customPageSize)
                {
                    // Both tables map the same twelve names to Aspose.Pdf.PageSize heights and
                    // widths, so one name gives a matching pair.
                    Dictionary<string, double> heights = new Dictionary<string, double>();
                    heights[GetLocalizedText(2110)] = Aspose.Pdf.PageSize.A0.Height;
                    heights[GetLocalizedText(2118)] = Aspose.Pdf.PageSize.A1.Height;
                    heights[GetLocalizedText(2126)] = Aspose.Pdf.PageSize.A2.Height;
                    heights[GetLocalizedText(2134)] = Aspose.Pdf.PageSize.A3.Height;
                    heights[GetLocalizedText(2142)] = Aspose.Pdf.PageSize.A4.Height;
                    heights[GetLocalizedText(2150)] = Aspose.Pdf.PageSize.A5.Height;
                    heights[GetLocalizedText(2158)] = Aspose.Pdf.PageSize.A6.Height;
                    heights[GetLocalizedText(2166)] = Aspose.Pdf.PageSize.B5.Height;
                    heights[GetLocalizedText(2174)] = Aspose.Pdf.PageSize.P11x17.Height;
                    heights[GetLocalizedText(2190)] = Aspose.Pdf.PageSize.PageLedger.Height;
                    heights[GetLocalizedText(2214)] = Aspose.Pdf.PageSize.PageLegal.Height;
                    heights[GetLocalizedText(2236)] = Aspose.Pdf.PageSize.PageLetter.Height;

                    Dictionary<string, double> widths = new Dictionary<string, double>();
                    widths[GetLocalizedText(2110)] = Aspose.Pdf.PageSize.A0.Width;
                    widths[GetLocalizedText(2118)] = Aspose.Pdf.PageSize.A1.Width;
                    widths[GetLocalizedText(2126)] = Aspose.Pdf.PageSize.A2.Width;
                    widths[GetLocalizedText(2134)] = Aspose.Pdf.PageSize.A3.Width;
                    widths[GetLocalizedText(2142)] = Aspose.Pdf.PageSize.A4.Width;
                    widths[GetLocalizedText(2150)] = Aspose.Pdf.PageSize.A5.Width;
                    widths[GetLocalizedText(2158)] = Aspose.Pdf.PageSize.A6.Width;
                    widths[GetLocalizedText(2166)] = Aspose.Pdf.PageSize.B5.Width;
                    widths[GetLocalizedText(2174)] = Aspose.Pdf.PageSize.P11x17.Width;
                    widths[GetLocalizedText(2190)] = Aspose.Pdf.PageSize.PageLedger.Width;
                    widths[GetLocalizedText(2214)] = Aspose.Pdf.PageSize.PageLegal.Width;
                    widths[GetLocalizedText(2236)] = Aspose.Pdf.PageSize.PageLetter.Width;

                    // A side whose name is empty stays 0, and a non-empty name that is not in the
                    // table falls back to the A4 dimension.
                    double pagewidth = 0;
                    double pageheight = 0;

                    if (pagewidthname.Length > 0 && !widths.TryGetValue(pagewidthname, out pagewidth))
                        pagewidth = Aspose.Pdf.PageSize.A4.Width;

                    if (pageheightname.Length > 0 && !heights.TryGetValue(pageheightname, out pageheight))
                        pageheight = Aspose.Pdf.PageSize.A4.Height;

                    // ResizePageContents then works on the merged document with both values, 0
                    // included.
                    PdfPageProcessor.ResizePageContents(doc, pagewidth, pageheight);
                }

                argument.UpdateProgress(1, 1, 5, true);

                // Image stamps are added after resizing, so they land on the resized pages.
                string stampfiles = argument.Values[GetLocalizedText(1626)];
                if (stampfiles.Length > 0)
                    PdfPageProcessor.ApplyImageStamps(doc, stampfiles);

                argument.UpdateProgress(1, 1, 5, true);

                // layoutmode picks the output: text 1574 means range parts, text 1760 means one
                // n-up layout, and anything else saves the merged document directly.
                string layoutmode = argument.Values[GetLocalizedText(2260)];
                string pagecountsetting = argument.Values[GetLocalizedText(2268)];
                string sheetsetting = argument.Values[GetLocalizedText(2280)];

                if (layoutmode == GetLocalizedText(1574))
                {
                    // The scratch folder is named after the current time in file-time ticks under
                    // WorkFolder, and nothing here deletes it.
                    string workfolder = Path.Combine(argument.WorkFolder, Convert.ToString(DateTime.Now.ToFileTime()));
                    Directory.CreateDirectory(workfolder);

                    List<int> ranges = PdfPageProcessor.ParsePageNumbers(pagecountsetting);
                    // With no numbers there is nothing to split, so the merged document is saved
                    // as it is and the method returns early, skipping the final progress report.
                    if (ranges.Count == 0)
                    {
                        doc.Save(argument.OutputPath);
                        argument.UpdateProgress(1, 1, 20, true);
                        return;
                    }

                    // Parts follow the same window rule as SplitPdfByRanges, but over every merged
                    // page since no selection applies here: a page in (lowerbound, upperbound]
                    // joins the current part, and the first page past upperbound closes it.
                    int rangeindex = 0;
                    int lowerbound = 0;
                    int upperbound = ranges[rangeindex];
                    int partnumber = 0;
                    List<string> parts = new List<string>();
                    Aspose.Pdf.Document part = new Aspose.Pdf.Document();
                    string layoutfile, resultfile;

                    for (int i = 1; i <= doc.Pages.Count; i++)
                    {
                        if (i > lowerbound && i <= upperbound)
                        {
                            part.Pages.Add(doc.Pages[i]);
                            continue;
                        }

                        if (i <= upperbound)
                            continue;

                        partnumber++;
                        layoutfile = Path.Combine(workfolder, partnumber.ToString() + GetLocalizedText(1858));
                        resultfile = Path.Combine(workfolder, partnumber.ToString() + GetLocalizedText(2292));
                        // Each part goes through LayoutPagesNUp with part.Pages.Count pages per
                        // sheet and 1 row, writing layoutfile and resultfile in the scratch
                        // folder; only resultfile is kept for the final join.
                        PdfPageProcessor.LayoutPagesNUp(part, layoutfile, resultfile, part.Pages.Count, 1, customPageSize);
                        parts.Add(resultfile);

                        // The page that crossed the bound starts the next part.
                        part = new Aspose.Pdf.Document();
                        part.Pages.Add(doc.Pages[i]);

                        rangeindex++;
                        lowerbound = upperbound;
                        // Once the numbers run out, the last window reaches the final page.
                        if (rangeindex < ranges.Count)
                            upperbound = ranges[rangeindex];
                        else
                            upperbound = doc.Pages.Count;

                        argument.UpdateProgress(i, doc.Pages.Count, 10, false);
                    }

                    // The open part is laid out after the loop so that the last range is also
                    // included.
                    if (part.Pages.Count > 0)
                    {
                        partnumber++;
                        layoutfile = Path.Combine(workfolder, partnumber.ToString() + GetLocalizedText(1858));
                        resultfile = Path.Combine(workfolder, partnumber.ToString() + GetLocalizedText(2292));
                        PdfPageProcessor.LayoutPagesNUp(part, layoutfile, resultfile, part.Pages.Count, 1, customPageSize);
                        parts.Add(resultfile);
                    }

                    argument.UpdateProgress(1, 1, 10, true);

                    // PdfFileEditor.Concatenate joins the laid-out parts in part order into
                    // OutputPath.
                    new Aspose.Pdf.Facades.PdfFileEditor().Concatenate(parts.ToArray(), argument.OutputPath);

                    argument.UpdateProgress(1, 1, 10, true);
                }
                else if (layoutmode == GetLocalizedText(1760))
                {
                    // Both settings are read as integers here: null gives 0, and non-numeric text
                    // throws FormatException into the catch.
                    int pagesPerSheet = Convert.ToInt32(pagecountsetting);
                    int sheetRows = Convert.ToInt32(sheetsetting);

                    // Zero or less means all pages on one sheet, and rows default to 1; for
                    // example 0 and 0 on a 12-page document become 12 pages per sheet in 1 row.
                    if (pagesPerSheet <= 0)
                        pagesPerSheet = doc.Pages.Count;

                    if (sheetRows <= 0)
                        sheetRows = 1;

                    string workfolder = Path.Combine(argument.WorkFolder, Convert.ToString(DateTime.Now.ToFileTime()));
                    Directory.CreateDirectory(workfolder);
                    // Layout and result files get fixed names from texts 2320 and 2334 inside the
                    // new scratch folder.
                    string layoutfile = Path.Combine(workfolder, GetLocalizedText(2320));
                    string resultfile = Path.Combine(workfolder, GetLocalizedText(2334));

                    PdfPageProcessor.LayoutPagesNUp(doc, layoutfile, resultfile, pagesPerSheet, sheetRows, customPageSize);

                    // The result is copied to OutputPath, replacing any file already there.
                    File.Copy(resultfile, argument.OutputPath, true);

                    argument.UpdateProgress(1, 1, 20, true);
                }
                else
                {
                    // Any other layout value writes the merged, resized and stamped document
                    // directly.
                    doc.Save(argument.OutputPath);

                    argument.UpdateProgress(1, 1, 20, true);
                }

                argument.UpdateProgress(1, 1, 10, true);
            }
            catch (Exception ex)
            {
                argument.AppendText(ex.ToString());
                argument.ReportText = ex.ToString();

                argument.MarkFailed();
            }
        }

        /// <summary>
        /// Saves every image resource of every page as a separate JPEG or PNG file, named from
        /// OutputPath, text 2372, the page number, text 2084, the image index and an extension.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ExtractImagesToFiles(Jobs.JobArguments argument)
        {
            try
            {
                argument.UpdateProgress(1, 1, 20, true);

                Aspose.Pdf.Document doc;

                if (argument.Password.Length > 0)
                    doc = new Aspose.Pdf.Document(argument.InputPath, argument.Password);
                else
                    doc = new Aspose.Pdf.Document(argument.InputPath);

                if (!Directory.Exists(argument.OutputPath))
                {
                    Directory.CreateDirectory(argument.OutputPath);
                }

                int pagecount = doc.Pages.Count;

                // Both loops are 1-based to match the Aspose page and image collections; a page
                // without image resources writes nothing but still reports progress.
                for (int fp = 1; fp <= doc.Pages.Count; fp++)
                {
                    for (int imageCounter = 1; imageCounter <= doc.Pages[fp].Resources.Images.Count; imageCounter++)
                    {
                        Aspose.Pdf.XImage ximage = doc.Pages[fp].Resources.Images[imageCounter];

                        FileStream outFlow;
                        // The format option is checked for each image: a value equal to text 278
                        // writes JPEG with extension text 2386, and anything else writes PNG with
                        // text 2398.
                        if (argument.Values[GetLocalizedText(2364)] == GetLocalizedText(278))
                        {
                            // The name is built with string.Concat, not Path.Combine, so anything
                            // between the folder and the name must come from text 2372;
                            // FileMode.Create replaces an existing file of that name.
                            outFlow = new FileStream(string.Concat(argument.OutputPath, GetLocalizedText(2372), fp.ToString(), GetLocalizedText(2084), imageCounter.ToString(), GetLocalizedText(2386)), FileMode.Create);
                            ximage.Save(outFlow, ImageFormat.Jpeg);
                        }
                        else
                        {
                            outFlow = new FileStream(string.Concat(argument.OutputPath, GetLocalizedText(2372), fp.ToString(), GetLocalizedText(2084), imageCounter.ToString(), GetLocalizedText(2398)), FileMode.Create);
                            ximage.Save(outFlow, ImageFormat.Png);
                        }

                        outFlow.Close();
                    }

                    argument.UpdateProgress(fp, pagecount, 80, false);
                }

                argument.UpdateProgress(1, 1, 80, true);
            }
            catch (Exception ex)
            {
                argument.AppendText(ex.ToString());
                argument.ReportText = ex.ToString();

                argument.MarkFailed();
            }
        }

        /// <summary>
        /// Adds a text or image watermark to every page and saves the result to OutputPath. Option
        /// 2410 equal to text 278 selects a text stamp made from Values entry 1626; otherwise that
        /// entry is the file of an image stamp. Size, opacity and angle come from percentage and
        /// degree settings, and the position option picks an alignment or, for text 2508, a tiled
        /// fill.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddStampsToPages(Jobs.JobArguments argument)
        {
            // stamp watermark
            try
            {
                argument.UpdateProgress(1, 1, 20, true);

                Aspose.Pdf.Document doc;

                if (argument.Password.Length > 0)
                    doc = new Aspose.Pdf.Document(argument.InputPath, argument.Password);
                else
                    doc = new Aspose.Pdf.Document(argument.InputPath);

                int pagecount = doc.Pages.Count;

                if (argument.Values[GetLocalizedText(2410)] == GetLocalizedText(278))
                {
                    // The font size is 120 scaled by the size percentage, so a setting of 50 gives
                    // 60.
                    int basefontsize = 120;
                    string text_content2 = argument.Values[GetLocalizedText(1626)];

                    Aspose.Pdf.TextStamp text_watermark = new Aspose.Pdf.TextStamp(text_content2);
                    text_watermark.Background = false;

                    // int.Parse throws on an empty or non-numeric setting, and that fails the
                    // whole job.
                    float fontscale = int.Parse(argument.Values[GetLocalizedText(2418)]) / 100f;
                    int angle = int.Parse(argument.Values[GetLocalizedText(2426)]);

                    text_watermark.TextState.FontSize = basefontsize * fontscale;
                    text_watermark.TextState.Font = Aspose.Pdf.Text.FontRepository.FindFont(GetLocalizedText(2434));
                    text_watermark.TextState.ForegroundColor = Aspose.Pdf.Color.FromArgb(0, 0, 0);
                    // Opacity is a percentage as well: 30 becomes 0.3.
                    text_watermark.Opacity = int.Parse(argument.Values[GetLocalizedText(2468)]) / 100f;
                    text_watermark.RotateAngle = angle;

                    string position = argument.Values[GetLocalizedText(2476)];

                    // Each named position sets only the alignment. The stamps are added after the
                    // branches.
                    if (position == GetLocalizedText(2484))
                    {
                        text_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Center;
                        text_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Right;
                    }
                    else if (position == GetLocalizedText(1766))
                    {
                        text_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Center;
                        text_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Center;
                    }
                    else if (position == GetLocalizedText(2496))
                    {
                        text_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Bottom;
                        text_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Center;
                    }
                    else if (position == GetLocalizedText(2490))
                    {
                        text_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Bottom;
                        text_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Left;
                    }
                    else if (position == GetLocalizedText(1574))
                    {
                        text_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Top;
                        text_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Center;
                    }
                    else if (position == GetLocalizedText(278))
                    {
                        text_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Top;
                        text_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Left;
                    }
                    else if (position == GetLocalizedText(1754))
                    {
                        text_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Center;
                        text_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Left;
                    }
                    else if (position == GetLocalizedText(1760))
                    {
                        text_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Top;
                        text_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Right;
                    }
                    else if (position == GetLocalizedText(2508))
                    {
                        // fill every page with repeated lines of text
                        for (int pagenumber = 1; pagenumber <= doc.Pages.Count; pagenumber++)
                        {
                            Aspose.Pdf.Page page = doc.Pages[pagenumber];

                            // lineheight equals the font size and the gap between lines is 80% of
                            // it, so lines repeat every 1.8 font sizes, which is 108 units at size
                            // 60.
                            float lineheight = basefontsize * fontscale;
                            double pageheight = page.CropBox.Height;
                            double linespacing = lineheight * 0.8;
                            double pagewidth = page.CropBox.Width;

                            // The line is made as wide as the page's width plus its height, which
                            // is at least the page diagonal, so it spans the page at any angle.
                            text_watermark.Width = pagewidth + pageheight;

                            // Angles strictly between 45 and 135 turn the page by 90 and take 90
                            // off the stamp angle, and angles between 225 and 315 do the same with
                            // 270; in both cases the sides used for the spacing below are swapped.
                            if (angle > 45 && angle < 135)
                            {
                                page.Rotate = Aspose.Pdf.Rotation.on90;
                                text_watermark.RotateAngle = angle - 90;
                                pageheight = page.CropBox.Width;
                                pagewidth = page.CropBox.Height;
                            }
                            else if (angle > 225 && angle < 315)
                            {
                                page.Rotate = Aspose.Pdf.Rotation.on270;
                                text_watermark.RotateAngle = angle - 270;
                                pageheight = page.CropBox.Width;
                                pagewidth = page.CropBox.Height;
                            }

                            string linetext = text_content2;
                            int repeatcount = 0;
                            // Copies joined by text 2514 are added until the line is wider than
                            // the stamp and the number added is even, so the line always holds an
                            // odd number of copies and, when centred, has one copy in the middle.
                            while (text_watermark.TextState.MeasureString(linetext) <= text_watermark.Width || repeatcount % 2 != 0)
                            {
                                linetext = linetext + GetLocalizedText(2514) + text_content2;
                                repeatcount++;
                            }

                            text_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Center;
                            text_watermark.Value = linetext;

                            // The first line is centred vertically on the page.
                            text_watermark.YIndent = pageheight / 2d - lineheight / 2f;
                            page.AddStamp(text_watermark);

                            // Lines are then added upward while step × index stays within height
                            // plus width, and again downward from the centre: size 60 on a 595 by
                            // 842 page gives a step of 108 and a bound of 1437, so 14 lines go
                            // each way.
                            for (int line = 0; (lineheight + linespacing) * line <= pageheight + pagewidth; line++)
                            {
                                text_watermark.YIndent = text_watermark.YIndent + (lineheight + linespacing);
                                page.AddStamp(text_watermark);
                            }

                            text_watermark.YIndent = pageheight / 2d - lineheight / 2f;

                            for (int line = 0; (lineheight + linespacing) * line <= pageheight + pagewidth; line++)
                            {
                                text_watermark.YIndent = text_watermark.YIndent - (lineheight + linespacing);
                                page.AddStamp(text_watermark);
                            }

                            // The page's rotation is set to None once its stamps are added.
                            page.Rotate = Aspose.Pdf.Rotation.None;

                            argument.UpdateProgress(pagenumber, pagecount, 80, false);
                        }

                        for (int pagenumber = 1; pagenumber <= doc.Pages.Count; pagenumber++)
                        {
                            doc.Pages[pagenumber].AddStamp(text_watermark);

                            argument.UpdateProgress(pagenumber, pagecount, 80, false);
                        }
                    }
                    else if (position == GetLocalizedText(2502))
                    {
                        text_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Bottom;
                        text_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Right;
                    }
                    else
                    {
                        text_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Center;
                        text_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Center;
                    }

                    // Every position except the tiled one stamps each page once, with the
                    // alignment chosen above.
                    if (position != GetLocalizedText(2508))
                    {
                        for (int pagenumber = 1; pagenumber <= doc.Pages.Count; pagenumber++)
                        {
                            doc.Pages[pagenumber].AddStamp(text_watermark);
                        }
                    }
                }
                else
                {
                    // The image stamp is loaded from the path in Values entry 1626, and its
                    // opacity and angle use the same percentage and degree settings as the text
                    // stamp.
                    Aspose.Pdf.ImageStamp image_watermark = new Aspose.Pdf.ImageStamp(argument.Values[GetLocalizedText(1626)]);
                    image_watermark.Background = false;
                    image_watermark.Opacity = int.Parse(argument.Values[GetLocalizedText(2468)]) / 100f;
                    image_watermark.RotateAngle = int.Parse(argument.Values[GetLocalizedText(2426)]);

                    // imagewidth and imageheight keep the stamp's initial size, because Width and
                    // Height are overwritten for each page below.
                    float imagescale = int.Parse(argument.Values[GetLocalizedText(2418)]) / 100f;
                    double imagewidth = image_watermark.Width;
                    double imageheight = image_watermark.Height;

                    string position = argument.Values[GetLocalizedText(2476)];

                    if (position == GetLocalizedText(2484))
                    {
                        image_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Center;
                        image_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Right;
                    }
                    else if (position == GetLocalizedText(1766))
                    {
                        image_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Center;
                        image_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Center;
                    }
                    else if (position == GetLocalizedText(2496))
                    {
                        image_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Bottom;
                        image_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Center;
                    }
                    else if (position == GetLocalizedText(2490))
                    {
                        image_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Bottom;
                        image_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Left;
                    }
                    else if (position == GetLocalizedText(1574))
                    {
                        image_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Top;
                        image_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Center;
                    }
                    else if (position == GetLocalizedText(278))
                    {
                        image_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Top;
                        image_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Left;
                    }
                    else if (position == GetLocalizedText(1754))
                    {
                        image_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Center;
                        image_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Left;
                    }
                    else if (position == GetLocalizedText(1760))
                    {
                        image_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Top;
                        image_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Right;
                    }
                    else if (position == GetLocalizedText(2508))
                    {
                    }
                    else if (position == GetLocalizedText(2502))
                    {
                        image_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Bottom;
                        image_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Right;
                    }
                    else
                    {
                        image_watermark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Center;
                        image_watermark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Center;
                    }

                    for (int pagenumber = 1; pagenumber <= doc.Pages.Count; pagenumber++)
                    {
                        Aspose.Pdf.Page page = doc.Pages[pagenumber];

                        // scale the image relative to the page
                        double stampwidth, stampheight;
                        // The image is scaled to the page side it fills relatively more and keeps
                        // its aspect ratio: a 400 by 200 image at 50% on a 600 by 800 page
                        // compares 0.67 with 0.25, so it becomes 300 wide and 150 high.
                        if (imagewidth / page.CropBox.Width > imageheight / page.CropBox.Height)
                        {
                            stampwidth = page.CropBox.Width * imagescale;
                            stampheight = stampwidth / imagewidth * imageheight;
                        }
                        else
                        {
                            stampheight = page.CropBox.Height * imagescale;
                            stampwidth = stampheight / imageheight * imagewidth;
                        }

                        image_watermark.Height = stampheight;
                        image_watermark.Width = stampwidth;

                        // Non-tiled positions get one stamp per page and skip the grid.
                        if (argument.Values[GetLocalizedText(2476)] != GetLocalizedText(2508))
                        {
                            page.AddStamp(image_watermark);

                            argument.UpdateProgress(pagenumber, pagecount, 80, false);
                            continue;
                        }

                        // fill the page with a grid of images
                        int angle = int.Parse(argument.Values[GetLocalizedText(2426)]);
                        // The grid starts from a stamp centred on the page, and the two angle
                        // ranges turn the page by 90 or 270 as in the text tiling, swapping the
                        // sides used for the area and the start point.
                        double areawidth = page.CropBox.Width;
                        double areaheight = page.CropBox.Height;
                        double startx = page.CropBox.Width / 2d - image_watermark.Width / 2d;
                        double starty = page.CropBox.Height / 2d - image_watermark.Height / 2d;

                        if (angle > 45 && angle < 135)
                        {
                            page.Rotate = Aspose.Pdf.Rotation.on90;
                            image_watermark.RotateAngle = angle - 90;
                            areaheight = page.CropBox.Width;
                            areawidth = page.CropBox.Height;
                            startx = page.CropBox.Height / 2d - image_watermark.Width / 2d;
                            starty = page.CropBox.Width / 2d - image_watermark.Height / 2d;
                        }
                        else if (angle > 225 && angle < 315)
                        {
                            page.Rotate = Aspose.Pdf.Rotation.on270;
                            image_watermark.RotateAngle = angle - 270;
                            areaheight = page.CropBox.Width;
                            areawidth = page.CropBox.Height;
                            startx = page.CropBox.Height / 2d - image_watermark.Height / 2d;
                            starty = page.CropBox.Width / 2d - image_watermark.Width / 2d;
                        }

                        // The gap between stamps equals the stamp's shorter side, so stamps repeat
                        // every side plus gap along each axis.
                        double spacing = Math.Min(image_watermark.Width, image_watermark.Height);

                        image_watermark.XIndent = startx;
                        image_watermark.YIndent = starty;
                        page.AddStamp(image_watermark);

                        // The row count in each direction is the area height over twice the stamp
                        // height, with only the height truncated first: 842 high with 150-high
                        // stamps gives 842 / 150 / 2 ≈ 2.81, so three rows go below the centre and
                        // three above.
                        for (int row = 0; row < (int)areaheight / image_watermark.Height / 2d; row++)
                        {
                            image_watermark.YIndent = image_watermark.YIndent - image_watermark.Height - spacing;
                            page.AddStamp(image_watermark);
                        }

                        image_watermark.YIndent = starty;

                        for (int row = 0; row < (int)areaheight / image_watermark.Height / 2d; row++)
                        {
                            image_watermark.YIndent = image_watermark.YIndent + image_watermark.Height + spacing;
                            page.AddStamp(image_watermark);
                        }

                        image_watermark.XIndent = startx;
                        image_watermark.YIndent = starty;

                        // Columns then extend left from the centre, each repeating the centre
                        // stamp plus the same rows down and up; the next loop does the same to the
                        // right.
                        for (int column = 0; column < (int)areawidth / image_watermark.Width / 2d; column++)
                        {
                            image_watermark.YIndent = starty;
                            image_watermark.XIndent = image_watermark.XIndent - image_watermark.Width - spacing;
                            page.AddStamp(image_watermark);

                            for (int row = 0; row < (int)areaheight / image_watermark.Height / 2d; row++)
                            {
                                image_watermark.YIndent = image_watermark.YIndent - image_watermark.Height - spacing;
                                page.AddStamp(image_watermark);
                            }

                            image_watermark.YIndent = starty;

                            for (int row = 0; row < (int)areaheight / image_watermark.Height / 2d; row++)
                            {
                                image_watermark.YIndent = image_watermark.YIndent + image_watermark.Height + spacing;
                                page.AddStamp(image_watermark);
                            }
                        }

                        image_watermark.XIndent = startx;
                        image_watermark.YIndent = starty;

                        for (int column = 0; column < (int)areawidth / image_watermark.Width / 2d; column++)
                        {
                            image_watermark.YIndent = starty;
                            image_watermark.XIndent = image_watermark.XIndent + image_watermark.Width + spacing;
                            page.AddStamp(image_watermark);

                            for (int row = 0; row < (int)areaheight / image_watermark.Height / 2d; row++)
                            {
                                image_watermark.YIndent = image_watermark.YIndent - image_watermark.Height - spacing;
                                page.AddStamp(image_watermark);
                            }

                            image_watermark.YIndent = starty;

                            for (int row = 0; row < (int)areaheight / image_watermark.Height / 2d; row++)
                            {
                                image_watermark.YIndent = image_watermark.YIndent + image_watermark.Height + spacing;
                                page.AddStamp(image_watermark);
                            }
                        }

                        // As with the text tiling, the page's rotation ends as None.
                        page.Rotate = Aspose.Pdf.Rotation.None;

                        argument.UpdateProgress(pagenumber, pagecount, 80, false);
                    }
                }

                // save file
                doc.Save(argument.OutputPath);

                argument.UpdateProgress(1, 1, 80, true);
            }
            catch (Exception ex)
            {
                argument.AppendText(ex.ToString());
                argument.ReportText = ex.ToString();

                argument.MarkFailed();
            }
        }


        /// <summary>
        /// When option 1634 equals text 1574, the input is rendered to images through
        /// PdfPageProcessor.RenderPdfToImages; otherwise the user and owner passwords are set to
        /// Values entry 2522 and the document is saved to OutputPath.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EncryptPdf(Jobs.JobArguments argument)
        {
            try
            {
                argument.UpdateProgress(1, 1, 20, true);

                string userpassword = argument.Values[GetLocalizedText(2522)];

                if (argument.Values[GetLocalizedText(1634)] == GetLocalizedText(1574))
                {
                    // A non-empty returned string is thrown as the error, so the job is marked
                    // failed.
                    string clientdata = PdfPageProcessor.RenderPdfToImages(argument.InputPath, argument.Password, argument.OutputPath, argument);
                    if (clientdata.Length > 0)
                        throw new Exception(clientdata);
                }
                else
                {
                    Aspose.Pdf.Document doc;

                    if (argument.Password.Length > 0)
                    {
                        doc = new Aspose.Pdf.Document(argument.InputPath, argument.Password);

                        // An already protected file keeps its encryption and only has both
                        // passwords replaced, with the current Password passed first.
                        doc.ChangePasswords(argument.Password, userpassword, userpassword);
                    }
                    else
                    {
                        doc = new Aspose.Pdf.Document(argument.InputPath);

                        // An unprotected file is encrypted with AES-128 and keeps the permission
                        // flags it already has, with the same string as user and owner password.
                        doc.Encrypt(userpassword, userpassword, (Aspose.Pdf.Permissions)doc.Permissions, Aspose.Pdf.CryptoAlgorithm.AESx128);
                    }

                    // save document file 
                    doc.Save(argument.OutputPath);
                }

                argument.UpdateProgress(1, 1, 80, true);
            }
            catch (Exception ex)
            {
                argument.AppendText(ex.ToString());
                argument.ReportText = ex.ToString();

                argument.MarkFailed();
            }
        }


        /// <summary>
        /// Opens the input with the password from Values entry 2522 when it is non-empty, removes
        /// the encryption and saves to OutputPath. Unlike the other jobs this body has no catch, so
        /// a wrong password or a failed save throws out to the caller instead of calling
        /// MarkFailed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DecryptPdf(Jobs.JobArguments argument)
        {
            // decrypt
            {
                argument.UpdateProgress(1, 1, 20, true);

                string userpassword = "";

                userpassword = argument.Values[GetLocalizedText(2522)];

                Aspose.Pdf.Document doc;

                if (userpassword.Length > 0)
                    doc = new Aspose.Pdf.Document(argument.InputPath, userpassword);
                else
                    doc = new Aspose.Pdf.Document(argument.InputPath);

                doc.Decrypt();

                doc.Save(argument.OutputPath);

                argument.UpdateProgress(1, 1, 80, true);
            }
        }

    }
}
