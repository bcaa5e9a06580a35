/*
 * Converts CAD drawings to other file formats through Aspose.CAD. ConvertAndSave passes the output
 * path straight to Image.Save. ConvertToImage first builds rasterization options in
 * ConfigureRasterization, then picks save options from the output extension. Both methods print
 * any exception message to the console and return -1 instead of throwing, and return 0 otherwise.
 */
using System;
using System.IO;
using Aspose.CAD.ImageOptions;
using Aspose.CAD.FileFormats.Cad.CadTables;

namespace ImageConversion
{
    class ImageConverter
    {
        public ImageConverter()
        {
            Core.Stubs.Placeholder.Initialize();
        }

        /// <summary>
        /// No rasterization options are passed here, unlike ConvertToImage; the target format is
        /// left to Image.Save and the output path.
        /// </summary>
        public int ConvertAndSave(string inp, string outp)
        {
            int result = 0;

            try
            {
                //Load the CAD file
                Aspose.CAD.Image image = (Aspose.CAD.Image)Aspose.CAD.Image.Load(inp);
                image.Save(outp);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// fmt carries the background colour packed as 0xRRGGBB, isBW selects draw-colour
        /// rendering, and w and h become the page size in centimetres.
        /// </summary>
        public int ConvertToImage(string inp, string outp, int fmt, bool isBW, int w, int h)
        {
            int result = 0;

            try
            {
                Aspose.CAD.Image image = (Aspose.CAD.Image)Aspose.CAD.Image.Load(inp);
                CadRasterizationOptions cro = new CadRasterizationOptions();
                ConfigureRasterization(ref cro, fmt, isBW, w, h);
                // ToLower makes the match case-insensitive, so "OUT.PNG" matches ".png"; ".jpeg"
                // or ".tiff" reach the exception branch.
                string ext = Path.GetExtension(outp).ToLower();

                if (ext == ".jpg")
                {
                    JpegOptions opts_jpeg = new JpegOptions();
                    opts_jpeg.VectorRasterizationOptions = cro;
                    image.Save(outp, opts_jpeg);
                }
                else if (ext == ".bmp")
                {
                    BmpOptions opts_bmp = new BmpOptions();
                    opts_bmp.VectorRasterizationOptions = cro;
                    image.Save(outp, opts_bmp);
                }
                else if (ext == ".png")
                {
                    PngOptions opts_png = new PngOptions();
                    opts_png.VectorRasterizationOptions = cro;
                    image.Save(outp, opts_png);
                }
                else if (ext == ".tif")
                {
                    Aspose.CAD.ImageOptions.TiffOptions opts_tiff = new Aspose.CAD.ImageOptions.TiffOptions(Aspose.CAD.FileFormats.Tiff.Enums.TiffExpectedFormat.Default);
                    opts_tiff.VectorRasterizationOptions = cro;
                    image.Save(outp, opts_tiff);
                }
                else if (ext == ".wmf")
                {
                    WmfOptions opts_wmf = new WmfOptions();
                    opts_wmf.VectorRasterizationOptions = cro;
                    image.Save(outp, opts_wmf);
                }
                else if (ext == ".svg")
                {
                    SvgOptions opts_svg = new SvgOptions();
                    opts_svg.VectorRasterizationOptions = cro;
                    image.Save(outp, opts_svg);
                }
                else
                {
                    // Thrown inside the try, so it becomes a console message and a -1 return.
                    throw new Exception("Wrong OUTPUT format");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = -1;
            }

            return result;
        }

        private static void ConfigureRasterization(ref CadRasterizationOptions cro, int fmt, bool isBW, int w, int h)
        {
            // Unpacks fmt as 0xRRGGBB; e.g. 0x00FF8000 gives red 255, grn 128, blu 0. The top byte
            // is masked off, and three-argument FromArgb yields an opaque colour.
            int blu = fmt & 0x000000FF;
            int grn = (fmt & 0x0000FF00) >> 8;
            int red = (fmt & 0x00FF0000) >> 16;

            cro.BackgroundColor = Aspose.CAD.Color.FromArgb(red, grn, blu);
            cro.PageWidth = w;
            cro.PageHeight = h;
            // Only the "Model" layout is rendered, without scaling or automatic layout fitting,
            // onto a w by h centimetre page.
            cro.Layouts = new string[] { "Model" };
            cro.UnitType = Aspose.CAD.ImageOptions.UnitType.Centimeter;
            cro.NoScaling = true;
            cro.AutomaticLayoutsScaling = false;
            // When isBW is true, entities are drawn in the draw colour. Otherwise they keep their
            // own object colours.
            cro.DrawType = isBW ? Aspose.CAD.FileFormats.Cad.CadDrawTypeMode.UseDrawColor : Aspose.CAD.FileFormats.Cad.CadDrawTypeMode.UseObjectColor;
        }
    }
}
