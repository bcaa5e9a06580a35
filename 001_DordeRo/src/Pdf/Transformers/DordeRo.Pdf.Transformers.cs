namespace DordeRo.Pdf.Transformers
{
  /// <summary>
  /// An enum containing all transformers currently in the framework
  /// </summary>
  public enum PdfTransformerType
  {
    /// <summary>
    /// The first member names the base transformer and the others its concrete kinds; keep member
    /// order, since the values are positions.
    /// </summary>
    PdfTransformer,
    IRecognize,
    ImageWatermarkTransformer,
    TextWatermarkTransformer,
    PasswordSecurityTransformer,
    CertificateSecurityTransformer,
    OcrTransformer
  }

  /// <summary>
  /// An enum containing all available ITransformationResult types
  /// </summary>
  public enum TransformationResultType
  {
    /// <summary>
    /// The first member names the result interface, the others its implementations.
    /// </summary>
    ITransformationResult,
    TransformationResult,
    OCRTransformationResult
  }
}
