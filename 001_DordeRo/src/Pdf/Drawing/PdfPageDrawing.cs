/*
 * Draws one page onto a GDI+ Graphics in one of two ways, chosen by the holder's runtime type. A
 * PDF-backed page is rendered natively into the Graphics' device context, using the six elements
 * of the page-to-device matrix. An image-backed page is loaded from its file and drawn through a
 * temporary Graphics transform that also applies the holder's rotation. Both branches append
 * lastAppendMatrix to the caller's matrix in place, so that matrix is changed after the call. Any
 * other holder type throws InvalidOperationException.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DordeRo.Pdf.Interop;
using DordeRo.Model.Pdf;
using DordeRo.Model.Pdf.Pages;

namespace DordeRo.Pdf.Drawing
{
	public class PdfPageDrawing
	{
		/// <summary>
		/// Passes a new identity Matrix as lastAppendMatrix, so the append step leaves the
		/// page-to-device mapping as given.
		/// </summary>
		public static void DrawPage(Graphics graphics, RectangleF pageRectangle, IPageHolder pageHolder,
		                            RectangleF pageInvalidateRectangle, Matrix pdfPage2outDcMatrix)
		{
			DrawPage(graphics, pageRectangle, pageHolder, 
						pageInvalidateRectangle, pdfPage2outDcMatrix, new Matrix());
		}

		public static void DrawPage(Graphics graphics, RectangleF pageRectangle, IPageHolder pageHolder,
						            RectangleF pageInvalidateRectangle, Matrix pdfPage2outDcMatrix, Matrix lastAppendMatrix)
		{
			var pdfHolder = pageHolder as PdfPageHolder;
			var imageHolder = pageHolder as ImagePageHolder;
			if (null != pdfHolder)
			{
				using (new ThreadLock())
				{
					// Append means lastAppendMatrix is applied after the page-to-device mapping,
					// that is, last to each point.
					pdfPage2outDcMatrix.Multiply(lastAppendMatrix, MatrixOrder.Append);
					// Elements come in GDI+ order m11, m12, m21, m22, dx, dy, and are passed to
					// DrawToHDC in that order.
					var elements = pdfPage2outDcMatrix.Elements;
					var drawingInvalidateRect = pageInvalidateRectangle;

					// While the HDC is held, the Graphics must not be used for GDI+ drawing until
					// ReleaseHdc below.
					var graphicsHDC = graphics.GetHdc();

					using (var pdfSource = pdfHolder.Source)
					{
						using (var pdfDoc = pdfSource.Document)
						{
							var pdfPage = pdfDoc.GetPages()[pdfHolder.OriginalIndex];

							pdfPage.DrawToHDC(DrawingCore.GdiPlus, graphicsHDC,
								 elements[0], elements[1], elements[2], elements[3], elements[4], elements[5],
												 drawingInvalidateRect, CacheDrawingType.UseCache);

							graphics.ReleaseHdc(graphicsHDC);
						}
					}
				}
			}
			else if (null != imageHolder)
			{
				RectangleF imageRect;
				Matrix newMatrix;
				// Worked example for 90 on a 200x100 page: imageRect is 100x200, and (0,0) maps to
				// (-50,-100), then (100,-50), then (200,0); (100,200) maps to (50,100), then
				// (-100,50), then (0,100). The swapped image rectangle therefore fills the 200x100
				// page.
				switch (pageHolder.Rotation)
				{
					case 90:
						imageRect = new RectangleF(0, 0, pageRectangle.Height, pageRectangle.Width);
						newMatrix = new Matrix(1, 0, 0, 1, -pageRectangle.Height / 2, -pageRectangle.Width / 2);
						newMatrix.Multiply(new Matrix(0, 1, -1, 0, 0, 0), MatrixOrder.Append);
						newMatrix.Multiply(new Matrix(1, 0, 0, 1, pageRectangle.Width / 2, pageRectangle.Height / 2), MatrixOrder.Append);
						// Prepend applies the rotation in image space before the page-to-device
						// mapping.
						pdfPage2outDcMatrix.Multiply(newMatrix, MatrixOrder.Prepend);
						break;
					case -90:
					case 270:
						imageRect = new RectangleF(0, 0, pageRectangle.Height, pageRectangle.Width);
						newMatrix = new Matrix(1, 0, 0, 1, -pageRectangle.Height / 2, -pageRectangle.Width / 2);
						newMatrix.Multiply(new Matrix(0, -1, 1, 0, 0, 0), MatrixOrder.Append);
						newMatrix.Multiply(new Matrix(1, 0, 0, 1, pageRectangle.Width / 2, pageRectangle.Height / 2), MatrixOrder.Append);
						pdfPage2outDcMatrix.Multiply(newMatrix, MatrixOrder.Prepend);
						break;
					case -180:
					case 180:
						imageRect = new RectangleF(0, 0, pageRectangle.Width, pageRectangle.Height);
						newMatrix = new Matrix(1, 0, 0, 1, -pageRectangle.Width / 2, -pageRectangle.Height / 2);
						newMatrix.Multiply(new Matrix(-1, 0, 0, -1, 0, 0), MatrixOrder.Append);
						newMatrix.Multiply(new Matrix(1, 0, 0, 1, pageRectangle.Width / 2, pageRectangle.Height / 2), MatrixOrder.Append);
						pdfPage2outDcMatrix.Multiply(newMatrix, MatrixOrder.Prepend);
						break;
					// Any other value, 0 included, draws the image unrotated.
					default:
						imageRect = new RectangleF(0, 0, pageRectangle.Width, pageRectangle.Height);
						break;
				}

				pdfPage2outDcMatrix.Multiply(lastAppendMatrix, MatrixOrder.Append);
				// The previous transform is saved here and restored after drawing, so the caller's
				// Graphics keeps its own mapping.
				var oldMatrix = graphics.Transform;
				graphics.Transform = pdfPage2outDcMatrix;

				graphics.SmoothingMode = SmoothingMode.AntiAlias;
				graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
				graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

				// The image is read from disk on every draw and disposed right after.
				var image = Image.FromFile(imageHolder.Path);
				graphics.DrawImage(image, imageRect);
				image.Dispose();
				image = null;

				graphics.Transform = oldMatrix;
			}
			else
				throw new InvalidOperationException();
		}
	}
}
