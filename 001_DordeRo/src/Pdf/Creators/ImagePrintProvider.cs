using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

using DordeRo.Plumbing;
using DordeRo.Pdf.Creators.Plumbing;
using System.Drawing;

namespace DordeRo.Pdf.Creators
{
	/// <summary>
	/// API for converting image files to PDF.
	/// </summary>
	public class ImagePrintProvider : GenericPrintProvider
	{

		/// <summary>
		/// Creates the image printer object. 
		/// </summary>
		public ImagePrintProvider() :
		base(LicensePermissions.PdfToWord | LicensePermissions.PdfTools | LicensePermissions.PdfFree)
		{
		}

		public override string SupportedExtensions
		{
			get
			{
				return supportedExtensions;
			}
		}

		/// <summary>
		/// The bars at both ends let Contains match whole extensions only: "|.tif|" matches, ".t"
		/// alone never does.
		/// </summary>
		internal static string supportedExtensions = "|.jpg|.jpeg|.gif|.png|.bmp|.tif|.tiff|.jp2|.j2k|";

		/// <summary>
		/// Returns true for anything that is not .jpg or .jpeg, and for JPEGs whose pixel format is
		/// one of the RGB or grayscale formats listed. Every other JPEG is treated as CMYK. The
		/// bitmap is disposed at once so the source file is not held open.
		/// </summary>
		private bool IsFileNotCMYKJpeg(string imagePath)
		{
			if (Path.GetExtension(imagePath).ToUpperInvariant() != ".JPG" &&
				Path.GetExtension(imagePath).ToUpperInvariant() != ".JPEG")
			{
				return true;
			}

			Bitmap bmp = new Bitmap(imagePath);
			PixelFormat pixelFormat = bmp.PixelFormat;
			bmp.Dispose();

			switch (pixelFormat)
			{
				case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
				case System.Drawing.Imaging.PixelFormat.Format16bppRgb565:
				case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
				case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
				case System.Drawing.Imaging.PixelFormat.Format48bppRgb:
				case System.Drawing.Imaging.PixelFormat.Format16bppGrayScale:
					// the file is not CMYK jpeg
					return true;
			}
			return false;
		}

		/// <summary>
		/// Prints files in the 'paths' collection to PDF.
		/// </summary>
		/// <param name="paths">Collection of files with above-stated acceptable extensions.</param>		
		public void Print(IEnumerable<String> paths)
		{
			// CMYK JPEGs are rewritten as temporary PNGs and the paths are joined with '|'. The
			// temp PNGs are deleted after base.Print returns.
			List<string> tempFiles = new List<string>();
			StringBuilder finalPathBuilder = new StringBuilder();
			foreach (string fp in paths)
			{
				string path = fp;
				// convert CMYK Jpeg to rgb png and include into the PDF
				if (!IsFileNotCMYKJpeg(path))
				{
					Bitmap bmp = new Bitmap(path);

					path = Utilities.CreateUniqueTempFileName(".png");
					bmp.Save(path, ImageFormat.Png);
					tempFiles.Add(path);
					
					// must dispose the bitmap after the file is written
					bmp.Dispose();
				}

				if (finalPathBuilder.Length != 0)
				{
					finalPathBuilder.Append("|");
				}
				finalPathBuilder.Append(path);
			}

			base.Print(finalPathBuilder.ToString());

			// delete temporary files
			foreach (string fileName in tempFiles)
			{
				Utilities.FileDelete(fileName);
			}
		}

		/// <summary>
		/// Prints the image at the 'path' location to PDF.
		/// </summary>
		/// <param name="path">Image acceptable extensions.</param>		
		public override void Print(string path)
		{			
			// A single path goes through the list overload so CMYK conversion still applies.
			List<string> paths = new List<string>();
			paths.Add(path);
			Print(paths);
		}
	}
}
