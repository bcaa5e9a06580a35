/*
 * Converts one job's input document to PDF and delivers either the whole result or only the
 * selected pages, as a PDF or rendered to images. ProcessFile is the entry point: it stores the
 * job, creates a per-call folder under the job's WorkFolder, and writes an intermediate PDF there.
 * The branch is chosen by comparing the file extension with looked-up text; word-processing input
 * first goes through Word interop and falls back to Aspose.Words, while the other branches use
 * Aspose.Cells or Aspose.Slides. The intermediate PDF is then optionally stamped, filtered by page
 * and written to the job's OutputPath. The Office interop converters and SaveSelectedPages read
 * the shared Job, TempPath, SelectedPages, pageCount and loaded-document fields, so Job must be
 * set before any of them runs. The static helpers at the end each wrap one library call behind
 * object-typed parameters.
 */
#pragma warning disable
using Jobs;
using System;
namespace DocumentConversion
{
    internal partial class DocumentConverter
    {
        /// <summary>
        /// Holds the intermediate PDF, reloaded by ProcessFile only when a partial page selection
        /// has to be copied out; it is cast to Aspose.Pdf.Document where used.
        /// </summary>
        public object PdfDocument;

        /// <summary>
        /// Set only by the Aspose.Words fallback in ProcessFile and never cleared.
        /// SaveSelectedPages checks this field first, so a value left from an earlier job takes
        /// priority over Workbook and Presentation.
        /// </summary>
        public object WordDocument;

        /// <summary>
        /// Aspose.Cells workbook loaded by ProcessFile. SaveSelectedPages checks it second, after
        /// WordDocument.
        /// </summary>
        public object Workbook;

        /// <summary>
        /// Aspose.Slides presentation loaded by ProcessFile. SaveSelectedPages checks it last.
        /// </summary>
        public object Presentation;

        /// <summary>
        /// Total used to parse the page selection and to decide between whole-document and partial
        /// output. It comes from Word's page statistic, from Aspose.Words' PageCount, from the
        /// worksheet count or from the slide count, depending on the path taken. It is not reset
        /// between calls.
        /// </summary>
        private int pageCount;

        /// <summary>
        /// Page numbers returned by PdfPageProcessor.ParsePageSelection. Because it is a set,
        /// duplicates collapse, and its Count is compared with pageCount. ProcessFile replaces it
        /// on every call.
        /// </summary>
        public System.Collections.Generic.HashSet<int> SelectedPages;

        public int RetryLimit;

        /// <summary>
        /// Working folder for one ProcessFile call, created under the job's WorkFolder. Word
        /// interop copies the input here, and the intermediate PDF is written here.
        /// </summary>
        public object TempPath;

        /// <summary>
        /// The current ConversionJob, stored as object and cast at each use. LogMessage and
        /// UpdateProgress both go through it, so any method here that logs throws while it is null.
        /// </summary>
        public object Job;

        public System.Collections.Generic.HashSet<string> SeenPaths;

        /// <summary>
        /// Lets go of the wrapper's reference to a COM object, then forces two rounds of garbage
        /// collection and finalizer waiting. This lets Office processes whose last references sit
        /// in unreachable wrappers exit. Any exception from the release is swallowed, and the
        /// finally block still runs the collections. Setting the parameter to null clears only the
        /// local copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReleaseComObjectSafely(object comObject)
        {
            try
            {
                ReleaseComObject(comObject);
                comObject = null;
                return;
            }
            catch (System.Exception)
            {
                comObject = null;
                return;
            }
            finally
            {
                // Two collect/wait pairs are used because objects whose finalizers ran during the
                // first wait can only be reclaimed by the second collection.
                CollectGarbage();
                WaitForFinalizers();
                CollectGarbage();
                WaitForFinalizers();
            }
        }

