/*
 * Converts a PDF, opened with s as its password, into an Excel workbook through Aspose.Pdf in
 * three ways: the whole document with no leading blank column, an XLSX of a page range, or the
 * whole document packed into as few worksheets as possible. Each method builds its own
 * ExcelSaveOptions and shares no state with the others. Each returns 0 on success, or prints the
 * exception message and returns -1.
 */
using System;
using Aspose.Pdf;

namespace PdfExport.Excel
{
    class ExcelPageExporter
    {
        public static int ExportToExcelWithoutBlankColumn(object pdfPath, object s, object pdfOutPath)
        {
            int outputCode = 0;
            try
            {
                ExcelSaveOptions excelSaveOption = new ExcelSaveOptions();
                // Turning this off stops the converter from adding an empty first column, so data
                // starts in the workbook's first column.
                excelSaveOption.InsertBlankColumnAtFirst = false;
                Document pdfDocument = new Document((string)pdfPath, (string)s);
                pdfDocument.Save((string)pdfOutPath, excelSaveOption);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                outputCode = -1;
            }
            return outputCode;
        }

        public static int ExportPageRangeToExcel(object o, object s, object v, int w, int x)
        {
            int y = 0;
            try
            {
                ExcelSaveOptions excelSaveOption = new ExcelSaveOptions();
                excelSaveOption.Format = ExcelSaveOptions.ExcelFormat.XLSX;
                Document pdfDocument = new Document((string)o, (string)s);
                Document excelDocument = new Document();
                int from = x;
                int to;
                // The last page copied is the smaller of x and the page count: x=10 on a 4-page
                // file gives to=4, while x=3 gives to=3.
                if (x <= pdfDocument.Pages.Count)
                {
                    to = from;
                }
                else
                {
                    to = pdfDocument.Pages.Count;
                }
                // Pages w through to, inclusive, are copied into a new empty document; for
                // example, w=2 and x=10 on 4 pages copies pages 2, 3 and 4. If w is greater than
                // to, no pages are added and an empty document is saved.
                int fromIter = w;
                while(fromIter <= to)
                {
                    excelDocument.Pages.Add(pdfDocument.Pages[fromIter]);
                    fromIter = fromIter + 1;
                }
                excelDocument.Save((string)v, excelSaveOption);


            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                y = -1;
            }
            return y;
        }

        public static int ExportToExcelMinimalSheets(object o, object s, object v)
        {
            int y = 0;
            try
            {
                ExcelSaveOptions excelSaveOption = new ExcelSaveOptions();
                // This asks the converter to put the content into as few worksheets as possible.
                excelSaveOption.MinimizeTheNumberOfWorksheets = true;
                Document pdfDocument = new Document((string)o, (string)s);
                pdfDocument.Save((string)v, excelSaveOption);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                y = -1;
            }
            return y;
        }
    }
}
