using System;
using System.Drawing;

namespace DordeRo.Forms
{
	/// <summary>
	/// A class for caching PDF page images.
	/// </summary>
	public class CachedPageImage : IDisposable
	{
		#region Member Variables

		private double scale;
		private Image image;

		#endregion

		#region Construction

		/// <summary>
		/// Creates a new <see cref="CachedPageImage"/>.
		/// </summary>
		/// <param name="scale">Image scalling factor.</param>
		/// <param name="image">Image.</param>
		public CachedPageImage(float scale, Image image)
		{
			// Rounding to five places lets scales reached by different float arithmetic still
			// match. For example, 1.2500001 and 1.25 are both stored as 1.25.
			this.scale = Math.Round(scale, 5);
			this.image = image;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the image.
		/// </summary>
		/// <value>The image.</value>
		public Image Image
		{
			get { return image; }
		}

		#endregion

		#region Behaviour

		/// <summary>
		/// Gets a value indicating whether this instance matches the specified scale.
		/// </summary>
		/// <param name="scale">The scale.</param>
		/// <returns>
		/// 	<c>true</c> if this instance matches; otherwise, <c>false</c>.
		/// </returns>
		public bool Matches(float scale)
		{
			// The argument is rounded the same way as the stored scale, so equality means the same
			// five-place value.
			double newScale = Math.Round(scale, 5);
			if (this.scale == newScale)
			{
				return true;
			}
			return false;
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			if (image != null)
			{
				image.Dispose();
				// Nulling makes a second Dispose harmless. After disposal, Image returns null.
				image = null;
			}
		}

		#endregion
	}
}
