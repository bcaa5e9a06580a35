namespace DordeRo.Imaging.Plumbing
{
    /// <summary>
    /// Order of the values determines which layer ends up on top in the output.
    /// </summary>
    public enum ImageComponentOrder
    {
        /// <summary>
        /// Images placed on a different plane then text and then other graphics will be placed on top of text.
        /// </summary>
        ImagesVectorsText,
        /// <summary>
        /// Images placed on a different plane then text and then other graphics will be placed below text.
        /// </summary>
        ImagesTextVectors,
        /// <summary>
        /// Images are treated as text and placed in the same plane as text while vectors are placed on a different plane.
        /// </summary>
        ImagesVectorsSingleText,
        /// <summary>
        /// Images are treated as text and placed in the same plane as text while vectors are placed on a different plane that is placed below text.
        /// </summary>
        ImagesSingleTextVectors
    }

    public enum ImageComponents
    {
        All,
        TextOnly,
        ImagesOnly
    }

    /// <summary>
    /// PreserveOriginal is 7, the last value; Unknown is the zero value.
    /// </summary>
    public enum ImageCompression
    {
        Unknown,// = 0,
        ColorOrBetter,
        GrayOrBetter,
        Mono,
        FakeMono,
        RealGrayOrBetter,
        Lossless,
        PreserveOriginal// = 7
    }

    /// <summary>
    /// Powers of two, so the values can be OR-ed into a language mask, for example Japanese |
    /// Korean = 3.
    /// </summary>
    public enum TextLanguage
    {
        Unknown = 0,
        Japanese = 1,
        Korean = 2,
        SimplifiedChinese = 4,
        TraditionalChinese = 8,
        Greek = 16,
        Hebrew = 32,
        Arabic = 64
    }
}
