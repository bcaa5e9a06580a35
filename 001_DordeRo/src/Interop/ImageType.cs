/*
 * Interop pixel formats from 1bpp indexed to 32bpp ARGB; Unknown is zero.
 */
namespace DordeRo.Interop
{
    public enum ImageType
    {
        Unknown = 0,
        Format1bppIndexed = 1,
        Format4bppIndexed = 2,
        Format8bppIndexed = 3,
        Format24bppRgb = 4,
        Format32bppArgb = 5,
    };
}
