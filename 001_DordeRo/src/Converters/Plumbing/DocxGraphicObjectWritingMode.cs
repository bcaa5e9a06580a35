/*
 * Which Word version compatibility to target when writing DOCX graphic objects.
 */
using System.Windows.Forms;
using DordeRo.Interop;

namespace DordeRo.Converters.Plumbing
{
    public enum DocxGraphicObjectWritingMode
    {
        Compatible2007And2010,
        Compatible2007,
        Compatible2010
    }
}
