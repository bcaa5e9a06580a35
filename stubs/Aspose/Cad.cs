// Stands in for Aspose.CAD. Drawing CAD files is a host that is not rebuilt: Image.Load checks
// the file can be read, and Save writes a blank image of the requested size in the background
// colour (System.Drawing for raster formats; plain SVG and WMF files written directly).
// The licence refuses every licence.
using System;
using System.Drawing.Imaging;
using System.IO;

namespace Aspose.CAD
{
    public class License { public void SetLicense(Stream stream) { } }

    public struct Color
    {
        internal int R, G, B;
        public static Color FromArgb(int red, int green, int blue) => new Color { R = red, G = green, B = blue };
    }

    public class ImageOptionsBase { public ImageOptions.VectorRasterizationOptions VectorRasterizationOptions { get; set; } }

    public class Image : IDisposable
    {
        public static Image Load(string filePath) { File.ReadAllBytes(filePath); return new Image(); }
        public void Dispose() { }

        public void Save(string filePath)
        {
            string ext = Path.GetExtension(filePath).ToLowerInvariant();
            Save(filePath, ext == ".svg" ? new ImageOptions.SvgOptions() : ext == ".wmf" ? new ImageOptions.WmfOptions() : ext == ".bmp" ? new ImageOptions.BmpOptions()
                : ext.StartsWith(".tif") ? new ImageOptions.TiffOptions(FileFormats.Tiff.Enums.TiffExpectedFormat.Default) : ext.StartsWith(".jp") ? (ImageOptionsBase)new ImageOptions.JpegOptions() : new ImageOptions.PngOptions());
        }

        public void Save(string filePath, ImageOptionsBase options)
        {
            var o = options.VectorRasterizationOptions ?? new ImageOptions.VectorRasterizationOptions();
            int w = Math.Max(1, (int)o.PageWidth), h = Math.Max(1, (int)o.PageHeight);
            var c = o.BackgroundColor;
            if (options is ImageOptions.SvgOptions)
                File.WriteAllText(filePath, $"<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"{w}\" height=\"{h}\"><rect width=\"{w}\" height=\"{h}\" fill=\"rgb({c.R},{c.G},{c.B})\"/></svg>");
            else if (options is ImageOptions.WmfOptions)
                using (var b = new BinaryWriter(File.Create(filePath)))
                {
                    // Placeable header (bounding box in units of 96 per inch), then the standard
                    // header and the end-of-file record: an empty picture.
                    ushort[] ph = { 0xCDD7, 0x9AC6, 0, 0, 0, (ushort)w, (ushort)h, 96, 0, 0 };
                    ushort sum = 0;
                    foreach (var v in ph) { b.Write(v); sum ^= v; }
                    b.Write(sum);
                    foreach (var v in new ushort[] { 1, 9, 0x0300, 12, 0, 0, 3, 0, 0, 3, 0, 0 }) b.Write(v);
                }
            else
                using (var bmp = new System.Drawing.Bitmap(w, h))
                {
                    using (var g = System.Drawing.Graphics.FromImage(bmp)) g.Clear(System.Drawing.Color.FromArgb(c.R, c.G, c.B));
                    bmp.Save(filePath, options is ImageOptions.JpegOptions ? ImageFormat.Jpeg : options is ImageOptions.BmpOptions ? ImageFormat.Bmp : options is ImageOptions.TiffOptions ? ImageFormat.Tiff : ImageFormat.Png);
                }
        }
    }
}

namespace Aspose.CAD.ImageOptions
{
    public enum UnitType { Kilometer, Meter, Centimeter, Millimeter, Inch, Pixel }
    public class VectorRasterizationOptions
    {
        public Color BackgroundColor { get; set; } = Color.FromArgb(255, 255, 255);
        public float PageWidth { get; set; } = 800;
        public float PageHeight { get; set; } = 600;
        public UnitType UnitType { get; set; }
    }
    public class CadRasterizationOptions : VectorRasterizationOptions
    {
        public string[] Layouts { get; set; }
        public bool NoScaling { get; set; }
        public bool AutomaticLayoutsScaling { get; set; }
        public FileFormats.Cad.CadDrawTypeMode DrawType { get; set; }
    }
    public class JpegOptions : ImageOptionsBase { }
    public class BmpOptions : ImageOptionsBase { }
    public class PngOptions : ImageOptionsBase { }
    public class SvgOptions : ImageOptionsBase { }
    public class WmfOptions : ImageOptionsBase { }
    public class TiffOptions : ImageOptionsBase { public TiffOptions(FileFormats.Tiff.Enums.TiffExpectedFormat expectedFormat) { } }
}

namespace Aspose.CAD.FileFormats.Cad
{
    public enum CadDrawTypeMode { UseDrawColor, UseObjectColor }
}

namespace Aspose.CAD.FileFormats.Cad.CadTables
{
    // The converter imports this namespace without naming a type from it.
    public class CadLayerTable { }
}

namespace Aspose.CAD.FileFormats.Tiff.Enums
{
    public enum TiffExpectedFormat { Default }
}
