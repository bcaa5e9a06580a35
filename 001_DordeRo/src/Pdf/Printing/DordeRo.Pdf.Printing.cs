namespace DordeRo.Pdf.Printing
{
  /// <summary>
  /// Page scaling options
  /// </summary>
  public enum PrintPageScale
  {
    /// <summary>
    /// Fit the page to the printing area, margins specified 
    /// </summary>
    FitToPage,
    /// <summary>
    /// 25 percentage of size
    /// </summary>
    Percentages_25,
    /// <summary>
    /// 50 percentage of size
    /// </summary>
    Percentages_50,
    /// <summary>
    /// 75 percentage of size
    /// </summary>
    Percentages_75,
    /// <summary>
    /// At 100 percentage, this is the actual size
    /// </summary>
    ActualSize,
    /// <summary>
    /// 125 percentage of size
    /// </summary>
    Percentages_125,
    /// <summary>
    /// 150 percentage of size
    /// </summary>
    Percentages_150,
    /// <summary>
    /// 175 percentage of size
    /// </summary>
    Percentages_175,
    /// <summary>
    /// 200 percentage of size
    /// </summary>
    Percentages_200
  }
}
