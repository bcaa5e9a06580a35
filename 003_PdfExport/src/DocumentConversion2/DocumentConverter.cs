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
        /// NoInlining keeps this frame separate, so the caller's locals are not extended into the
        /// collection done here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReleaseAndCollect(object o)
        {
            // Release failures, such as passing an object that is not a COM wrapper, are
            // swallowed. The collection in finally still always runs.
            try
            {
                Marshal.ReleaseComObject(o);
                // This clears only the local parameter copy. The caller's variable still holds the
                // wrapper, so callers null their own references afterwards.
                o = null;
            }
            catch (Exception)
            {
                o = null;
            }
            finally
            {
                // Collecting twice with a finalizer wait between lets runtime callable wrappers
                // freed in the first pass finalize and release their COM references. Objects they
                // kept alive are then reclaimed in the second pass.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseObject(object o)
        {
            ReleaseAndCollect(o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ConvertWordDocument(object o, object s)
        {
            Microsoft.Office.Interop.Word.Application A_0 = null;
            Microsoft.Office.Interop.Word.Document A_1 = null;
            Object A_2;
            // -1 means no PDF was written. It is set to 0 only after a successful save.
            short A_4 = -1;

            A_2 = System.Reflection.Missing.Value;

            try
            {
                A_0 = new Microsoft.Office.Interop.Word.ApplicationClass();
                A_0.Visible = false;
                A_0.ScreenUpdating = false;
                A_0.ShowWindowsInTaskbar = false;

                Object objOpt = o;
                // The empty string fills the PasswordDocument slot of Open.
                Object objNoArg = "";


                // Every other optional argument is passed as Missing so Word uses its defaults.
                A_1 = A_0.Documents.Open(ref objOpt, ref A_2, ref A_2,
                    ref A_2, ref objNoArg, ref A_2, ref A_2, ref A_2, ref A_2,
                    ref A_2, ref A_2, ref A_2, ref A_2, ref A_2, ref A_2, ref A_2);

                if (A_1 != null)
                {
                    A_1.Activate();
                    object format = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF;

                    objOpt = s;
                    A_1.SaveAs(ref objOpt, ref format, ref A_2, ref A_2, ref A_2,
                        ref A_2, ref A_2, ref A_2, ref A_2, ref A_2, ref A_2, ref A_2, ref A_2,
                        ref A_2, ref A_2, ref A_2);

                    A_4 = 0;
                }

                // A_4 becomes 0 only after SaveAs completes. A null document from Open therefore
                // yields false without throwing.
                return (A_4 != -1);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Cleanup errors are swallowed so they never replace the result already chosen in
                // try or catch. The document is closed before Word quits so the application is not
                // left holding it.
                try
                {
                    if (A_1 != null)
                    {
                        // The source is closed without saving so conversion never writes back to
                        // the input file.
                        Object objOpt = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;

                        ((Microsoft.Office.Interop.Word._Document)A_1).Close(ref objOpt, ref A_2, ref A_2);
                        ReleaseObject(A_1);
                        A_1 = null;
                    }
                    if (A_0 != null)
                    {
                        A_0.Quit(ref A_2, ref A_2, ref A_2);
                        ReleaseObject(A_0);
                        A_0 = null;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ConvertExcelWorkbook(object o, object s)
        {
            object A_0, A_1;
            short A_2 = -1;
            Microsoft.Office.Interop.Excel.Application A_3 = null;
            Microsoft.Office.Interop.Excel.Workbook A_4 = null;

            A_1 = System.Type.Missing;

            try
            {
                A_3 = new Microsoft.Office.Interop.Excel.ApplicationClass();
                A_3.Visible = false;
                A_3.ScreenUpdating = false;
                A_3.ShowToolTips = false;
                A_3.ShowWindowsInTaskbar = false;
                A_3.ShowChartTipNames = false;
                A_3.ShowChartTipValues = false;
                A_3.ShowDevTools = false;
                A_3.ShowMenuFloaties = false;
                A_3.ShowSelectionFloaties = false;
                A_3.ShowStartupDialog = false;
                A_3.DisplayAlerts = false;
                A_3.DisplayClipboardWindow = false;
                A_3.DisplayDocumentInformationPanel = false;
                A_3.DisplayExcel4Menus = false;
                A_3.DisplayFormulaAutoComplete = false;
                A_3.DisplayFormulaBar = false;
                A_3.DisplayFullScreen = false;

                // The empty string is passed in the Password position.
                A_4 = (Microsoft.Office.Interop.Excel.Workbook)A_3.Workbooks.Open((String)o,
                    A_1, A_1, A_1, A_1, "",
                    A_1, A_1, A_1, A_1, A_1,
                    A_1, A_1, A_1, A_1, A_1);

                if (A_4 != null)
                {
                    A_4.Activate();
                    A_0 = (Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookDefault);
                    A_4.SaveAs(s, A_0,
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

                    A_4.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, s,
                        A_1, A_1, A_1, A_1, A_1, A_1, A_1);

                    A_2 = 0;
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
                    if (A_4 != null)
                    {
                        A_4.Close(A_1, A_1, A_1);
                        ReleaseObject(A_4);
                    }

                    if (A_3 != null)
                    {
                        A_3.Quit();
                        ReleaseObject(A_3);
                    }
                }
                catch (Exception)
                {
                }
            }

            // Reached only when no exception occurred. The result is true only when the workbook
            // opened and both save calls completed.
            return (A_2 != -1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ConvertPowerPointPresentation(object o, object s)
        {
            object A_0;
            short A_1 = -1;
            Microsoft.Office.Interop.PowerPoint.Presentation A_2 = null;
            Microsoft.Office.Interop.PowerPoint.Application A_3 = null;

            try
            {
                A_0 = System.Type.Missing;
                A_3 = new Microsoft.Office.Interop.PowerPoint.ApplicationClass();
                A_3.ShowWindowsInTaskbar = Microsoft.Office.Core.MsoTriState.msoFalse;

                // The arguments open the presentation read-only, untitled and without a window.
                A_2 = (Microsoft.Office.Interop.PowerPoint.Presentation)A_3.Presentations.Open((String)o,
                    Microsoft.Office.Core.MsoTriState.msoTrue,
                    Microsoft.Office.Core.MsoTriState.msoTrue,
                    Microsoft.Office.Core.MsoTriState.msoFalse);

                if (A_2 != null)
                {
                    // The output is slides at print intent, covering all slides, with no selected
                    // range.
                    A_2.ExportAsFixedFormat((String)s,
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
                        A_0);

                    A_1 = 0;
                }

                return (A_1 != -1);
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
                    if (A_2 != null)
                    {
                        A_2.Close();
                        ReleaseObject(A_2);
                        A_2 = null;
                    }

                    if (A_3 != null)
                    {
                        A_3.Quit();
                        ReleaseObject(A_3);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ConvertDocument(object o, object s)
        {
            // The return code starts at 0, which is left unchanged unless an exception is caught.
            int A_0 = 0;

            // The extension is lowercased so ".DOCX" and ".docx" match the same branch. Unknown or
            // empty extensions match no branch and still return 0.
            string vpExt = (string)Path.GetExtension((string)o).ToLower();

            try
            {
                bool vpFailed = false;

                if (vpExt.Equals(".ppt") || vpExt.Equals(".pptx"))
                {
                    // Convert PowerPoint to PDF
                    LicenseApplier.LicenseSetup.ApplySlidesLicense();
                    // Slides handles both .ppt and .pptx without any Office installation. The
                    // license is applied first so output is produced under the licensed mode.
                    Aspose.Slides.Presentation vpPresentation = new Aspose.Slides.Presentation((string)o);
                    vpPresentation.Save((string)s, Aspose.Slides.Export.SaveFormat.Pdf);
                }
                else if (vpExt.Equals(".doc") || vpExt.Equals(".docx"))
                {
                    // Convert Word to PDF

                    try
                    {
                        vpFailed = ConvertWordDocument(o, s);
                    }
                    catch (Exception)
                    {
                    }

                    // ConvertWordDocument returns true on success, so the library path runs only
                    // when Word automation reported no PDF or threw. Despite its name, vpFailed
                    // holds the success flag.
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
                        LicenseApplier.LicenseSetup.ApplyCellsLicense();
                        Aspose.Cells.Workbook vpDocument = new Aspose.Cells.Workbook((string)o);
                        vpDocument.Save((string)s, Aspose.Cells.SaveFormat.Pdf);
                        vpDocument = null;
                    }
                }
            }
            catch (Exception vpError)
            {
                // Any library or license failure maps to -1, with the message written to the
                // console. Success and unsupported extensions both return 0.
                A_0 = -1; Console.WriteLine(vpError.Message);
            }

            return A_0;
        }
    }
}