        /// <summary>
        /// Uses Word through COM interop to save a copy of the job's input as a PDF at outputPath,
        /// and sets pageCount from Word's page statistic. Returns true only when the document
        /// opened and SaveAs completed. Returns false when a job value disables Office, when an
        /// earlier failure left the flag file, or on any exception inside the try, which also
        /// creates that flag file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ConvertWordToPdf(string outputPath)
        {
            string flagPath;
            string copyPath;
            short result;
            Microsoft.Office.Interop.Word.Application wordApp;
            Microsoft.Office.Interop.Word.Document document;
            object missing, saveChanges = null;

            // Flag file in the job's WorkFolder. While it exists, later calls for any job sharing
            // that folder skip Word and return false, so ProcessFile falls back to Aspose.Words.
            flagPath = (string)CombinePath(((ConversionJob)Job).WorkFolder, LookupText(248));
            // When this job value equals the looked-up text, Office conversion is skipped. The
            // same test opens each of the three Office converters.
            if (StringEquals(((ConversionJob)Job).Values[(string)LookupText(270)], LookupText(278)))
            {
                return false;
            }

            if (FileExists(flagPath))
            {
                return false;
            }

            // Word opens a copy in TempPath, not the input itself. File.Copy does not overwrite,
            // so this throws if the copy already exists. That throw happens before the try, so no
            // flag file is written and the exception reaches the caller.
            copyPath = (string)CombinePath(TempPath, GetFileName(((ConversionJob)Job).InputPath));
            CopyFile(((ConversionJob)Job).InputPath, copyPath);
            // result starts at -1 and becomes 0 only after SaveAs; the final return compares
            // against -1.
            result = -1;
            wordApp = null;
            document = null;
            // Missing.Value fills every optional ref parameter of Open, SaveAs, Close and Quit.
            missing = System.Reflection.Missing.Value;
            try
            {
                // Creates a hidden Word instance with screen updating and taskbar entries turned
                // off before any document is opened.
                Microsoft.Office.Interop.Word.ApplicationClass application = new Microsoft.Office.Interop.Word.ApplicationClass();
                SetWordVisible(application, false);
                SetWordScreenUpdating(application, false);
                SetWordShowWindowsInTaskbar(application, false);
                wordApp = application;
                LogMessage(Job, LookupText(284));
                object documents = GetWordDocuments(wordApp);
                object fileName = copyPath;
                // The job password is passed as PasswordDocument, the fifth positional argument of
                // Documents.Open.
                object password = ((ConversionJob)Job).Password;
                document = ((Microsoft.Office.Interop.Word.Documents)documents).Open(ref fileName, ref missing, ref missing, ref missing, ref password, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                LogMessage(Job, LookupText(352));
                if (document != null)
                {
                    LogMessage(Job, LookupText(388));
                    // Page count comes from Word's layout statistic; ProcessFile later parses the
                    // page selection against it.
                    pageCount = ((Microsoft.Office.Interop.Word._Document)document).ComputeStatistics(Microsoft.Office.Interop.Word.WdStatistic.wdStatisticPages, ref missing);
                    LogMessage(Job, LookupText(438));
                    ActivateWordDocument(document);
                    LogMessage(Job, LookupText(486));
                    object fileFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF;
                    Microsoft.Office.Interop.Word.Document target = document;
                    // The password variable is reused as SaveAs's ref FileName argument and now
                    // holds outputPath. With wdFormatPDF as FileFormat, Word writes a PDF there.
                    password = outputPath;
                    ((Microsoft.Office.Interop.Word._Document)target).SaveAs(ref password, ref fileFormat, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                    LogMessage(Job, LookupText(526));
                    result = 0;
                    LogMessage(Job, LookupText(566));
                }
                else
                {
                    LogMessage(Job, LookupText(646));
                }
            }
            catch (System.Exception error)
            {
                // Marks Word as failed for this WorkFolder before returning false; the finally
                // block still closes the document and quits Word.
                CreateFile(flagPath);
                LogMessage(Job, LookupText(750));
                LogMessage(Job, error.ToString());
                LogMessage(Job, LookupText(788));
                return false;
            }
            finally
            {
                // Cleanup runs on the success path, on the null-document path and after an
                // exception. Errors here are logged and swallowed, so they never replace the
                // method's return value.
                try
                {
                    if (document != null)
                    {
                        LogMessage(Job, LookupText(840));
                        // The document is closed without saving, so the TempPath copy stays as it
                        // was opened.
                        saveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
                        ((Microsoft.Office.Interop.Word._Document)document).Close(ref saveChanges, ref missing, ref missing);
                        LogMessage(Job, LookupText(898));
                        ReleaseComObjectSafely(document);
                    }

                    if (wordApp != null)
                    {
                        LogMessage(Job, LookupText(952));
                        ((Microsoft.Office.Interop.Word._Application)wordApp).Quit(ref missing, ref missing, ref missing);
                        ReleaseComObjectSafely(wordApp);
                        wordApp = null;
                        LogMessage(Job, LookupText(1022));
                    }
                }
                catch (System.Exception cleanupError)
                {
                    LogMessage(Job, cleanupError.ToString());
                }
            }

            // True only when the SaveAs step was reached and completed.
            return result != -1;
        }

        /// <summary>
        /// Uses Excel through COM to produce outputPath from the job's input, opened in place with
        /// the job's password. Returns true only if the workbook opened and both save steps
        /// completed. Returns false when the job value disables Office or on any exception. Unlike
        /// the Word path, it writes no flag file and does not set pageCount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ConvertExcelToPdf(string outputPath)
        {
            short result;
            object missing, fileFormat;
            if (StringEquals(((ConversionJob)Job).Values[(string)LookupText(270)], LookupText(278)))
            {
                return false;
            }

            result = -1;
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            missing = System.Type.Missing;
            try
            {
                // Creates a hidden Excel instance and turns off alerts, tool tips, floaties,
                // panels and bars before any workbook is opened.
                Microsoft.Office.Interop.Excel.ApplicationClass application = new Microsoft.Office.Interop.Excel.ApplicationClass();
                SetExcelVisible(application, false);
                SetExcelScreenUpdating(application, false);
                SetExcelShowToolTips(application, false);
                SetExcelShowWindowsInTaskbar(application, false);
                SetExcelShowChartTipNames(application, false);
                SetExcelShowChartTipValues(application, false);
                SetExcelShowDevTools(application, false);
                SetExcelShowMenuFloaties(application, false);
                SetExcelShowSelectionFloaties(application, false);
                SetExcelShowStartupDialog(application, false);
                SetExcelDisplayAlerts(application, false);
                SetExcelDisplayClipboardWindow(application, false);
                SetExcelDisplayDocumentInfoPanel(application, false);
                SetExcelDisplayExcel4Menus(application, false);
                SetExcelDisplayFormulaAutoComplete(application, false);
                SetExcelDisplayFormulaBar(application, false);
                SetExcelDisplayFullScreen(application, false);
                excelApp = application;
                if (excelApp != null)
                {
                    // Opens InputPath directly, not a TempPath copy. The password goes in as
                    // Open's fifth argument, the document password.
                    workbook = (Microsoft.Office.Interop.Excel.Workbook)OpenExcelWorkbook(GetExcelWorkbooks(excelApp), ((ConversionJob)Job).InputPath, missing, missing, missing, ((ConversionJob)Job).Password, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
                }

                if (workbook != null)
                {
                    ActivateExcelWorkbook(workbook);
                    fileFormat = Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookDefault;
                    // SaveAs writes the workbook in the default workbook format to outputPath.
                    // ExportAsFixedFormat then writes a PDF to that same path, so the file left
                    // there is the export's output.
                    SaveExcelWorkbookAs(workbook, outputPath, fileFormat, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                    ExportExcelAsFixedFormat(workbook, Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, outputPath, missing, missing, missing, missing, missing, missing, missing);
                    result = 0;
                    LogMessage(Job, LookupText(1088));
                }
                else
                {
                    LogMessage(Job, LookupText(1170));
                }
            }
            catch (System.Exception error)
            {
                // Exceptions are logged and turned into false; the finally block still closes the
                // workbook and quits Excel.
                LogMessage(Job, error.ToString());
                return false;
            }
            finally
            {
                try
                {
                    // The workbook is closed before Excel quits, and each wrapper is released
                    // right after its own close or quit.
                    if (workbook != null)
                    {
                        CloseExcelWorkbook(workbook, missing, missing, missing);
                        ReleaseComObjectSafely(workbook);
                    }

                    if (excelApp != null)
                    {
                        QuitExcel(excelApp);
                        ReleaseComObjectSafely(excelApp);
                    }
                }
                catch (System.Exception cleanupError)
                {
                    LogMessage(Job, cleanupError.ToString());
                }
            }

            return result != -1;
        }

        /// <summary>
        /// Uses PowerPoint through COM to export the job's input as a PDF at outputPath. Returns
        /// true only if the presentation opened and the export completed, and false when the job
        /// value disables Office or on any exception. It does not pass the job's password and does
        /// not set pageCount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ConvertPowerPointToPdf(string outputPath)
        {
            short result;
            object missing;
            if (StringEquals(((ConversionJob)Job).Values[(string)LookupText(270)], LookupText(278)))
            {
                return false;
            }

            result = -1;
            Microsoft.Office.Interop.PowerPoint.Application powerPointApp = null;
            Microsoft.Office.Interop.PowerPoint.Presentation presentation = null;
            try
            {
                missing = System.Type.Missing;
                // Only the taskbar setting is changed on the application; the open below
                // suppresses the window for the presentation itself.
                powerPointApp = new Microsoft.Office.Interop.PowerPoint.ApplicationClass();
                SetPowerPointShowWindowsInTaskbar(powerPointApp, Microsoft.Office.Core.MsoTriState.msoFalse);
                // The presentation is opened read-only, untitled and without a window.
                presentation = (Microsoft.Office.Interop.PowerPoint.Presentation)OpenPowerPointPresentation(GetPowerPointPresentations(powerPointApp), ((ConversionJob)Job).InputPath, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoFalse);
                if (presentation != null)
                {
                    // Exports with print intent and slides output, excluding hidden slides, over
                    // the whole range (null print range and empty slide show name). Document
                    // properties, IRM settings and structure tags are kept, missing fonts are
                    // bitmapped, and ISO 19005 output is off.
                    ExportPowerPointAsFixedFormat(presentation, outputPath, Microsoft.Office.Interop.PowerPoint.PpFixedFormatType.ppFixedFormatTypePDF, Microsoft.Office.Interop.PowerPoint.PpFixedFormatIntent.ppFixedFormatIntentPrint, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Interop.PowerPoint.PpPrintHandoutOrder.ppPrintHandoutVerticalFirst, Microsoft.Office.Interop.PowerPoint.PpPrintOutputType.ppPrintOutputSlides, Microsoft.Office.Core.MsoTriState.msoFalse, null, Microsoft.Office.Interop.PowerPoint.PpPrintRangeType.ppPrintAll, string.Empty, true, true, true, true, false, missing);
                    result = 0;
                    LogMessage(Job, LookupText(1276));
                }
                else
                {
                    LogMessage(Job, LookupText(1354));
                }
            }
            catch (System.Exception error)
            {
                // The exception is logged and false is returned; the finally block still closes
                // the presentation and quits PowerPoint.
                LogMessage(Job, error.ToString());
                return false;
            }
            finally
            {
                try
                {
                    if (presentation != null)
                    {
                        ClosePowerPointPresentation(presentation);
                        ReleaseComObjectSafely(presentation);
                        presentation = null;
                    }

                    // PowerPoint quits on the success path and after any exception.
                    if (powerPointApp != null)
                    {
                        QuitPowerPoint(powerPointApp);
                        ReleaseComObjectSafely(powerPointApp);
                        powerPointApp = null;
                    }
                }
                catch (System.Exception cleanupError)
                {
                    LogMessage(Job, cleanupError.ToString());
                }
            }

            return result != -1;
        }

        /// <summary>
        /// Runs one job. It creates TempPath and produces an intermediate PDF at TempPath plus the
        /// output file name, optionally stamps it, then either copies or renders the whole PDF to
        /// OutputPath or builds a PDF of only the selected pages. Only the Word interop attempt is
        /// guarded. Exceptions from the Aspose loaders, stamping, file operations and rendering
        /// propagate to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ProcessFile(ConversionJob o)
        {
            string outputPath, extension, settingValue;
            Aspose.Words.Saving.PdfSaveOptions wordSaveOptions;
            Aspose.Cells.PdfSaveOptions cellsSaveOptions;
            Aspose.Cells.LoadOptions cellsLoadOptions;
            Aspose.Slides.Export.PdfOptions pdfOptions;
            Aspose.Slides.LoadOptions slidesLoadOptions;
            System.Collections.Generic.List<int> pages;
            System.Collections.Generic.IEnumerator<int> enumerator;
            bool converted;
            string renderError;
            Aspose.Pdf.Document targetPdf;
            int copiedCount, page;

            // Job is set first because every converter and every LogMessage call casts it.
            Job = o;
            System.DateTime now = GetNow();
            // The folder name is the current time as a Windows file time in decimal text, so calls
            // at different instants get different folders.
            TempPath = CombinePath(o.WorkFolder, FileTimeToString(now.ToFileTime()));
            CreateDirectory(TempPath);
            // The intermediate PDF has the same file name as the final output but lives inside
            // TempPath, so the final path is written only at the end.
            outputPath = (string)CombinePath(TempPath, GetFileName(((ConversionJob)Job).OutputPath));
            ((ConversionJob)Job).UpdateProgress(1, 1, 20, true);
            LogMessage(Job, LookupText(1456));
            converted = false;
            // The extension is lower-cased and stripped of dots. For example, "C:\in\Report.DOCX"
            // gives ".DOCX", then ".docx", then "docx".
            extension = (string)TrimChars(ToLowerText(GetFileExtension(((ConversionJob)Job).InputPath)), new char[]{'.'});
            // Each branch compares the extension against two looked-up extension texts.
            if (StringEquals(extension, LookupText(1508)) || StringEquals(extension, LookupText(1518)))
            {
                // Any exception from the Word interop attempt is ignored; converted stays false
                // and the Aspose.Words fallback runs.
                try
                {
                    converted = ConvertWordToPdf(outputPath);
                }
                catch (System.Exception)
                {
                }

                if (!converted)
                {
                    // The password's length decides whether load options carrying it are passed.
                    // Password must be non-null here and in the two branches below, because its
                    // length is read directly.
                    if (GetStringLength(((ConversionJob)Job).Password) <= 0)
                    {
                        WordDocument = new Aspose.Words.Document((string)((ConversionJob)Job).InputPath);
                    }
                    else
                    {
                        WordDocument = new Aspose.Words.Document((string)((ConversionJob)Job).InputPath, new Aspose.Words.Loading.LoadOptions((string)((ConversionJob)Job).Password));
                    }

                    // In the fallback, pageCount comes from Aspose.Words' own layout instead of
                    // Word's statistic.
                    pageCount = GetWordPageCount(WordDocument);
                    wordSaveOptions = new Aspose.Words.Saving.PdfSaveOptions();
                    SaveWordDocument(WordDocument, outputPath, wordSaveOptions);
                }
            }
            else if (StringEquals(extension, LookupText(1530)) || StringEquals(extension, LookupText(1540)))
            {
                if (GetStringLength(((ConversionJob)Job).Password) <= 0)
                {
                    Workbook = new Aspose.Cells.Workbook((string)((ConversionJob)Job).InputPath);
                }
                else
                {
                    cellsLoadOptions = new Aspose.Cells.LoadOptions();
                    SetLoadOptionsPassword(cellsLoadOptions, ((ConversionJob)Job).Password);
                    Workbook = new Aspose.Cells.Workbook((string)((ConversionJob)Job).InputPath, cellsLoadOptions);
                }

                // For workbooks, pageCount is the number of worksheets, not the number of PDF
                // pages.
                pageCount = GetCollectionCount(GetCellsWorksheets(Workbook));
                cellsSaveOptions = new Aspose.Cells.PdfSaveOptions();
                // Both save options are set explicitly from job strings compared with the same
                // looked-up text. Anything other than an exact, case-sensitive match means false.
                if (StringEquals(((ConversionJob)Job).AllColumnsOnePagePerSheet, LookupText(1574)))
                {
                    SetPdfAllColumnsOnePagePerSheet(cellsSaveOptions, true);
                }
                else
                {
                    SetPdfAllColumnsOnePagePerSheet(cellsSaveOptions, false);
                }

                if (StringEquals(((ConversionJob)Job).OnePagePerSheet, LookupText(1574)))
                {
                    SetPdfOnePagePerSheet(cellsSaveOptions, true);
                }
                else
                {
                    SetPdfOnePagePerSheet(cellsSaveOptions, false);
                }

                SaveCellsWorkbook(Workbook, outputPath, cellsSaveOptions);
            }
            else if (StringEquals(extension, LookupText(1552)) || StringEquals(extension, LookupText(1562)))
            {
                if (GetStringLength(((ConversionJob)Job).Password) <= 0)
                {
                    Presentation = new Aspose.Slides.Presentation((string)((ConversionJob)Job).InputPath);
                }
                else
                {
                    slidesLoadOptions = new Aspose.Slides.LoadOptions();
                    SetSlidesLoadPassword(slidesLoadOptions, ((ConversionJob)Job).Password);
                    Presentation = new Aspose.Slides.Presentation((string)((ConversionJob)Job).InputPath, slidesLoadOptions);
                }

                // Slides are counted before saving so the selection can be parsed now and, when it
                // is partial, only those slides are written.
                pageCount = GetCount(GetSlides(Presentation));
                pdfOptions = new Aspose.Slides.Export.PdfOptions();
                SelectedPages = PdfPageImaging.PdfPageProcessor.ParsePageSelection(o.PageSelection, pageCount);
                // Equal counts mean every slide is selected, so the whole presentation is saved
                // with default PdfOptions.
                if (GetSetCount(SelectedPages) == pageCount)
                {
                    SavePresentation(Presentation, outputPath, Aspose.Slides.Export.SaveFormat.Pdf, pdfOptions);
                }
                else
                {
                    // Copies the set into a list, in the set's enumeration order, to build the int
                    // array that Save(path, slides, format) takes. The PDF written then holds only
                    // those slides.
                    pages = new System.Collections.Generic.List<int>();
                    enumerator = SelectedPages.GetEnumerator();
                    try
                    {
                        while (MoveNext2(enumerator))
                        {
                            pages.Add(enumerator.Current);
                        }
                    }
                    finally
                    {
                        if (enumerator != null)
                        {
                            DisposeEnumerator(enumerator);
                        }
                    }

                    SavePresentationPages(Presentation, outputPath, ListToArray(pages), Aspose.Slides.Export.SaveFormat.Pdf);
                }
            }

            LogMessage(Job, LookupText(1580));
            // The selection is parsed for every branch, using whatever pageCount that branch set;
            // for presentations this repeats the earlier parse with the same inputs.
            SelectedPages = PdfPageImaging.PdfPageProcessor.ParsePageSelection(o.PageSelection, pageCount);
            ((ConversionJob)Job).UpdateProgress(1, 1, 40, true);
            // A non-empty job value here is passed to ApplyImageStamps, and the stamped PDF
            // overwrites the intermediate file before any page filtering.
            settingValue = ((ConversionJob)Job).Values[(string)LookupText(1626)];
            if (GetStringLength(settingValue) > 0)
            {
                Aspose.Pdf.Document stampedPdf = new Aspose.Pdf.Document(outputPath);
                ApplyPdfSetting(stampedPdf, settingValue);
                SavePdfDocument(stampedPdf, outputPath);
            }

            // This is the whole-document case. For example, pageCount 5 with a selection parsed to
            // {1,2,3,4,5} takes this path, while {2,4} goes on to page copying.
            if (GetSetCount(SelectedPages) == pageCount)
            {
                // Any existing output is deleted first because File.Copy below does not overwrite
                // and would throw.
                if (FileExists(((ConversionJob)Job).OutputPath))
                {
                    DeleteFile(((ConversionJob)Job).OutputPath);
                }

                // When this job value matches the looked-up text, the PDF is rendered to images at
                // OutputPath instead of copied. A non-empty error string from the renderer is
                // thrown as an exception.
                if (StringEquals(((ConversionJob)Job).Values[(string)LookupText(1634)], LookupText(1574)))
                {
                    renderError = PdfPageImaging.PdfPageProcessor.RenderPdfToImages(outputPath, "", ((ConversionJob)Job).OutputPath, null);
                    if (GetStringLength(renderError) > 0)
                    {
                        throw new System.Exception(renderError);
                    }
                }
                else
                {
                    CopyFile(outputPath, ((ConversionJob)Job).OutputPath);
                }

                ((ConversionJob)Job).UpdateProgress(1, 1, 40, true);
                LogMessage(Job, LookupText(1658));
                return;
            }

            // For a partial selection, the intermediate PDF is reloaded as the source of pages.
            PdfDocument = new Aspose.Pdf.Document(outputPath);
            targetPdf = new Aspose.Pdf.Document();
            // Presentations were already saved with only the selected slides, so that PDF is used
            // unchanged and the empty document created above is replaced.
            if (StringEquals(extension, LookupText(1552)) || StringEquals(extension, LookupText(1562)))
            {
                targetPdf = (Aspose.Pdf.Document)PdfDocument;
            }
            else
            {
                copiedCount = 0;
                // Aspose.Pdf pages are numbered from 1, so selection entries are matched as
                // 1-based page numbers. Entries above the PDF's page count are never reached.
                for (page = 1; page <= GetPdfPageCount(GetPdfPages(PdfDocument)); page++)
                {
                    if (SelectedPages.Contains(page))
                    {
                        // Each selected page is added to the new document, and progress is
                        // reported as pages copied out of the selection size. For example,
                        // selection {2,4} gives progress 1 of 2, then 2 of 2.
                        AddPdfPage(GetPdfPages(targetPdf), GetPdfPage(GetPdfPages(PdfDocument), page));
                        copiedCount++;
                        ((ConversionJob)Job).UpdateProgress(copiedCount, GetSetCount(SelectedPages), 20, false);
                    }
                }
            }

            ((ConversionJob)Job).UpdateProgress(1, 1, 20, true);
            if (StringEquals(((ConversionJob)Job).Values[(string)LookupText(1634)], LookupText(1574)))
            {
                // For image output, the filtered PDF is saved beside the intermediate file under
                // its path plus a looked-up suffix, and that file is rendered to OutputPath.
                SavePdfDocument(targetPdf, ConcatStrings(outputPath, LookupText(1642)));
                renderError = PdfPageImaging.PdfPageProcessor.RenderPdfToImages(ConcatStrings(outputPath, LookupText(1642)), "", ((ConversionJob)Job).OutputPath, null);
                if (GetStringLength(renderError) > 0)
                {
                    throw new System.Exception(renderError);
                }
            }
            else
            {
                // Otherwise the filtered PDF is written straight to OutputPath.
                SavePdfDocument(targetPdf, ((ConversionJob)Job).OutputPath);
            }

            ((ConversionJob)Job).UpdateProgress(1, 1, 20, true);
            LogMessage(Job, LookupText(1658));
        }

        /// <summary>
        /// Writes a PDF of only the chosen parts of whichever loaded document is set, checking
        /// WordDocument, then Workbook, then Presentation. The Word branch copies SelectedPages
        /// through WordPageCopier and ignores pageIndexes. The other branches copy the items at the
        /// given 0-based indexes, in array order. Exceptions are logged and not rethrown, so the
        /// caller gets no signal of failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveSelectedPages(int[] pageIndexes)
        {
            Aspose.Words.Document wordSelection;
            int sheetNumber, index, sourceIndex;
            Aspose.Cells.Workbook cellsSelection;
            int[] indexes;
            Aspose.Slides.Presentation slidesSelection;
            try
            {
                int savedCount = 0;
                if (WordDocument != null)
                {
                    wordSelection = new Aspose.Words.Document();
                    WordPageExtraction.WordPageCopier.CopyPages(WordDocument, wordSelection, SelectedPages);
                    SaveWordDocumentAs(wordSelection, ((ConversionJob)Job).OutputPath, Aspose.Words.SaveFormat.Pdf);
                }
                else if (Workbook != null)
                {
                    // New sheets are named "1", "2" and so on in copy order, whatever their source
                    // index.
                    sheetNumber = 1;
                    cellsSelection = new Aspose.Cells.Workbook();
                    indexes = pageIndexes;
                    for (index = 0; index < indexes.Length; index++)
                    {
                        sourceIndex = indexes[index];
                        // Aspose.Cells worksheet indexes are 0-based, so pageIndexes {0,2} copy
                        // the first and third sheets.
                        CopyWorksheet(AddWorksheet(GetCellsWorksheets(cellsSelection), IntToString(sheetNumber)), GetWorksheet(GetCellsWorksheets(Workbook), sourceIndex));
                        sheetNumber++;
                        savedCount++;
                        ((ConversionJob)Job).UpdateProgress(savedCount, pageIndexes.Length, 20, false);
                    }

                    // A new workbook starts with one blank sheet, which is removed once at least
                    // one copy follows it. For example, pageIndexes {0,2} give sheets blank, "1",
                    // "2", and removing index 0 leaves "1", "2". With an empty array the blank
                    // sheet stays.
                    if (GetCollectionCount(GetCellsWorksheets(cellsSelection)) > 1)
                    {
                        RemoveWorksheet(GetCellsWorksheets(cellsSelection), 0);
                    }

                    SaveCellsWorkbookAs(cellsSelection, ((ConversionJob)Job).OutputPath, Aspose.Cells.SaveFormat.Pdf);
                }
                else if (Presentation != null)
                {
                    slidesSelection = new Aspose.Slides.Presentation();
                    indexes = pageIndexes;
                    for (index = 0; index < indexes.Length; index++)
                    {
                        sourceIndex = indexes[index];
                        // AddClone appends a copy of the source slide at the 0-based index to the
                        // new presentation.
                        CloneSlide(GetSlides(slidesSelection), GetSlide(GetSlides(Presentation), sourceIndex));
                        savedCount++;
                        ((ConversionJob)Job).UpdateProgress(savedCount, pageIndexes.Length, 20, false);
                    }

                    // The same rule applies as for worksheets: a new presentation holds one empty
                    // slide, which is dropped once clones follow it.
                    if (GetCount(GetSlides(slidesSelection)) > 1)
                    {
                        RemoveSlide(GetSlides(slidesSelection), 0);
                    }

                    SavePresentationAs(slidesSelection, ((ConversionJob)Job).OutputPath, Aspose.Slides.Export.SaveFormat.Pdf);
                }
            }
            catch (System.Exception error)
            {
                // Failures are only logged to the job.
                LogMessage(Job, error.ToString());
            }
        }

        /// <summary>
        /// Licensing setup runs first, before any Aspose object is created. The constructor then
        /// gives both sets empty instances, sets RetryLimit to 10 and hands the prepared object to
        /// InitializeInstance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DocumentConverter()
        {
            InitializeLicensing();
            SelectedPages = new System.Collections.Generic.HashSet<int>();
            RetryLimit = 10;
            SeenPaths = new System.Collections.Generic.HashSet<string>();
            InitializeInstance(this);
        }
        /// <summary>
        /// Decrements the wrapper's reference count and returns the count that remains. It throws
        /// for an object that is not a COM wrapper, and ReleaseComObjectSafely catches that.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static int ReleaseComObject(object comObject)
        {
            return System.Runtime.InteropServices.Marshal.ReleaseComObject(comObject);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void CollectGarbage()
        {
            System.GC.Collect();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void WaitForFinalizers()
        {
            System.GC.WaitForPendingFinalizers();
        }
        /// <summary>
        /// Returns the entry at this index from LocalizedStrings.StringTable. Log messages, job
        /// value keys, extensions and flag values in this class all come from here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object LookupText(int index)
        {
            return LocalizedStrings.StringTable.GetText(index);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object CombinePath(object first, object second)
        {
            return System.IO.Path.Combine((string)first, (string)second);
        }
        /// <summary>
        /// Ordinal, case-sensitive comparison in which two nulls count as equal; casting a
        /// non-string argument throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object GetFileName(object path)
        {
            return System.IO.Path.GetFileName((string)path);
        }
        /// <summary>
        /// Does not overwrite: it throws IOException when the destination already exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void CopyFile(object source, object destination)
        {
            System.IO.File.Copy((string)source, (string)destination);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetWordVisible(object application, bool value)
        {
            ((Microsoft.Office.Interop.Word.ApplicationClass)application).Visible = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetWordScreenUpdating(object application, bool value)
        {
            ((Microsoft.Office.Interop.Word.ApplicationClass)application).ScreenUpdating = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetWordShowWindowsInTaskbar(object application, bool value)
        {
            ((Microsoft.Office.Interop.Word.ApplicationClass)application).ShowWindowsInTaskbar = value;
        }
        /// <summary>
        /// Appends the message to the job through ConversionJob.AppendText; a null job throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void LogMessage(object job, object message)
        {
            ((ConversionJob)job).AppendText((string)message);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object GetWordDocuments(object application)
        {
            return ((Microsoft.Office.Interop.Word._Application)application).Documents;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void ActivateWordDocument(object document)
        {
            ((Microsoft.Office.Interop.Word._Document)document).Activate();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }
        /// <summary>
        /// Creates or truncates the file and returns the open FileStream.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object CreateFile(object path)
        {
            return System.IO.File.Create((string)path);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelVisible(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).Visible = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelScreenUpdating(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).ScreenUpdating = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelShowToolTips(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).ShowToolTips = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelShowWindowsInTaskbar(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).ShowWindowsInTaskbar = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelShowChartTipNames(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).ShowChartTipNames = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelShowChartTipValues(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).ShowChartTipValues = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelShowDevTools(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).ShowDevTools = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelShowMenuFloaties(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).ShowMenuFloaties = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelShowSelectionFloaties(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).ShowSelectionFloaties = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelShowStartupDialog(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).ShowStartupDialog = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelDisplayAlerts(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).DisplayAlerts = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelDisplayClipboardWindow(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).DisplayClipboardWindow = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelDisplayDocumentInfoPanel(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).DisplayDocumentInformationPanel = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelDisplayExcel4Menus(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).DisplayExcel4Menus = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelDisplayFormulaAutoComplete(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).DisplayFormulaAutoComplete = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelDisplayFormulaBar(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).DisplayFormulaBar = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetExcelDisplayFullScreen(object application, bool value)
        {
            ((Microsoft.Office.Interop.Excel.ApplicationClass)application).DisplayFullScreen = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object GetExcelWorkbooks(object application)
        {
            return ((Microsoft.Office.Interop.Excel._Application)application).Workbooks;
        }
        /// <summary>
        /// Passes Excel's fifteen Open arguments positionally: file name, update links, read-only,
        /// format, password, write-reservation password, and so on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object OpenExcelWorkbook(object workbooks, object fileName, object updateLinks, object readOnly, object format, object password, object writeResPassword, object ignoreReadOnlyRecommended, object origin, object delimiter, object editable, object notify, object converter, object addToMru, object local, object corruptLoad)
        {
            return ((Microsoft.Office.Interop.Excel.Workbooks)workbooks).Open((string)fileName, updateLinks, readOnly, format, password, writeResPassword, ignoreReadOnlyRecommended, origin, delimiter, editable, notify, converter, addToMru, local, corruptLoad);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void ActivateExcelWorkbook(object workbook)
        {
            ((Microsoft.Office.Interop.Excel._Workbook)workbook).Activate();
        }
        /// <summary>
        /// Forwards to Workbook.SaveAs; Missing arguments take Excel's defaults, and xlNoChange
        /// keeps the access mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SaveExcelWorkbookAs(object workbook, object fileName, object fileFormat, object password, object writeResPassword, object readOnlyRecommended, object createBackup, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            ((Microsoft.Office.Interop.Excel._Workbook)workbook).SaveAs(fileName, fileFormat, password, writeResPassword, readOnlyRecommended, createBackup, accessMode, conflictResolution, addToMru, textCodepage, textVisualLayout, local);
        }
        /// <summary>
        /// Forwards to Workbook.ExportAsFixedFormat; the Missing arguments used by the caller give
        /// the full workbook with Excel's default quality.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void ExportExcelAsFixedFormat(object workbook, Microsoft.Office.Interop.Excel.XlFixedFormatType type, object fileName, object quality, object includeDocProperties, object ignorePrintAreas, object from, object to, object openAfterPublish, object fixedFormatExtClassPtr)
        {
            ((Microsoft.Office.Interop.Excel._Workbook)workbook).ExportAsFixedFormat(type, fileName, quality, includeDocProperties, ignorePrintAreas, from, to, openAfterPublish, fixedFormatExtClassPtr);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void CloseExcelWorkbook(object workbook, object saveChanges, object fileName, object routeWorkbook)
        {
            ((Microsoft.Office.Interop.Excel._Workbook)workbook).Close(saveChanges, fileName, routeWorkbook);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void QuitExcel(object application)
        {
            ((Microsoft.Office.Interop.Excel._Application)application).Quit();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetPowerPointShowWindowsInTaskbar(object application, Microsoft.Office.Core.MsoTriState value)
        {
            ((Microsoft.Office.Interop.PowerPoint._Application)application).ShowWindowsInTaskbar = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object GetPowerPointPresentations(object application)
        {
            return ((Microsoft.Office.Interop.PowerPoint._Application)application).Presentations;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object OpenPowerPointPresentation(object presentations, object fileName, Microsoft.Office.Core.MsoTriState readOnly, Microsoft.Office.Core.MsoTriState untitled, Microsoft.Office.Core.MsoTriState withWindow)
        {
            return ((Microsoft.Office.Interop.PowerPoint.Presentations)presentations).Open((string)fileName, readOnly, untitled, withWindow);
        }
        /// <summary>
        /// Maps onto PowerPoint's ExportAsFixedFormat, casting printRange to PrintRange; a null
        /// range is passed through as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void ExportPowerPointAsFixedFormat(object presentation, object path, Microsoft.Office.Interop.PowerPoint.PpFixedFormatType formatType, Microsoft.Office.Interop.PowerPoint.PpFixedFormatIntent intent, Microsoft.Office.Core.MsoTriState frameSlides, Microsoft.Office.Interop.PowerPoint.PpPrintHandoutOrder handoutOrder, Microsoft.Office.Interop.PowerPoint.PpPrintOutputType outputType, Microsoft.Office.Core.MsoTriState printHiddenSlides, object printRange, Microsoft.Office.Interop.PowerPoint.PpPrintRangeType rangeType, object slideShowName, bool includeDocProperties, bool keepIrmSettings, bool docStructureTags, bool bitmapMissingFonts, bool useIso19005, object externalExporter)
        {
            ((Microsoft.Office.Interop.PowerPoint._Presentation)presentation).ExportAsFixedFormat((string)path, formatType, intent, frameSlides, handoutOrder, outputType, printHiddenSlides, (Microsoft.Office.Interop.PowerPoint.PrintRange)printRange, rangeType, (string)slideShowName, includeDocProperties, keepIrmSettings, docStructureTags, bitmapMissingFonts, useIso19005, externalExporter);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void ClosePowerPointPresentation(object presentation)
        {
            ((Microsoft.Office.Interop.PowerPoint._Presentation)presentation).Close();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void QuitPowerPoint(object application)
        {
            ((Microsoft.Office.Interop.PowerPoint._Application)application).Quit();
        }
        /// <summary>
        /// Local time; ToFileTime in the caller converts it to UTC ticks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static System.DateTime GetNow()
        {
            return System.DateTime.Now;
        }
        /// <summary>
        /// Decimal text of the file time; for example, 133000000000000000 becomes
        /// "133000000000000000".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object FileTimeToString(long fileTime)
        {
            return System.Convert.ToString(fileTime);
        }
        /// <summary>
        /// Creates the folder and any missing parents, without error if it already exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object CreateDirectory(object path)
        {
            return System.IO.Directory.CreateDirectory((string)path);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object GetFileExtension(object path)
        {
            return System.IO.Path.GetExtension((string)path);
        }
        /// <summary>
        /// Lower-cases using the current culture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }
        /// <summary>
        /// Trims the given characters from both ends; for example, "..pdf." becomes "pdf".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object TrimChars(object text, object trimChars)
        {
            return ((string)text).Trim((char[])trimChars);
        }
        /// <summary>
        /// A null string throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static int GetWordPageCount(object document)
        {
            return ((Aspose.Words.Document)document).PageCount;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object SaveWordDocument(object document, object path, object saveOptions)
        {
            return ((Aspose.Words.Document)document).Save((string)path, (Aspose.Words.Saving.SaveOptions)saveOptions);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetLoadOptionsPassword(object loadOptions, object password)
        {
            ((Aspose.Cells.LoadOptions)loadOptions).Password = (string)password;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object GetCellsWorksheets(object workbook)
        {
            return ((Aspose.Cells.Workbook)workbook).Worksheets;
        }
        /// <summary>
        /// Casts to CollectionBase; it is used for the Aspose.Cells worksheet collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static int GetCollectionCount(object collection)
        {
            return ((System.Collections.CollectionBase)collection).Count;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetPdfAllColumnsOnePagePerSheet(object saveOptions, bool value)
        {
            ((Aspose.Cells.PdfSaveOptions)saveOptions).AllColumnsInOnePagePerSheet = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetPdfOnePagePerSheet(object saveOptions, bool value)
        {
            ((Aspose.Cells.PdfSaveOptions)saveOptions).OnePagePerSheet = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SaveCellsWorkbook(object workbook, object path, object saveOptions)
        {
            ((Aspose.Cells.Workbook)workbook).Save((string)path, (Aspose.Cells.SaveOptions)saveOptions);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SetSlidesLoadPassword(object loadOptions, object password)
        {
            ((Aspose.Slides.LoadOptions)loadOptions).Password = (string)password;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object GetSlides(object presentation)
        {
            return ((Aspose.Slides.Presentation)presentation).Slides;
        }
        /// <summary>
        /// Reads the non-generic ICollection count; it is used for the Aspose.Slides slide
        /// collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static int GetCount(object collection)
        {
            return ((System.Collections.ICollection)collection).Count;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static int GetSetCount(object set)
        {
            return ((System.Collections.Generic.HashSet<int>)set).Count;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static bool MoveNext2(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void DisposeEnumerator(object enumerator)
        {
            ((System.IDisposable)enumerator).Dispose();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object ListToArray(object list)
        {
            return ((System.Collections.Generic.List<int>)list).ToArray();
        }
        /// <summary>
        /// Saves only the listed slides of the presentation in the given format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SavePresentationPages(object presentation, object path, object slides, Aspose.Slides.Export.SaveFormat format)
        {
            ((Aspose.Slides.Presentation)presentation).Save((string)path, (int[])slides, format);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SavePresentation(object presentation, object path, Aspose.Slides.Export.SaveFormat format, object saveOptions)
        {
            ((Aspose.Slides.Presentation)presentation).Save((string)path, format, (Aspose.Slides.Export.ISaveOptions)saveOptions);
        }
        /// <summary>
        /// Hands the raw job setting string to PdfPageProcessor.ApplyImageStamps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void ApplyPdfSetting(object document, object setting)
        {
            PdfPageImaging.PdfPageProcessor.ApplyImageStamps(document, setting);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SavePdfDocument(object document, object path)
        {
            ((Aspose.Pdf.Document)document).Save((string)path);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void DeleteFile(object path)
        {
            System.IO.File.Delete((string)path);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object GetPdfPages(object document)
        {
            return ((Aspose.Pdf.Document)document).Pages;
        }
        /// <summary>
        /// The Aspose.Pdf page collection is indexed from 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object GetPdfPage(object pages, int index)
        {
            return ((Aspose.Pdf.PageCollection)pages)[index];
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object AddPdfPage(object pages, object page)
        {
            return ((Aspose.Pdf.PageCollection)pages).Add((Aspose.Pdf.Page)page);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static int GetPdfPageCount(object pages)
        {
            return ((Aspose.Pdf.PageCollection)pages).Count;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object SaveWordDocumentAs(object document, object path, Aspose.Words.SaveFormat format)
        {
            return ((Aspose.Words.Document)document).Save((string)path, format);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object IntToString(int value)
        {
            return System.Convert.ToString(value);
        }
        /// <summary>
        /// Adds a sheet with the given name and returns the new worksheet, which is then used as
        /// the copy target.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object AddWorksheet(object worksheets, object name)
        {
            return ((Aspose.Cells.WorksheetCollection)worksheets).Add((string)name);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object GetWorksheet(object worksheets, int index)
        {
            return ((Aspose.Cells.WorksheetCollection)worksheets)[index];
        }
        /// <summary>
        /// Copies the source worksheet's content and formatting into the target.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void CopyWorksheet(object target, object source)
        {
            ((Aspose.Cells.Worksheet)target).Copy((Aspose.Cells.Worksheet)source);
        }
        /// <summary>
        /// Removes the sheet at the 0-based index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void RemoveWorksheet(object worksheets, int index)
        {
            ((Aspose.Cells.WorksheetCollection)worksheets).RemoveAt(index);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SaveCellsWorkbookAs(object workbook, object path, Aspose.Cells.SaveFormat format)
        {
            ((Aspose.Cells.Workbook)workbook).Save((string)path, format);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object GetSlide(object slides, int index)
        {
            return ((Aspose.Slides.ISlideCollection)slides)[index];
        }
        /// <summary>
        /// Appends a clone of the slide and returns the new slide.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static object CloneSlide(object slides, object slide)
        {
            return ((Aspose.Slides.ISlideCollection)slides).AddClone((Aspose.Slides.ISlide)slide);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void RemoveSlide(object slides, int index)
        {
            ((Aspose.Slides.ISlideCollection)slides).RemoveAt(index);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void SavePresentationAs(object presentation, object path, Aspose.Slides.Export.SaveFormat format)
        {
            ((Aspose.Slides.Presentation)presentation).Save((string)path, format);
        }
        /// <summary>
        /// Runs Core.Stubs.Placeholder.Initialize, the first step of the constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        internal static void InitializeLicensing()
        {
            Core.Stubs.Placeholder.Initialize();
        }
    }
}
