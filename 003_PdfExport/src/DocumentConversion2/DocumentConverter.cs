/*
 * Converts Word, Excel and PowerPoint files to PDF, taking the source and target paths as objects
 * that are cast to strings. ConvertDocument chooses a route from the lowercased file extension.
 * PowerPoint and Excel files go straight to Aspose libraries once the matching license is applied.
 * Word files are first tried through Word automation and fall back to Aspose.Words when that
 * attempt returns false. Each Office helper starts a hidden application, opens the file, exports
 * it, then closes and quits in a finally block and passes every COM object to ReleaseAndCollect,
 * which forces garbage collection between conversions.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Runtime.CompilerServices;

using System.IO;

namespace DocumentConversion2
{
    class DocumentConverter
    {
        /// <summary>
        /// Decrements the COM wrapper's reference count, then runs two collect-and-finalize passes.
        /// The first pass finalizes wrappers that became unreachable, and the second collects what
        /// those finalizers let go. A failing release, for example on an object that is not a COM
        /// wrapper, is swallowed and the collection still runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReleaseAndCollect(object o)
        {
            try
            {
                Marshal.ReleaseComObject(o);
                o = null;
            }
            catch (Exception)
            {
                o = null;
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Forwards to ReleaseAndCollect and adds no behavior of its own; the cleanup blocks of the
        /// conversion helpers call it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseObject(object o)
        {
            ReleaseAndCollect(o);
        }

        /// <summary>
        /// Converts the Word file at path o to a PDF at path s through Word automation, and returns
        /// true only when SaveAs has finished. Any exception, including failure to start Word,
        /// gives false, and errors during cleanup are ignored so the caller sees only the outcome
        /// of the conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ConvertWordDocument(object o, object s)
        {
            Microsoft.Office.Interop.Word.Application wordApp = null;
            Microsoft.Office.Interop.Word.Document document = null;
            Object missing;
            short result = -1;

            // Word's interop methods take every optional parameter by reference, so this one
            // Missing.Value object stands in for each argument left at its default.
            missing = System.Reflection.Missing.Value;

            try
            {
                wordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
                wordApp.Visible = false;
                wordApp.ScreenUpdating = false;
                wordApp.ShowWindowsInTaskbar = false;

                Object objOpt = o;
                Object objNoArg = "";


                // Arguments are positional: only the file name and the fifth position are set, and
                // every other position is passed as missing so that Word uses its defaults.
                document = wordApp.Documents.Open(ref objOpt, ref missing, ref missing,
                    ref missing, ref objNoArg, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);

                if (document != null)
                {
                    document.Activate();
                    object format = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF;

                    // The same ref variable is reused to carry the target path into SaveAs, and
                    // wdFormatPDF makes Word write PDF to that path.
                    objOpt = s;
                    document.SaveAs(ref objOpt, ref format, ref missing, ref missing, ref missing,
                        ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                        ref missing, ref missing, ref missing);

                    result = 0;
                }

                // result becomes 0 only after SaveAs completes. A null document from Open therefore
                // yields false without throwing.
                return (result != -1);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                try
                {
                    if (document != null)
                    {
                        // Closing with wdDoNotSaveChanges keeps Word from prompting or writing
                        // back to the source file. The cast to _Document selects the Close method
                        // rather than the Close event that Document also exposes.
                        Object objOpt = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;

                        ((Microsoft.Office.Interop.Word._Document)document).Close(ref objOpt, ref missing, ref missing);
                        ReleaseObject(document);
                        document = null;
                    }
                    if (wordApp != null)
                    {
                        wordApp.Quit(ref missing, ref missing, ref missing);
                        ReleaseObject(wordApp);
                        wordApp = null;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Converts an Excel workbook at path o through Excel automation, returning true when both
        /// save steps finish and false on any exception. Unlike the Word helper, this one reads its
        /// result after the finally block, so cleanup has already run when the value is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ConvertExcelWorkbook(object o, object s)
        {
            object fileFormat, missing;
            short result = -1;
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;

            missing = System.Type.Missing;

            try
            {
                excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                // These switches turn off Excel's visible interface pieces. DisplayAlerts set to
                // false stops confirmation dialogs that would block an unattended call.
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                excelApp.ShowToolTips = false;
                excelApp.ShowWindowsInTaskbar = false;
                excelApp.ShowChartTipNames = false;
                excelApp.ShowChartTipValues = false;
                excelApp.ShowDevTools = false;
                excelApp.ShowMenuFloaties = false;
                excelApp.ShowSelectionFloaties = false;
                excelApp.ShowStartupDialog = false;
                excelApp.DisplayAlerts = false;
                excelApp.DisplayClipboardWindow = false;
                excelApp.DisplayDocumentInformationPanel = false;
                excelApp.DisplayExcel4Menus = false;
                excelApp.DisplayFormulaAutoComplete = false;
                excelApp.DisplayFormulaBar = false;
                excelApp.DisplayFullScreen = false;

                // The path object is cast to string here, so a non-string argument throws
                // InvalidCastException, which the catch turns into false.
                workbook = (Microsoft.Office.Interop.Excel.Workbook)excelApp.Workbooks.Open((String)o,
                    missing, missing, missing, missing, "",
                    missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing);

                if (workbook != null)
                {
                    workbook.Activate();
                    fileFormat = (Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookDefault);
                    workbook.SaveAs(s, fileFormat,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value);

                    // xlTypePDF writes the PDF to path s. The remaining optional arguments are
                    // missing, so Excel's defaults apply for quality, document properties and page
                    // range.
                    workbook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, s,
                        missing, missing, missing, missing, missing, missing, missing);

                    result = 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Close and Quit run after an exception too, so Excel is always released.
                try
                {
                    // The workbook is closed before Excel quits, and each object's wrapper is
                    // released only after its own Close or Quit call.
                    if (workbook != null)
                    {
                        workbook.Close(missing, missing, missing);
                        ReleaseObject(workbook);
                    }

                    if (excelApp != null)
                    {
                        excelApp.Quit();
                        ReleaseObject(excelApp);
                    }
                }
                catch (Exception)
                {
                }
            }

            return (result != -1);
        }

        /// <summary>
        /// Converts a PowerPoint file through PowerPoint automation and returns true after the PDF
        /// export. As in the Word helper, the return value is fixed inside the try before the
        /// finally block closes the presentation and quits PowerPoint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ConvertPowerPointPresentation(object o, object s)
        {
            object missing;
            short result = -1;
            Microsoft.Office.Interop.PowerPoint.Presentation presentation = null;
            Microsoft.Office.Interop.PowerPoint.Application powerPointApp = null;

            try
            {
                missing = System.Type.Missing;
                powerPointApp = new Microsoft.Office.Interop.PowerPoint.ApplicationClass();
                powerPointApp.ShowWindowsInTaskbar = Microsoft.Office.Core.MsoTriState.msoFalse;

                // Opens the presentation read-only, untitled and without a window, so no slide
                // window appears during the export.
                presentation = (Microsoft.Office.Interop.PowerPoint.Presentation)powerPointApp.Presentations.Open((String)o,
                    Microsoft.Office.Core.MsoTriState.msoTrue,
                    Microsoft.Office.Core.MsoTriState.msoTrue,
                    Microsoft.Office.Core.MsoTriState.msoFalse);

                if (presentation != null)
                {
                    // Exports all slides as print-intent PDF, with frames and hidden slides turned
                    // off. The trailing flags include document properties, keep IRM settings, add
                    // structure tags, bitmap missing fonts and do not request PDF/A.
                    presentation.ExportAsFixedFormat((String)s,
                        Microsoft.Office.Interop.PowerPoint.PpFixedFormatType.ppFixedFormatTypePDF,
                        Microsoft.Office.Interop.PowerPoint.PpFixedFormatIntent.ppFixedFormatIntentPrint,
                        Microsoft.Office.Core.MsoTriState.msoFalse,
                        Microsoft.Office.Interop.PowerPoint.PpPrintHandoutOrder.ppPrintHandoutVerticalFirst,
                        Microsoft.Office.Interop.PowerPoint.PpPrintOutputType.ppPrintOutputSlides,
                        Microsoft.Office.Core.MsoTriState.msoFalse,
                        null,
                        Microsoft.Office.Interop.PowerPoint.PpPrintRangeType.ppPrintAll,
                        string.Empty,
                        true,
                        true,
                        true,
                        true,
                        false,
                        missing);

                    result = 0;
                }

                return (result != -1);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Quit and release happen on the success path and after an exception.
                try
                {
                    if (presentation != null)
                    {
                        presentation.Close();
                        ReleaseObject(presentation);
                        presentation = null;
                    }

                    if (powerPointApp != null)
                    {
                        powerPointApp.Quit();
                        ReleaseObject(powerPointApp);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Dispatches on the extension of path o and writes a PDF to path s. Returns 0 when no
        /// exception escaped, or -1 after printing the exception's message. An extension outside
        /// the six handled ones, or no extension at all, matches no branch and still returns 0 with
        /// nothing written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ConvertDocument(object o, object s)
        {
            int result = 0;

            // This runs outside the try, so a null path makes ToLower throw and that exception
            // reaches the caller instead of producing -1. Lowercasing lets "Report.DOCX" match
            // ".docx".
            string vpExt = (string)Path.GetExtension((string)o).ToLower();

            try
            {
                bool vpFailed = false;

                if (vpExt.Equals(".ppt") || vpExt.Equals(".pptx"))
                {
                    // Convert PowerPoint to PDF
                    LicenseApplier.LicenseSetup.ApplySlidesLicense();
                    // This branch uses Aspose.Slides directly, right after its license is applied,
                    // rather than the PowerPoint automation helper.
                    Aspose.Slides.Presentation vpPresentation = new Aspose.Slides.Presentation((string)o);
                    vpPresentation.Save((string)s, Aspose.Slides.Export.SaveFormat.Pdf);
                }
                else if (vpExt.Equals(".doc") || vpExt.Equals(".docx"))
                {
                    // Convert Word to PDF

                    try
                    {
                        // vpFailed holds the helper's success flag: it is true when Word produced
                        // the PDF. The helper already catches its own exceptions, so if this outer
                        // catch ever fires, vpFailed stays false.
                        vpFailed = ConvertWordDocument(o, s);
                    }
                    catch (Exception)
                    {
                    }

                    // Aspose.Words runs only when Word automation returned false. For example, if
                    // starting Word throws, the helper returns false and this branch produces the
                    // PDF instead.
                    if (!vpFailed)
                    {
                        LicenseApplier.LicenseSetup.ApplyWordsLicense();
                        Aspose.Words.Document vpDocument = new Aspose.Words.Document((string)o);
                        vpDocument.Save((string)s, Aspose.Words.SaveFormat.Pdf);
                    }
                }
                else if (vpExt.Equals(".xls") || vpExt.Equals(".xlsx"))
                {
                    // Convert Excel to PDF

                    if (!vpFailed)
                    {
                        // In this branch vpFailed still holds its initial false, so the
                        // Aspose.Cells conversion always runs and the Excel automation helper is
                        // not called from here.
                        LicenseApplier.LicenseSetup.ApplyCellsLicense();
                        Aspose.Cells.Workbook vpDocument = new Aspose.Cells.Workbook((string)o);
                        vpDocument.Save((string)s, Aspose.Cells.SaveFormat.Pdf);
                        vpDocument = null;
                    }
                }
            }
            catch (Exception vpError)
            {
                // Errors from any Aspose load or save end here, including an unreadable source.
                // The message goes to standard output and the caller gets -1.
                result = -1; Console.WriteLine(vpError.Message);
            }

            return result;
        }
    }
}
