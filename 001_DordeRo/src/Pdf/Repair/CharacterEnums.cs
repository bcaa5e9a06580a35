/*
 * Defines a combinable bit-flag classification of PDF characters and an enum naming the text
 * encodings that the repair code tells apart.
 */
namespace DordeRo.Pdf.Repair
{
    [System.Flags]
    internal enum CharacterClass
    {
        None = 0,
        Delimiter = 1 << 0,
        WhiteSpace = 1 << 1,
        Digit = 1 << 2,
        OctalDigit = 1 << 3,
        HexDigit = 1 << 4,
        LowerHexLetter = 1 << 5,
        NumberPrefix = 1 << 6,
    }

    internal enum EncodingType
    {
        Unknown,
        PDFDocEncoding,
        WinAnsi
    }
}
