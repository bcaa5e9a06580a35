/*
 * Prints one page onto a printer Graphics by building a transform and passing it to
 * PdfPageDrawing.DrawPage. The two short overloads fix the scale mode to FitToPage or ActualSize.
 * The full overload picks an optional 90-degree rotation, converts page points to the device's
 * page unit, applies the requested scale and adds an optional centring offset.
 */
using System;
using System.Drawing;
using DordeRo.Model.Pdf.Pages;
using DordeRo.Pdf.Drawing;

namespace DordeRo.Pdf.Printing {

	#region PdfPagePrinting

	public class PdfPagePrinting {

		public static void FitAndPrintPage(Graphics printerDC, IPageHolder iPageHolder, SizeF printerPageBound, bool autodetectPageOrientation, bool centerOnPage) {
			PrintPage(printerDC, iPageHolder, printerPageBound, PrintPageScale.FitToPage, autodetectPageOrientation, centerOnPage);
		}
		public static void PrintPage(Graphics printerDC, IPageHolder iPageHolder, SizeF printerPageBound, bool autodetectPageOrientation, bool centerOnPage) {
			PrintPage(printerDC, iPageHolder, printerPageBound, PrintPageScale.ActualSize, autodetectPageOrientation, centerOnPage);
		}
		public static void PrintPage(Graphics printerDC, IPageHolder iPageHolder, SizeF printerPageBound, PrintPageScale pageScale, bool autodetectPageOrientation, bool centerOnPage) {

			bool usingRotationMatrix = false;
			// Rotation is chosen when the printer bound and the page disagree on being landscape.
			// For example, an 850×1100 bound starts false, and a 792×612 page flips it to true.
			// Equal width and height counts as portrait.
			if (autodetectPageOrientation) {
				usingRotationMatrix = printerPageBound.Width > printerPageBound.Height;
				if (iPageHolder.Width > iPageHolder.Height) {
					usingRotationMatrix = !usingRotationMatrix;
				}
			}

			float actualScale;
			// The factors treat page sizes as points of 1/72 inch. Millimeter gives 25.4/72, about
			// 0.353 per point, and Pixel uses the horizontal DPI, so 600 dpi gives about 8.33.
			switch (printerDC.PageUnit) {
				case GraphicsUnit.Display:
					actualScale = 100.0f / 72.0f;
					break;
				case GraphicsUnit.Inch:
					actualScale = 1.0f / 72.0f;
					break;
				case GraphicsUnit.Document:
					actualScale = 300.0f / 72.0f;
					break;
				case GraphicsUnit.Point:
					actualScale = 1.0f;
					break;
				case GraphicsUnit.Millimeter:
					actualScale = 25.4f / 72.0f;
					break;
				case GraphicsUnit.Pixel:
					actualScale = printerDC.DpiX / 72f;
					break;
				case GraphicsUnit.World:
				default:
					actualScale = 1.0f;
					break;
			}

			switch (pageScale) {
				case PrintPageScale.Percentages_25:
					actualScale *= 0.25f;
					break;
				case PrintPageScale.Percentages_50:
					actualScale *= 0.50f;
					break;
				case PrintPageScale.Percentages_75:
					actualScale *= 0.75f;
					break;
				case PrintPageScale.Percentages_125:
					actualScale *= 1.25f;
					break;
				case PrintPageScale.Percentages_150:
					actualScale *= 1.50f;
					break;
				case PrintPageScale.Percentages_175:
					actualScale *= 1.75f;
					break;
				case PrintPageScale.Percentages_200:
					actualScale *= 2.00f;
					break;
				// FitToPage replaces the unit factor with the smaller bound-to-page ratio,
				// swapping page sides when rotating. For example, bound 800×1000 and page 600×800
				// give min(1.333, 1.25) = 1.25. ActualSize has no case and keeps the unit factor.
				case PrintPageScale.FitToPage:
					actualScale = usingRotationMatrix ? Math.Min(printerPageBound.Width / iPageHolder.Height, printerPageBound.Height / iPageHolder.Width) : Math.Min(printerPageBound.Width / iPageHolder.Width, printerPageBound.Height / iPageHolder.Height);
					break;
			}

			System.Drawing.Drawing2D.Matrix matrix = null;
			if (usingRotationMatrix) {
				// Centring splits the leftover space evenly. With width 800 and a scaled width of
				// 750 the offset is 25, and it turns negative when the scaled page is wider than
				// the bound.
				float xdpage = centerOnPage ? ((printerPageBound.Width - (actualScale * iPageHolder.Height)) / 2) : 0;
				float ydpage = centerOnPage ? ((printerPageBound.Height - (actualScale * iPageHolder.Width)) / 2) : 0;

				// The steps are appended in order: move the page centre to the origin, rotate so
				// (x, y) becomes (−y, x), shift into the rotated box, then scale and offset.
				// Before scaling, corner (0,0) lands at (H,0) and corner (W,H) at (0,W).
				matrix = new System.Drawing.Drawing2D.Matrix(1.0f, 0.0f, 0.0f, 1.0f, -(iPageHolder.Width / 2.0f), -(iPageHolder.Height / 2.0f));
				matrix.Multiply(new System.Drawing.Drawing2D.Matrix(0f, 1f, -1f, 0f, 0.0f, 0.0f), System.Drawing.Drawing2D.MatrixOrder.Append);
				matrix.Multiply(new System.Drawing.Drawing2D.Matrix(1.0f, 0.0f, 0.0f, 1.0f, iPageHolder.Height / 2.0f, iPageHolder.Width / 2.0f), System.Drawing.Drawing2D.MatrixOrder.Append);
				matrix.Multiply(new System.Drawing.Drawing2D.Matrix(actualScale, 0.0f, 0.0f, actualScale, xdpage, ydpage), System.Drawing.Drawing2D.MatrixOrder.Append);
			} else {

				float xdpage = centerOnPage ? ((printerPageBound.Width - (actualScale * iPageHolder.Width)) / 2) : 0;
				float ydpage = centerOnPage ? ((printerPageBound.Height - (actualScale * iPageHolder.Height)) / 2) : 0;

				matrix = new System.Drawing.Drawing2D.Matrix(actualScale, 0.0f, 0.0f, actualScale, xdpage, ydpage);

			}

			// The last rectangle spans about ±1.7e38 on each axis, far beyond any page coordinate.
			PdfPageDrawing.DrawPage(printerDC, new RectangleF(0, 0, iPageHolder.Width, iPageHolder.Height), iPageHolder, new RectangleF(float.MinValue / 2, float.MinValue / 2, float.MaxValue, float.MaxValue), matrix);
		}
	}

	#endregion

}
