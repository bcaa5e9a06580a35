/*
 * Static helpers built on Aspose.Pdf: rasterize a PDF into an image-only copy, stamp a scaled,
 * rotated image on every page, resize page contents, lay pages out N-up, and pick or extract pages
 * from a selection string. Small file, format, AES and MD5 utilities sit alongside them. Most
 * parameters are typed object and cast to string, byte[] or Document on entry, so a wrong runtime
 * type throws InvalidCastException. Page methods use Aspose's 1-based page indexes.
 * ParsePageSelection feeds MergeDocuments, and LayoutPagesNUp disposes the Document it is given.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using Aspose.Pdf;
using Aspose.Pdf.Facades;
using Aspose.Pdf.Devices;
using System.Security.Cryptography;
using Jobs;

namespace PdfPageImaging
{
    class PdfPageProcessor
    {
        /// <summary>
        /// Filled lazily by IsSupportedFormat only while empty, so anything added here first means
        /// the default extension list is never added.
        /// </summary>
        public static HashSet<string> SupportedFormats = new HashSet<string>();

        // 将每页渲染为图片, 生成只含图片的新PDF
        public static string RenderPdfToImages(object inputFile, object password, object outputFile, ProgressReporter progress = null)
        {
            try
            {
                // An empty password opens the file without one; a null password throws inside the
                // try and comes back as the returned error text.
                Document doc = ((string)password).Length <= 0 ? new Document((string)inputFile) : new Document((string)inputFile, (string)password);
                Document doc1 = new Document();
                // Pages render at 300 DPI, and the same 300 is used below to turn pixel sizes back
                // into points.
                PngDevice png = new PngDevice(new Resolution(300));
                png.RenderingOptions.DefaultFontName = "Ariel";
                int i = 1;
                int count = doc.Pages.Count;
                foreach (Page page in doc.Pages)
                {
                    // Each page gets its own stream, which is decoded by System.Drawing to read
                    // the pixel size and is also handed to the new page as its image resource.
                    MemoryStream ms = new MemoryStream();

                    png.Process(page, ms);
                    System.Drawing.Image image = System.Drawing.Image.FromStream(ms);
                    Page page1 = doc1.Pages.Add();
                    // Converts pixels to points at 72 points per inch, with h holding the width
                    // and l the height; a 2550-pixel-wide render gives 2550*72/300 = 612 points,
                    // so the new page matches the source page size.
                    double h = image.Width * 72.0 / 300;
                    double l = image.Height * 72.0 / 300;
                    int t = 0;
                    page1.SetPageSize(h, l);
                    // The image must be registered in the page resources before it is drawn,
                    // because it is looked up below as the last resource entry.
                    page1.Resources.Images.Add(ms);
                    // GSave and GRestore bracket the matrix change, so the transform does not
                    // carry over to any later content on the page.
                    page1.Contents.Add(new Aspose.Pdf.Operators.GSave());

                    Aspose.Pdf.Rectangle rect = new Aspose.Pdf.Rectangle(0, t, h, l);
                    // A matrix [w 0 0 h x y] scales the unit-square image to w by h and moves it
                    // to (x, y); with the rect at (0, t) and t equal to 0, the image covers the
                    // whole page.
                    Matrix imageMatrix = new Matrix(new[] { rect.URX - rect.LLX, 0, 0,
                    rect.URY - rect.LLY, rect.LLX, rect.LLY });
                    page1.Contents.Add(new Aspose.Pdf.Operators.ConcatenateMatrix(imageMatrix));

                    // Resources.Images is 1-based, so the index Count selects the image that was
                    // just added.
                    XImage ximage = page1.Resources.Images[page1.Resources.Images.Count];
                    page1.Contents.Add(new Aspose.Pdf.Operators.Do(ximage.Name));

                    page1.Contents.Add(new Aspose.Pdf.Operators.GRestore());

                    // Reports progress after each page as i of count; the remaining arguments pass
                    // straight through to ProgressReporter.
                    if (progress != null)
                        progress.UpdateProgress(i, count, 80, false);
                    i += 1;
                }

                // Reuses the source password as both the user and owner password, together with
                // the source's permissions and crypto algorithm, so the output is protected the
                // same way as the input.
                if (((string)password).Length > 0)
                    doc1.Encrypt((string)password, (string)password, (Aspose.Pdf.Permissions)doc.Permissions, doc.CryptoAlgorithm.Value);
                doc1.Save((string)outputFile);
                // An empty string means success; any exception is returned as its full text
                // instead of being thrown.
                return "";
            }
            catch (Exception e)
            {
                return e.ToString();
            }
        }


        // 每页居中加旋转45度的半透明图片水印, 宽度按页面短边缩放
        public static void ApplyImageStamps(object document, object imageFile)
        {
            // Reads the image's native size once from a throwaway stamp; that ratio sizes the
            // stamp on every page.
            double stampSizeX = 0, stampSizeY = 0;
            int i;
            {
                ImageStamp sizeStamp = new ImageStamp(imageFile as string);
                stampSizeX = sizeStamp.Width;
                stampSizeY = sizeStamp.Height;
            }
            Document doc = (Document)document;

            i = 1;
            while (i <= doc.Pages.Count)
            {
                {
                    // A new stamp is built for each page because its size depends on that page's
                    // crop box.
                    ImageStamp stamp = new ImageStamp(imageFile as string);
                    stamp.Background = false;
                    stamp.Opacity = 0.5;
                    stamp.RotateAngle = 45;
                    stamp.VerticalAlignment = VerticalAlignment.Center;
                    stamp.HorizontalAlignment = HorizontalAlignment.Center;
                    double cropWidth = doc.Pages[i].CropBox.Width;
                    double cropHeight = doc.Pages[i].CropBox.Height;
                    // The width takes the shorter side of the crop box and the height keeps the
                    // image ratio; a 612x792 page with a 200x100 image gives width 612 and height
                    // 100*612/200 = 306.
                    if (cropWidth < cropHeight)
                    {
                        stamp.Width = cropWidth;
                        stamp.Height = stampSizeY * (cropWidth / stampSizeX);
                    }
                    else
                    {
                        stamp.Width = cropHeight;
                        stamp.Height = stampSizeY * (cropHeight / stampSizeX);
                    }
                    doc.Pages[i].AddStamp(stamp);
                }

                i++;
            }
        }


        // 按指定尺寸缩放每页内容, 只指定宽或高时按页面比例计算另一个
        public static void ResizePageContents(object document, double width, double height)
        {
            // Values at or below 1e-7 count as not given; when neither is given, no page changes.
            if (width <= 0.0000001 && height <= 0.0000001)
                return;

            Document doc = (Document)document;
            int pageIndex = 1;

            while (pageIndex <= doc.Pages.Count)
            {
                double pageWidth = doc.Pages[pageIndex].CropBox.Width;
                double pageHeight = doc.Pages[pageIndex].CropBox.Height;
                double newWidth = width;
                double newHeight = height;
                // With only a width, the height follows the page ratio: width 300 on a 600x800
                // page gives 300/600*800 = 400. Only a height works the other way round. When both
                // are given, they are used as they are, whatever the page ratio.
                if (width > 0.0000001 && height <= 0.0000001)
                {
                    newHeight = newWidth / pageWidth * pageHeight;
                }
                else if (width <= 0.0000001 && height > 0.0000001)
                {
                    newWidth = newHeight / pageHeight * pageWidth;
                }

                PdfFileEditor pdfFileEditor = new PdfFileEditor();
                // The arguments are the left margin, content width, right margin, top margin,
                // content height and bottom margin; zero margins make the content fill the new
                // size.
                PdfFileEditor.ContentsResizeParameters paras = new PdfFileEditor.ContentsResizeParameters(
                    PdfFileEditor.ContentsResizeValue.Units(0),
                    PdfFileEditor.ContentsResizeValue.Units(newWidth),
                    PdfFileEditor.ContentsResizeValue.Units(0),
                    PdfFileEditor.ContentsResizeValue.Units(0),
                    PdfFileEditor.ContentsResizeValue.Units(newHeight),
                    PdfFileEditor.ContentsResizeValue.Units(0));

                int[] pages = new[] { pageIndex };
                pdfFileEditor.ResizeContents(doc, pages, paras);
                // The page box is set to the same size after the contents are resized, so the page
                // and its content stay the same size.
                doc.Pages[pageIndex].SetPageSize(newWidth, newHeight);

                pageIndex++;
            }
        }


        // 路径过长时缩写名称
        public static string MaskString(object basePath, object name)
        {
            string result = (string)name;
            // Shortens only when the base path length + name length + 5 exceeds 256 and the name
            // has more than 9 characters. It keeps the first 4 and last 2 characters around
            // localized string 16; a 250-character base with a 12-character name gives 267 > 256,
            // so the name is shortened.
            if (((string)basePath).Length + result.Length + 5 > 256 && result.Length > 9)
            {
                result = result.Substring(0, 4) + LocalizedStrings.StringTable.GetString(16) + result.Substring(result.Length - 2, 2);
            }
            return result;
        }


        // 将多页排到一页上(N-up)
        public static bool LayoutPagesNUp(object document, object inputFile, object outputFile, int rows, int columns, bool fitPageSize)
        {
            PageSize pageSize = null;
            PdfFileEditor init;
            Dictionary<int, double> rowWidth;
            Dictionary<int, double> colHeight;
            double maxRowWidth, maxColHeight;
            int row, col, index;
            // Returns false without writing any file when there is no document or no input path.
            if (document == null)
                return false;
            if (((string)inputFile).Length == 0)
                return false;

            Document doc = (Document)document;
            // The defaults are one column and as many rows as pages, which stacks every page in a
            // single column.
            if (columns <= 0)
                columns = 1;
            if (rows <= 0)
                rows = doc.Pages.Count;

            // 重算页面尺寸
            if (fitPageSize)
            {
                rowWidth = new Dictionary<int, double>();
                colHeight = new Dictionary<int, double>();
                // Pages are placed row by row at index (row-1)*columns+col, so with 3 columns, row
                // 2 col 1 is page 4. Crop widths are summed per row and crop heights per column,
                // and indexes past the page count are skipped.
                for (row = 1; row <= rows; row++)
                {
                    if (rowWidth.ContainsKey(row) == false)
                        rowWidth.Add(row, 0);
                    for (col = 1; col <= columns; col++)
                    {
                        index = (row - 1) * columns + col;
                        if (index <= doc.Pages.Count)
                        {
                            if (colHeight.ContainsKey(col) == false)
                                colHeight.Add(col, 0);
                            rowWidth[row] = rowWidth[row] + doc.Pages[index].CropBox.Width;
                            colHeight[col] = colHeight[col] + doc.Pages[index].CropBox.Height;
                        }
                    }
                }

                // The sheet size is the widest row by the tallest column, so every row and every
                // column fits on it.
                maxRowWidth = 0;
                maxColHeight = 0;
                foreach (var item in rowWidth)
                {
                    if (maxRowWidth < item.Value)
                        maxRowWidth = item.Value;
                }
                foreach (var item in colHeight)
                {
                    if (maxColHeight < item.Value)
                        maxColHeight = item.Value;
                }

                pageSize = new PageSize((float)maxRowWidth, (float)maxColHeight);
            }

            // The document is written to inputFile and disposed, so callers must not use it after
            // this call; MakeNUp then reads that saved file.
            doc.Save((string)inputFile, SaveFormat.Pdf);
            doc.Dispose();

            init = new PdfFileEditor();

            if (fitPageSize)
            {
                // The result is MakeNUp's success flag, using the computed sheet size when
                // fitPageSize is set.
                return init.MakeNUp((string)inputFile, (string)outputFile, columns, rows, pageSize);
            }
            else
            {
                return init.MakeNUp((string)inputFile, (string)outputFile, columns, rows);
            }
        }

        // 指定页数
        public static HashSet<int> ParsePageSelection(object selection, int pageCount)
        {
            // The set removes duplicates, so overlapping items such as 2,1-3 add page 2 once.
            HashSet<int> results = new HashSet<int>();

            // 特殊关键字：all 全部, odd 奇数页, even 偶数页
            selection = ((string)selection).ToLower();
            // Keywords are matched after lowercasing but before trimming, so they must be exact
            // apart from case.
            if ((string)selection == "all")
            {
                for (int j1 = 1; j1 <= pageCount; j1++)
                {
                    results.Add(j1);
                }
            }
            else if ((string)selection == "odd")
            {
                for (int i = 1; i <= pageCount; i += 2)
                {
                    results.Add(i);
                }
            }
            else if ((string)selection == "even")
            {
                for (int i = 2; i <= pageCount; i += 2)
                {
                    results.Add(i);
                }
            }
            else
            {
                selection = ((string)selection).Trim();
                // 1,3,5-10
                foreach (string item in ((string)selection).Split(','))
                {
                    string[] nums = item.Split('-');
                    if (nums.Length == 1)
                    {
                        int pageNumber = System.Convert.ToInt32(nums[0]);
                        if (pageNumber >= 1 && pageNumber <= pageCount)
                        {
                            results.Add(pageNumber);
                        }
                    }
                    else if (nums.Length == 2)
                    {
                        int start = System.Convert.ToInt32(nums[0]);
                        int end = System.Convert.ToInt32(nums[1]);
                        for (int pageNumber = start; pageNumber <= end; pageNumber++)
                        {
                            if (pageNumber >= 1 && pageNumber <= pageCount)
                            {
                                results.Add(pageNumber);
                            }
                        }
                    }
                }
            }

            return results;
        }

        // 提取指定页数
        public static Document MergeDocuments(object inputFile, object password, object pageNumbers)
        {
            Document doc;
            if (((string)password).Length > 0)
            {
                doc = new Document((string)inputFile, (string)password);
            }
            else
            {
                doc = new Document((string)inputFile);
            }

            // When the selection covers every page, the opened document is returned as it is.
            // Otherwise the kept pages are added to a new document in source order, whatever order
            // the selection listed them in.
            HashSet<int> keepPages = ParsePageSelection(pageNumbers, doc.Pages.Count);
            if (keepPages.Count == doc.Pages.Count)
            {
                return doc;
            }
            Document newdoc = new Document();

            for (int dIndex = 1; dIndex <= doc.Pages.Count; dIndex++)
            {
                if (keepPages.Contains(dIndex))
                {
                    newdoc.Pages.Add(doc.Pages[dIndex]);
                }
            }
            return newdoc;
        }

        // 获取文件大小
        public static long GetFileSize(object path)
        {
            long length;
            // An empty path or a missing file gives 0 rather than an error.
            if (((string)path).Length > 0 && File.Exists(path as string))
            {
                length = (new FileInfo(path as string)).Length;
            }
            else
            {
                length = 0;
            }
            return length;
        }

        // 将 1,3,10 这类字符串转为排序去重的List
        public static List<int> ParsePageNumbers(object text)
        {
            List<int> result = new List<int>();
            HashSet<int> hisPages = new HashSet<int>();
            // CRLF pairs are removed before splitting. Empty items are skipped, zero and negative
            // numbers dropped, and duplicates kept once, then the list is sorted ascending:
            // 10,3,3,,0 gives [3,10].
            text = ((string)text).Replace("\r\n", "");
            string[] list = ((string)text).Split(',');
            foreach (var num in list)
            {
                if (num.Length > 0)
                {
                    int item = System.Convert.ToInt32(num);
                    if (item > 0)
                    {
                        if (hisPages.Contains(item) == false)
                        {
                            result.Add(item);
                            hisPages.Add(item);
                        }
                    }
                }
            }
            result.Sort();
            return result;
        }

        // 是否为支持转换的文件格式
        public static bool IsSupportedFormat(object extension)
        {
            if (SupportedFormats.Count == 0)
            {
                SupportedFormats.Add(".xlsx");
                SupportedFormats.Add(".xls");
                SupportedFormats.Add(".csv");
                SupportedFormats.Add(".docx");
                SupportedFormats.Add(".doc");
                SupportedFormats.Add(".pptx");
                SupportedFormats.Add(".ppt");
            }
            // Matches the lowercased extension including its dot, so .DOCX matches and docx does
            // not.
            return SupportedFormats.Contains(((string)extension).ToLower());
        }


        /// <summary>
        /// Null or empty input returns null. The key is the UTF-8 bytes of the key string, so that
        /// byte count must be a valid AES key size (16, 24 or 32) or setting Key throws. Zero
        /// padding pads the last block with zero bytes, so the output length is a multiple of 16.
        /// </summary>
        public static byte[] EncryptBytes(object bytesData, object key)
        {
            if (bytesData == null || ((byte[])bytesData).Length == 0)
            {
                return null;
            }
            RijndaelManaged aesProvider = new RijndaelManaged();
            aesProvider.Key = Encoding.UTF8.GetBytes(key as string);
            aesProvider.Mode = CipherMode.ECB;
            aesProvider.Padding = PaddingMode.Zeros;
            return aesProvider.CreateEncryptor()
                .TransformFinalBlock((byte[])bytesData, 0, ((byte[])bytesData).Length);
        }
        /// <summary>
        /// Uses the same key, mode and padding as EncryptBytes. Zero padding is not removed on
        /// decrypt, so the result keeps any zero bytes that padded the last block.
        /// </summary>
        public static byte[] DecryptBytes(object bytesData, object key)
        {
            if (bytesData == null || ((byte[])bytesData).Length == 0)
            {
                return null;
            }
            RijndaelManaged aesProvider = new RijndaelManaged();
            aesProvider.Key = Encoding.UTF8.GetBytes(key as string);
            aesProvider.Mode = CipherMode.ECB;
            aesProvider.Padding = PaddingMode.Zeros;
            return aesProvider.CreateDecryptor()
                .TransformFinalBlock((byte[])bytesData, 0, ((byte[])bytesData).Length);
        }

        // 求字符串的MD5
        public static string ComputeMd5Hash(object input)
        {
            MD5 md5 = MD5.Create();
            // Hashes the UTF-8 bytes of the string, and the 16-byte digest becomes 32 lowercase
            // hex characters.
            byte[] md5Bytes = md5.ComputeHash(Encoding.UTF8.GetBytes((string)input));
            return BytesToHexString(md5Bytes);
        }

        // 将二进制数组转16进制字符串
        private static string BytesToHexString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                // The x2 format writes two lowercase, zero-padded hex digits per byte, so the byte
                // 10 becomes 0a.
                sb.Append(bytes[i].ToString("x2"));
            }

            return sb.ToString();
        }
    }
}
