/*
 * Paints a list view item as a page thumbnail that keeps its aspect ratio, inside a gray shadow
 * and a white frame. It can add a selection fill, a bar along one edge marking an insertion point,
 * and the item text at the bottom. Draw has the shape of a DrawListViewItem handler and paints its
 * layers in this order: background, selection, insertion bar, framed image, caption. Later layers
 * cover earlier ones.
 */
using DordeRo;
using System.Windows.Forms;
using DordeRo.Model.Pdf.Pages;
using System.Drawing;

namespace DordeRo.Forms
{
    /// <summary>
    /// A ListViewItem that carries its page and insertion state, so the owning list can paint it
    /// through Draw.
    /// </summary>
    public class ThumbnailItem : ListViewItem
    {
        public ThumbnailItem(string text, int itemIndex)
            : base(text, itemIndex)
        {
        }

        #region Properties

        /// <summary>
        /// Draw reads this page's Thumbnail, so both must be set before the item is painted.
        /// </summary>
        public IPageHolder Page { get; set; }

        public bool Highlight { get; set; }

        /// <summary>
        /// Chooses which edge of the item gets the insertion bar in Draw; None draws no bar.
        /// </summary>
        public InsertionLocation InsertionMark { get; set; }

        #endregion

        #region Public Methods

        public void Draw(object sender, DrawListViewItemEventArgs e)
        {
            // DrawBackground paints with the item's BackColor, so setting it first gives a
            // disabled list a transparent background and an enabled list its own back color.
            if (!ListView.Enabled)
                this.BackColor = Color.FromKnownColor(KnownColor.Transparent);
            else
                this.BackColor = ListView.BackColor;

            e.DrawBackground();
            Rectangle backr = new Rectangle(e.Bounds.Location, e.Bounds.Size);
            Rectangle imgBounds = backr;
            if (Selected)
            {
                SolidBrush brush =
                  new SolidBrush(Color.FromArgb(173, 205, 225));
                e.Graphics.FillRectangle(brush, new Rectangle(e.Bounds.Location, e.Bounds.Size));
            }

            if (InsertionMark != InsertionLocation.None)
            {
                Rectangle insertionBackr
                  = new Rectangle(e.Bounds.Location, e.Bounds.Size);
                SolidBrush brushmark = new SolidBrush(Color.FromArgb(173, 205, 225));
                // The bar sits 4 pixels inside the item and is 8 pixels thick. For a 100x120 item
                // it spans 92x8 at the top or bottom, or 8x112 at the left or right.
                insertionBackr.Inflate(-4, -4);
                int INSERTION_BAR_THICKNESS = 8;

                switch (InsertionMark)
                {
                    case InsertionLocation.Top:
                        insertionBackr = new Rectangle(insertionBackr.Left,
                            insertionBackr.Top,
                            insertionBackr.Width,
                            INSERTION_BAR_THICKNESS);
                        break;
                    case InsertionLocation.Bottom:
                        insertionBackr = new Rectangle(insertionBackr.Left,
                            insertionBackr.Bottom - INSERTION_BAR_THICKNESS,
                            insertionBackr.Width,
                            INSERTION_BAR_THICKNESS);
                        break;
                    case InsertionLocation.Left:
                        insertionBackr = new Rectangle(insertionBackr.Left,
                            insertionBackr.Top,
                            INSERTION_BAR_THICKNESS,
                            insertionBackr.Height);
                        break;
                    case InsertionLocation.Right:
                        insertionBackr = new Rectangle(insertionBackr.Left + insertionBackr.Width - INSERTION_BAR_THICKNESS,
                            insertionBackr.Top,
                            INSERTION_BAR_THICKNESS,
                            insertionBackr.Height);
                        break;
                }
                e.Graphics.FillRectangle(brushmark, insertionBackr);
            }

            imgBounds.Inflate(-20, -20);

            Bitmap image = null;

            // Display the thumbnail if it has been received.
            image = Page.Thumbnail;
            int thumbWidth = image.Width;
            int thumbHeight = image.Height;

            int baseSide = 0;  // The height of the drawing area

            // The image area is inset 20 pixels per side, then narrowed to the thumbnail's ratio
            // and centered. Example: in a 100x100 area, a 60x90 thumbnail gives newW 66 and dx 17,
            // so the image is 66x100. A 90x60 thumbnail gives baseSide 100, newH 66, dx 0 and dy
            // 17, so the image is 100x66. The landscape width is taken from the area's height.
            if (thumbHeight > thumbWidth)
            {
                // Portrait
                double scale = 1.0 * thumbWidth / thumbHeight;
                int newW = (int)(imgBounds.Height * scale);

                int dx = (imgBounds.Width - newW + 1) / 2;

                imgBounds.Inflate(-dx, 0);
            }
            else
            {
                // Landscape
                double scale = 1.0 * thumbHeight / thumbWidth;
                baseSide = imgBounds.Height;
                int newH = (int)(baseSide * scale);

                int dx = (imgBounds.Width - baseSide + 1) / 2;
                int dy = (imgBounds.Height - newH + 1) / 2;

                imgBounds.Inflate(-dx, -dy);
            }

            // The gray outline is one pixel larger and shifted one pixel right and down. It
            // therefore shows as a shadow on the right and bottom, beyond the white frame drawn at
            // the image's own bounds.
            Pen shadow = new Pen(Color.Gray);
            Rectangle r = new Rectangle(imgBounds.Location, imgBounds.Size);
            r.Inflate(1, 1);
            r.Offset(1, 1);

            e.Graphics.DrawRectangle(shadow, r);
            e.Graphics.DrawRectangle(Pens.White, imgBounds);
            e.Graphics.DrawImage(image, imgBounds);

            imgBounds.Inflate(1, 1);

            TextFormatFlags flags = TextFormatFlags.Default;
            flags =  TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
            // The caption is the item's text, drawn bottom-centered within the item bounds over
            // everything painted before it.
            e.DrawText(flags);
        }

        #endregion
    }
}
