/*
 * Runs one export job from command-line arguments: it checks a time-derived MD5 token in the first
 * argument, then picks an exporter by the input and output file extensions and passes it the input
 * path, the second argument, the output path and a page range. Exporters return a status code,
 * which Main turns into a message line and a number line on standard output: 1 for success and -1
 * for failure. A static constructor sets SharedInstance before Main runs. The string table
 * supplies the extensions and messages that are compared and printed.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace CommandLine
{
    class CommandRunner
    {
        public static Object SharedInstance;
        /// <summary>
        /// Returns true when the regex built from string-table entry 10328 finds a match in o. o
        /// must be a string, and a null o makes Regex.Match throw.
        /// </summary>
        private static bool MatchesPattern(Object o)
        {
            if (!GroupSucceeded(MatchInput(new Regex((String)LookupString(10328)), o)))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Arguments by position: 0 is the token, 1 the input path, 2 a value passed on as each
        /// exporter's second argument, 3 the output path, 4 and 5 integers for the optimizer and
        /// image paths, 6 and 7 the first and last page, 8 a kind name and 9 a flag.
        /// </summary>
        private static void Main(String[] o)
        {
            LicenseApplier.LicenseSetup.ApplyPdfLicense();
            string s = o[0].ToLower();
            // The expected token changes every minute. At 10:30 the value is 10*7113 + 12476 +
            // 30*77 = 85916, so the caller must pass the MD5 hex of "85916", in either case. A
            // mismatch ends the run with no output.
            int v = ((DateTime.Now.Hour * 7113) + 12476) + (DateTime.Now.Minute * 77);
            if (!Md5Hashing.Md5Hasher.ComputeMd5Hash(v.ToString()).ToLower().Equals(s))
            {
                return;
            }
            string x = o[1];
            string y = o[2];
            string z = o[3];
            int aa = Convert.ToInt32(o[4]);
            int ab = Convert.ToInt32(o[5]);
            int ac = Convert.ToInt32(o[6]);
            int ad = Convert.ToInt32(o[7]);
            string ae = o[8];
            // af is true only when argument 9 equals string-table entry 278 exactly. It chooses
            // between the exporters that return a status and the PdfPageConversion calls.
            bool af = (o[9] == LocalizedStrings.StringTable.iG7R3X4dwu(278));
            if (!(System.IO.File.Exists(x)))
            {
                // A missing input prints the path with a message and then 0, unlike the 1 or -1
                // printed after a conversion.
                Console.WriteLine((x + LocalizedStrings.StringTable.iG7R3X4dwu(10408)));
                Console.WriteLine(0);
                return;
            }
            // Both extensions keep their leading dot and are lowercased, so the comparisons ignore
            // the case of the file names.
            string ag = System.IO.Path.GetExtension(x).ToLower();
            string ah = System.IO.Path.GetExtension(z).ToLower();
            // An exporter that catches its own error returns -1; the others return 0, 1 or 2.
            int result = 0;
            try
            {
                // For this input extension, the output extension is tested against one exporter
                // after another and the first match wins. When nothing matches, result stays 0 and
                // the run reports 1. Entry 1858 is tested again below as an output extension,
                // which sends same-extension output to the optimizer.
                if (ag.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(1858)))
                {
                    LicenseApplier.LicenseSetup.ApplyPdfLicense();
                    if (ah.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(1772)) || ah.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(10180)) || ah.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(10442)))
                    {
                        if ((af))
                        {
                            result = DocExport.DocSaver.ExportToDocFormat(x, y, z, ac, ad);
                        }
                        else
                        {
                            // Remove(0, 1) strips the dot, so the converter gets the bare
                            // extension. This call returns nothing, so result stays 0 and the run
                            // prints 1.
                            PdfPageConversion.PdfPageExporter.ConvertPages(x, y, z, ac, ad, ah.Remove(0, 1));
                        }
                    }
                    else if (ah.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(10194)) || ah.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(10206)))
                    {
                        if ((af))
                        {
                            result = PdfExport.Excel.ExcelPageExporter.ExportPageRangeToExcel(x, y, z, ac, ad);
                        }
                        else
                        {
                            // Here the format name is fixed by entry 1540 and does not come from
                            // the output extension.
                            PdfPageConversion.PdfPageExporter.ConvertPages(x, y, z, ac, ad, LocalizedStrings.StringTable.iG7R3X4dwu(1540));
                        }
                    }
                    else if (ah.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(10454)))
                    {
                        result = XpsExport.XpsExporter.ExportPagesToXps(x, y, z, ac, ad);
                    }
                    else if (ah.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(1784)) || ah.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(10166)))
                    {
                        result = PptxExport.PptxConverter.ConvertToPptx(x, y, z, ac, ad);
                    }
                    else if (ah.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(10466)))
                    {
                        result = PdfExport.Formats.FormatPageExporter.ExportPageRangeWithSaveFormat(x, y, z, ac, ad);
                    }
                    else if (ah.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(3294)))
                    {
                        result = PdfExport.Svg.SvgPageExporter.ExportPagesToSvg(x, y, z, ac, ad);
                    }
                    else if (ah.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(10478)))
                    {
                        result = PdfTextExtraction.PdfTextExtractor.ExtractPageText(x, y, z, ac, ad);
                    }
                    else if (ah.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(10490)))
                    {
                        result = EpubExport.EpubConverter.ConvertToEpub(x, y, z, ac, ad);
                    }
                    else if (ah.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(10504)))
                    {
                        result = PdfaExport.PdfaConverter.ConvertToPdfa(x, y, z, ac, ad);
                    }
                    else if (ah.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(10518)))
                    {
                        result = SaveFormatExport.SaveFormatConverter.ConvertWithSaveFormat(x, y, z, ac, ad);
                    }
                    else if (ah.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(1858)))
                    {
                        // The optimizer is the only exporter that also receives arguments 4 and 5.
                        result = PdfOptimizer.PdfOptimizer2.OptimizeDocument(x, y, z, ac, ad, aa, ab);
                    }
                    else if ((ae.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(104)) || ae.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(94)) || ae.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(64)) || ae.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(126)) || ae.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(84))))
                    {
                        if ((af))
                        {
                            result = PdfExport.PdfPageExporter.ExportPages(x, y, z, ac, ad, ab, ae);
                        }
                        else
                        {
                            PdfPageConversion.PdfPageExporter.ExportPagesAsImages(x, y, z, ac, ad, ab, ae);
                        }
                    }
                }
                else if (ag.Equals(LocalizedStrings.StringTable.iG7R3X4dwu(10532)))
                {
                    // Input with extension entry 10532 gets the CAD license call and a conversion
                    // with the fixed arguments 0, true, 500 and 500.
                    LicenseApplier.LicenseSetup.ApplyCadLicense();
                    result = new ImageConversion.ImageConverter().ConvertToImage(x, z, 0, true, 500, 500);
                }
                else
                {
                    // Any other input extension goes to the general converter with only the two
                    // paths, no page range and no license call here.
                    result = DocumentConversion2.DocumentConverter.ConvertDocument(x, z);
                }
                // -1 from an exporter prints the same failure message and -1 as an exception.
                Console.WriteLine(LocalizedStrings.StringTable.iG7R3X4dwu(result == -1 ? 10584 : 10544));
                Console.WriteLine(result == -1 ? -1 : 1);
            }
            catch
            {
                // An exception from any call inside the try prints the same failure pair that a -1
                // status does, and the exception itself is not shown.
                Console.WriteLine(LocalizedStrings.StringTable.iG7R3X4dwu(10584));
                Console.WriteLine(-1);
            }
        }

        /// <summary>
        /// This runs once, before the class is first used, so SharedInstance is set before Main
        /// starts.
        /// </summary>
        static CommandRunner()
        {
            SharedInstance = new Jobs.JobArguments();
        }
        internal static Object LookupString(int o)
        {
            return LocalizedStrings.StringTable.iG7R3X4dwu(o);
        }
        /// <summary>
        /// Casts o to Regex and s to string, and throws InvalidCastException if either has another
        /// type.
        /// </summary>
        internal static Object MatchInput(Object o, Object s)
        {
            return ((Regex)(o)).Match((String)(s));
        }
        internal static bool GroupSucceeded(Object o)
        {
            return ((System.Text.RegularExpressions.Group)(o)).Success;
        }
    }
}
