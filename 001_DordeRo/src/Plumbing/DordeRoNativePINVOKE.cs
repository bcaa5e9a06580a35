/*
 * Turns raw native handles into managed wrapper objects of the most specific class the native side
 * reports. Each make factory returns null for a zero handle. Otherwise it builds a short-lived
 * probe wrapper of its declared base type, reads the native kind from it, disposes it, and wraps
 * the same pointer again in the subclass a switch picks, or in the base type when no case matches.
 * Every factory except makeIPdfToWordConverter replaces the caller's owner argument with true, and
 * makeContainerCollection and makeIPdfToWordConverter skip the probe and switch entirely. Many
 * factories repeat a subset of a wider factory's cases, so a caller asking for a narrower base
 * type still gets the same subclass for those kinds.
 */
using System;

// Same class as the global partial in DordeRoNativePINVOKE.cs; the factories below belong to it.
internal partial class DordeRoNativePINVOKE
{
  /// <summary>
  /// Picks a PDF annotation wrapper by its PdfObjectType. The declared return type is PdfAnnot, so
  /// callers cast to reach subclass members. For example, a handle whose kind is InkAnnot comes
  /// back as a PdfInkAnnot typed as PdfAnnot.
  /// </summary>
  public static DordeRo.Pdf.Plumbing.PdfAnnot makePdfAnnot(global::System.IntPtr cPtr, bool owner)
  {
    // The owner argument is overwritten before use, so whatever the caller passed, the wrapper
    // returned below is constructed with owner true.
    owner = true;
    DordeRo.Pdf.Plumbing.PdfAnnot ret = null;
    // A zero handle yields null at once, before any probe is built or GetObjectType is called.
    if (IntPtr.Zero == cPtr) return ret;
    // This probe wraps the handle with owner false and only serves to read the native kind. Every
    // branch of the switch disposes it before a new wrapper takes over the same pointer.
    ret = new DordeRo.Pdf.Plumbing.PdfAnnot(cPtr, false, false);
    // Each enum value may appear in only one case label, and the order of cases does not change
    // which one matches, so a new kind can be added anywhere in the list.
    switch (ret.GetObjectType())
    {
      case DordeRo.Pdf.Plumbing.PdfObjectType.TextAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfTextAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.FreeTextAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfFreeTextAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.LineAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfLineAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.SquareAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfSquareAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.CircleAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfCircleAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.PolygonAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfPolygonAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.PolyLineAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfPolyLineAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.HighlightAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfHighlightAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.UnderlineAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfUnderlineAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.SquigglyAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfSquigglyAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.StrikeOutAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfStrikeOutAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.StampAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfStampAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.CaretAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfCaretAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.InkAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfInkAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.FileAttachmentAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfFileAttachmentAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.SoundAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfSoundAnnot(cPtr, owner, true); break; }
      // MarkupAnnot has its own case, so a generic markup handle becomes PdfMarkupAnnot rather
      // than the plain PdfAnnot built by the default.
      case DordeRo.Pdf.Plumbing.PdfObjectType.MarkupAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfMarkupAnnot(cPtr, owner, true); break; }
      // The Link kind maps to PdfLink, which must derive from PdfAnnot for this assignment to
      // compile.
      case DordeRo.Pdf.Plumbing.PdfObjectType.Link: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfLink(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.PopupAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfPopupAnnot(cPtr, owner, true); break; }
      // Any kind without a case ends here as a fresh PdfAnnot. Unlike the probe, it gets the owner
      // flag set above and true as the third argument, like the subclass branches.
      default: { ret.Dispose();  ret = new DordeRo.Pdf.Plumbing.PdfAnnot(cPtr, owner, true); break; }
    }
    // For a non-zero handle ret is never null here, because every branch of the switch, default
    // included, assigns a new wrapper.
    return ret;
  }

  /// <summary>
  /// Narrower twin of makePdfAnnot. The same sixteen markup kinds map to the same subclasses, each
  /// of which must derive from PdfMarkupAnnot for the assignments to compile. Kinds it does not
  /// list, such as Link, PopupAnnot or MarkupAnnot itself, fall to the default and become a plain
  /// PdfMarkupAnnot.
  /// </summary>
  public static DordeRo.Pdf.Plumbing.PdfMarkupAnnot makePdfMarkupAnnot(global::System.IntPtr cPtr, bool owner)
  {
    // As in every factory but the last, the caller's owner flag is discarded and the result is
    // built with owner true.
    owner = true;
    DordeRo.Pdf.Plumbing.PdfMarkupAnnot ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    // The probe is a PdfMarkupAnnot with owner false. Its GetObjectType returns PdfObjectType
    // values, the same enum makePdfAnnot switches on.
    ret = new DordeRo.Pdf.Plumbing.PdfMarkupAnnot(cPtr, false, false);
    switch (ret.GetObjectType())
    {
      case DordeRo.Pdf.Plumbing.PdfObjectType.TextAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfTextAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.FreeTextAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfFreeTextAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.LineAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfLineAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.SquareAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfSquareAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.CircleAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfCircleAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.PolygonAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfPolygonAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.PolyLineAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfPolyLineAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.HighlightAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfHighlightAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.UnderlineAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfUnderlineAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.SquigglyAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfSquigglyAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.StrikeOutAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfStrikeOutAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.StampAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfStampAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.CaretAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfCaretAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.InkAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfInkAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.FileAttachmentAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfFileAttachmentAnnot(cPtr, owner, true); break; }
      case DordeRo.Pdf.Plumbing.PdfObjectType.SoundAnnot: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfSoundAnnot(cPtr, owner, true); break; }
      // Everything unmatched, including annotation kinds that are not markup, becomes a
      // PdfMarkupAnnot over the same pointer.
      default: { ret.Dispose();  ret = new DordeRo.Pdf.Plumbing.PdfMarkupAnnot(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Chooses an action wrapper from PdfObjectType. Only GoTo and Uri are told apart; every other
  /// kind yields a plain PdfAction.
  /// </summary>
  public static DordeRo.Pdf.Plumbing.PdfAction makePdfAction(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Pdf.Plumbing.PdfAction ret = null;
    // A zero handle returns null without probing.
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Pdf.Plumbing.PdfAction(cPtr, false, false);
    switch (ret.GetObjectType())
    {
      case DordeRo.Pdf.Plumbing.PdfObjectType.GoTo: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfGoTo(cPtr, owner, true); break; }
      // The Uri kind is wrapped as PdfUriDictionary, which must derive from PdfAction for the
      // assignment to compile.
      case DordeRo.Pdf.Plumbing.PdfObjectType.Uri: { ret.Dispose(); ret = new DordeRo.Pdf.Plumbing.PdfUriDictionary(cPtr, owner, true); break; }
      default: { ret.Dispose();  ret = new DordeRo.Pdf.Plumbing.PdfAction(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Chooses a transformation result wrapper from TransformationResultType. ITransformationResult
  /// is instantiated with new here, so it is a class with a pointer constructor, not a C#
  /// interface, and both result classes derive from it.
  /// </summary>
  public static DordeRo.Pdf.Transformers.ITransformationResult makeITransformationResult(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Pdf.Transformers.ITransformationResult ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Pdf.Transformers.ITransformationResult(cPtr, false, false);
    // GetObjectType on this probe returns TransformationResultType, not PdfObjectType, so only the
    // two result kinds below can match.
    switch (ret.GetObjectType())
    {
      case DordeRo.Pdf.Transformers.TransformationResultType.TransformationResult: { ret.Dispose(); ret = new DordeRo.Pdf.Transformers.TransformationResult(cPtr, owner, true); break; }
      // An OCR result handle comes back as OCRTransformationResult, typed as
      // ITransformationResult.
      case DordeRo.Pdf.Transformers.TransformationResultType.OCRTransformationResult: { ret.Dispose(); ret = new DordeRo.Pdf.Transformers.OCRTransformationResult(cPtr, owner, true); break; }
      default: { ret.Dispose();  ret = new DordeRo.Pdf.Transformers.ITransformationResult(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Chooses a transformer wrapper from PdfTransformerType. Six kinds have cases, and anything else
  /// becomes a plain PdfTransformer.
  /// </summary>
  public static DordeRo.Pdf.Transformers.PdfTransformer makePdfTransformer(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Pdf.Transformers.PdfTransformer ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Pdf.Transformers.PdfTransformer(cPtr, false, false);
    switch (ret.GetObjectType())
    {
      // OcrTransformer is matched directly here. makeIRecognize matches the same kind to the same
      // class when the caller asks for the narrower IRecognize type.
      case DordeRo.Pdf.Transformers.PdfTransformerType.OcrTransformer: { ret.Dispose(); ret = new DordeRo.Pdf.Transformers.OcrTransformer(cPtr, owner, true); break; }
      // The IRecognize kind gets the IRecognize wrapper itself, which is also the base that
      // makeIRecognize falls back to.
      case DordeRo.Pdf.Transformers.PdfTransformerType.IRecognize: { ret.Dispose(); ret = new DordeRo.Pdf.Transformers.IRecognize(cPtr, owner, true); break; }
      case DordeRo.Pdf.Transformers.PdfTransformerType.ImageWatermarkTransformer: { ret.Dispose(); ret = new DordeRo.Pdf.Transformers.ImageWatermarkTransformer(cPtr, owner, true); break; }
      case DordeRo.Pdf.Transformers.PdfTransformerType.TextWatermarkTransformer: { ret.Dispose(); ret = new DordeRo.Pdf.Transformers.TextWatermarkTransformer(cPtr, owner, true); break; }
      // Both security transformers, password and certificate, are separate kinds with separate
      // wrappers.
      case DordeRo.Pdf.Transformers.PdfTransformerType.PasswordSecurityTransformer: { ret.Dispose(); ret = new DordeRo.Pdf.Transformers.PasswordSecurityTransformer(cPtr, owner, true); break; }
      case DordeRo.Pdf.Transformers.PdfTransformerType.CertificateSecurityTransformer: { ret.Dispose(); ret = new DordeRo.Pdf.Transformers.CertificateSecurityTransformer(cPtr, owner, true); break; }
      default: { ret.Dispose();  ret = new DordeRo.Pdf.Transformers.PdfTransformer(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Narrow lookup for the recognizer branch. Only OcrTransformer is told apart, so OcrTransformer
  /// must derive from IRecognize.
  /// </summary>
  public static DordeRo.Pdf.Transformers.IRecognize makeIRecognize(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Pdf.Transformers.IRecognize ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Pdf.Transformers.IRecognize(cPtr, false, false);
    // The probe reports a PdfTransformerType. A value such as TextWatermarkTransformer has no case
    // here and would still produce an IRecognize wrapper.
    switch (ret.GetObjectType())
    {
      case DordeRo.Pdf.Transformers.PdfTransformerType.OcrTransformer: { ret.Dispose(); ret = new DordeRo.Pdf.Transformers.OcrTransformer(cPtr, owner, true); break; }
          // Every kind but OcrTransformer, IRecognize itself included, ends as a plain IRecognize
          // with owner true.
          default: { ret.Dispose();  ret = new DordeRo.Pdf.Transformers.IRecognize(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Chooses a fill wrapper. Unlike the other factories, it reads the kind from the probe's
  /// FillType property instead of calling GetObjectType.
  /// </summary>
  public static DordeRo.Model.Plumbing.FillStyle makeFillStyle(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Plumbing.FillStyle ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Model.Plumbing.FillStyle(cPtr, false, false);
    // FillType is read while the probe is alive. For example, a value of Gradient leads to a
    // GradientFill over the same pointer.
    switch (ret.FillType)
    {
      case DordeRo.Model.Plumbing.FillStyleType.Solid: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.SolidFill(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.FillStyleType.Gradient: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.GradientFill(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.FillStyleType.Image: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.ImageFill(cPtr, owner, true); break; }
      // Fill types other than Solid, Gradient and Image yield the FillStyle base.
      default: { ret.Dispose();  ret = new DordeRo.Model.Plumbing.FillStyle(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Only Bezier segments have a dedicated wrapper. All other segment kinds stay GraphicSegment.
  /// </summary>
  public static DordeRo.Model.Plumbing.GraphicSegment makeGraphicSegment(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Plumbing.GraphicSegment ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    // The probe reports a GraphicSegmentType, and the switch below compares only against
    // BezierGraphicSegment.
    ret = new DordeRo.Model.Plumbing.GraphicSegment(cPtr, false, false);
    switch (ret.GetObjectType())
    {
      case DordeRo.Model.Plumbing.GraphicSegmentType.BezierGraphicSegment: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.BezierGraphicSegment(cPtr, owner, true); break; }
      default: { ret.Dispose();  ret = new DordeRo.Model.Plumbing.GraphicSegment(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Covers the export format options, PdfOptions and the ExportOptions base. A WordOptions handle
  /// requested as Options becomes the same WordOptions class that makeExportOptions would build.
  /// </summary>
  public static DordeRo.Model.Plumbing.Options makeOptions(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Plumbing.Options ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    // GetObjectType on the Options probe returns OptionsType, the enum makeExportOptions also
    // switches on.
    ret = new DordeRo.Model.Plumbing.Options(cPtr, false, false);
    switch (ret.GetObjectType())
    {
      case DordeRo.Model.Plumbing.OptionsType.WordOptions: { ret.Dispose(); ret = new DordeRo.Model.Export.WordOptions(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.OptionsType.TxtOptions: { ret.Dispose(); ret = new DordeRo.Model.Export.TxtOptions(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.OptionsType.HtmlOptions: { ret.Dispose(); ret = new DordeRo.Model.Export.HtmlOptions(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.OptionsType.ExcelOptions: { ret.Dispose(); ret = new DordeRo.Model.Export.ExcelOptions(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.OptionsType.PowerPointOptions: { ret.Dispose(); ret = new DordeRo.Model.Export.PowerPointOptions(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.OptionsType.MarkdownOptions: { ret.Dispose(); ret = new DordeRo.Model.Export.MarkdownOptions(cPtr, owner, true); break; }
      // PdfOptions sits in DordeRo.Model, not in Export like the other option types, but it
      // is still chosen from the same OptionsType enum.
      case DordeRo.Model.Plumbing.OptionsType.PdfOptions: { ret.Dispose(); ret = new DordeRo.Model.PdfOptions(cPtr, owner, true); break; }
      // ExportOptions needs an explicit case here because this factory's default is the Options
      // base. Without it, such handles would become plain Options.
      case DordeRo.Model.Plumbing.OptionsType.ExportOptions: { ret.Dispose(); ret = new DordeRo.Model.Export.ExportOptions(cPtr, owner, true); break; }
      default: { ret.Dispose();  ret = new DordeRo.Model.Plumbing.Options(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Widest of the model factories. Every kind listed by makeStyleTemplate, makeTextStyleTemplate,
  /// makeShape, makeHyperlink and makeSolidCollection appears here mapped to the same class. Only
  /// kinds outside a narrower factory's list can come out differently there.
  /// </summary>
  public static DordeRo.Model.Plumbing.SolidObject makeSolidObject(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Plumbing.SolidObject ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Model.Plumbing.SolidObject(cPtr, false, false);
    // GetObjectType returns a SolidObjectType value. Each named case below builds a wrapper whose
    // class must derive from SolidObject for the assignment to compile.
    switch (ret.GetObjectType())
    {
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_HeaderFooterBlock: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.HeaderFooterBlockCollection(cPtr, owner, true); break; }
      // SOT_Header and SOT_Footer share one case group, so both kinds produce the same
      // HeaderFooter wrapper class.
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Header: case DordeRo.Model.Plumbing.SolidObjectType.SOT_Footer: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.HeaderFooter(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Cell: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.Cell(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Section: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.Section(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_ExternalHyperlink: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.ExternalHyperlink(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_InternalHyperlink: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.InternalHyperlink(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Font: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.Font(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Hyperlink: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.Hyperlink(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_ParagraphStyle: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.ParagraphStyleTemplate(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_TextStyle: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.TextStyleTemplate(cPtr, owner, true); break; }
      // The list style kind is wrapped as ListLevels, not as a class with List in a style name.
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_ListStyle: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.ListLevels(cPtr, owner, true); break; }
      // SOT_Style maps to the StyleTemplate base, while the three style kinds above map to its
      // subclasses. makeStyleTemplate makes the same split.
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Style: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.StyleTemplate(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Image: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.ImageShape(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Graphic: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.Graphic(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_TextBox: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.TextBox(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Table: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.Table(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Group: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.Group(cPtr, owner, true); break; }
      // SOT_Shape gets the Shape base. The image, graphic, text box, table and group kinds above
      // get Shape subclasses, as in makeShape.
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Shape: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.Shape(cPtr, owner, true); break; }
      // From here on the target types live in DordeRo.Model rather than Plumbing, while the
      // object kinds still come from the Plumbing enum.
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Topic: { ret.Dispose(); ret = new DordeRo.Model.Topic(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_BookmarksCollection: { ret.Dispose(); ret = new DordeRo.Model.BookmarksCollection(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_ListsCollection: { ret.Dispose(); ret = new DordeRo.Model.ListsCollection(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_FontsCollection: { ret.Dispose(); ret = new DordeRo.Model.FontsCollection(cPtr, owner, true); break; }
      // StyleTemplatesCollection is built with two arguments and no trailing true, so it goes
      // through a different constructor overload than every other branch. makeSolidCollection does
      // the same.
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_ParagraphStylesCollection: { ret.Dispose(); ret = new DordeRo.Model.StyleTemplatesCollection(cPtr, owner); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_HyperlinksCollection: { ret.Dispose(); ret = new DordeRo.Model.HyperlinksCollection(cPtr, owner, true); break; }
      // SolidCollection needs its own case because this factory's default is SolidObject. A
      // generic collection handle would otherwise lose its collection wrapper.
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_SolidCollection: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.SolidCollection(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Paragraph: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.Paragraph(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Bookmark: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.Bookmark(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_List: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.List(cPtr, owner, true); break; }
      // SOT_TableOfContents is wrapped as TOC.
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_TableOfContents: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.TOC(cPtr, owner, true); break; }
      // Unlisted kinds become a plain SolidObject built with owner true.
      default: { ret.Dispose();  ret = new DordeRo.Model.Plumbing.SolidObject(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Narrows makeSolidObject to style templates. The paragraph, text and list style kinds get
  /// subclasses, and SOT_Style or any other kind falls to StyleTemplate.
  /// </summary>
  public static DordeRo.Model.Plumbing.StyleTemplate makeStyleTemplate(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Plumbing.StyleTemplate ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Model.Plumbing.StyleTemplate(cPtr, false, false);
    // The probe reports a SolidObjectType, so style kinds are matched against the same values
    // makeSolidObject uses.
    switch (ret.GetObjectType())
    {
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_ParagraphStyle: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.ParagraphStyleTemplate(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_TextStyle: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.TextStyleTemplate(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_ListStyle: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.ListLevels(cPtr, owner, true); break; }
      default: { ret.Dispose();  ret = new DordeRo.Model.Plumbing.StyleTemplate(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Only one subclass sits below TextStyleTemplate: a paragraph style handle becomes
  /// ParagraphStyleTemplate, which therefore derives from TextStyleTemplate.
  /// </summary>
  public static DordeRo.Model.Plumbing.TextStyleTemplate makeTextStyleTemplate(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Plumbing.TextStyleTemplate ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Model.Plumbing.TextStyleTemplate(cPtr, false, false);
    switch (ret.GetObjectType())
    {
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_ParagraphStyle: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.ParagraphStyleTemplate(cPtr, owner, true); break; }
      // An SOT_TextStyle handle has no case of its own and reaches this default, which builds the
      // same TextStyleTemplate class.
      default: { ret.Dispose();  ret = new DordeRo.Model.Plumbing.TextStyleTemplate(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Narrows makeSolidObject to shapes. For example, an SOT_Table handle becomes a Table typed as
  /// Shape, so Table must derive from Shape.
  /// </summary>
  public static DordeRo.Model.Plumbing.Shape makeShape(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Plumbing.Shape ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Model.Plumbing.Shape(cPtr, false, false);
    switch (ret.GetObjectType())
    {
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Image: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.ImageShape(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Graphic: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.Graphic(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_TextBox: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.TextBox(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Table: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.Table(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Group: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.Group(cPtr, owner, true); break; }
      // SOT_Shape and any non-shape kind yield the Shape base.
      default: { ret.Dispose();  ret = new DordeRo.Model.Plumbing.Shape(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Splits hyperlinks into internal and external wrappers. The plain Hyperlink default covers
  /// SOT_Hyperlink and any other kind.
  /// </summary>
  public static DordeRo.Model.Plumbing.Hyperlink makeHyperlink(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Plumbing.Hyperlink ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Model.Plumbing.Hyperlink(cPtr, false, false);
    switch (ret.GetObjectType())
    {
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_InternalHyperlink: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.InternalHyperlink(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_ExternalHyperlink: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.ExternalHyperlink(cPtr, owner, true); break; }
      default: { ret.Dispose();  ret = new DordeRo.Model.Plumbing.Hyperlink(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Page annotations: the probe reads the kind and the matching wrapper is built, as in makePdfAnnot.
  /// </summary>
  public static DordeRo.Model.Pdf.Pages.Plumbing.Annotation makeAnnotation(global::System.IntPtr cPtr, bool owner)
  {
    // As elsewhere, the owner argument is replaced by true.
    owner = true;
    DordeRo.Model.Pdf.Pages.Plumbing.Annotation ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Model.Pdf.Pages.Plumbing.Annotation(cPtr, false, false);
    // The kind comes from AnnotationType, a separate enum from the PdfObjectType read by
    // makePdfAnnot, so the two annotation families are chosen independently.
    switch (ret.GetObjectType())
    {
      // The Link kind gets the Link base. URILink and GoToLink get its subclasses, the same split
      // makeLink makes.
      case DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType.Link: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Plumbing.Link(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType.URILink: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Plumbing.URILink(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType.GoToLink: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Plumbing.GoToLink(cPtr, owner, true); break; }
      // The Comment kind gets the Comment base. The four comment kinds below get subclasses,
      // matching makeComment.
      case DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType.Comment: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Plumbing.Comment(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType.HighlightComment: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Plumbing.HighlightComment(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType.StrikeOutComment: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Plumbing.StrikeOutComment(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType.UnderlineComment: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Plumbing.UnderlineComment(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType.TextComment: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Plumbing.TextComment(cPtr, owner, true); break; }
      default: { ret.Dispose();  ret = new DordeRo.Model.Pdf.Pages.Plumbing.Annotation(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Narrows makeAnnotation to comments. A highlight, strike-out, underline or text comment handle
  /// becomes its subclass, and anything else a plain Comment.
  /// </summary>
  public static DordeRo.Model.Pdf.Pages.Plumbing.Comment makeComment(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Pdf.Pages.Plumbing.Comment ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Model.Pdf.Pages.Plumbing.Comment(cPtr, false, false);
    // The Comment probe's GetObjectType still returns AnnotationType, so its values line up with
    // those makeAnnotation uses.
    switch (ret.GetObjectType())
    {
      case DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType.HighlightComment: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Plumbing.HighlightComment(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType.StrikeOutComment: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Plumbing.StrikeOutComment(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType.UnderlineComment: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Plumbing.UnderlineComment(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType.TextComment: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Plumbing.TextComment(cPtr, owner, true); break; }
      default: { ret.Dispose();  ret = new DordeRo.Model.Pdf.Pages.Plumbing.Comment(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Narrows makeAnnotation to links. A URILink or GoToLink handle gets its subclass, and any other
  /// kind a plain Link.
  /// </summary>
  public static DordeRo.Model.Pdf.Pages.Plumbing.Link makeLink(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Pdf.Pages.Plumbing.Link ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Model.Pdf.Pages.Plumbing.Link(cPtr, false, false);
    switch (ret.GetObjectType())
    {
      case DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType.URILink: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Plumbing.URILink(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType.GoToLink: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Plumbing.GoToLink(cPtr, owner, true); break; }
      default: { ret.Dispose();  ret = new DordeRo.Model.Pdf.Pages.Plumbing.Link(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Chooses a page holder wrapper from PageHolderType. Each holder type has a page source
  /// counterpart in makeIPageSource.
  /// </summary>
  public static DordeRo.Model.Pdf.Pages.IPageHolder makeIPageHolder(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Pdf.Pages.IPageHolder ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    // IPageHolder is created with new, so it is a class rather than a C# interface, despite its
    // leading I.
    ret = new DordeRo.Model.Pdf.Pages.IPageHolder(cPtr, false, false);
    switch (ret.GetObjectType())
    {
      case DordeRo.Model.Pdf.Pages.PageHolderType.PdfPageHolder: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.PdfPageHolder(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.PageHolderType.ImagePageHolder: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.ImagePageHolder(cPtr, owner, true); break; }
      default: { ret.Dispose();  ret = new DordeRo.Model.Pdf.Pages.IPageHolder(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Chooses a page source wrapper from PageSourceType, distinguishing PDF and image sources.
  /// </summary>
  public static DordeRo.Model.Pdf.Pages.IPageSource makeIPageSource(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Pdf.Pages.IPageSource ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Model.Pdf.Pages.IPageSource(cPtr, false, false);
    switch (ret.GetObjectType())
    {
      case DordeRo.Model.Pdf.Pages.PageSourceType.PdfPageSource: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.PdfPageSource(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.PageSourceType.ImagePageSource: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.ImagePageSource(cPtr, owner, true); break; }
      default: { ret.Dispose();  ret = new DordeRo.Model.Pdf.Pages.IPageSource(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Chooses an operation wrapper from ModelOperation. The subclasses live in the Operations
  /// namespace, e.g. an Undo handle becomes Operations.Undo typed as Operation.
  /// </summary>
  public static DordeRo.Model.Pdf.Pages.Operation makeOperation(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Pdf.Pages.Operation ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Model.Pdf.Pages.Operation(cPtr, false, false);
    // The probe reports a ModelOperation value. The ten named kinds below each get the class of
    // the same name.
    switch (ret.GetObjectType())
    {
      case DordeRo.Model.Pdf.Pages.ModelOperation.Insert: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Operations.Insert(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.ModelOperation.Move: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Operations.Move(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.ModelOperation.Copy: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Operations.Copy(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.ModelOperation.Rotate: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Operations.Rotate(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.ModelOperation.Delete: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Operations.Delete(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.ModelOperation.Undo: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Operations.Undo(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.ModelOperation.Redo: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Operations.Redo(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.ModelOperation.AddComment: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Operations.AddComment(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.ModelOperation.DeleteComment: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Operations.DeleteComment(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.ModelOperation.ModifyComment: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Operations.ModifyComment(cPtr, owner, true); break; }
      // A kind outside the ten listed returns a plain Operation.
      default: { ret.Dispose();  ret = new DordeRo.Model.Pdf.Pages.Operation(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Chooses a parameter wrapper from ParameterType. Three comment kinds, Insert and Int have
  /// classes, each named after the kind with a Parameter suffix.
  /// </summary>
  public static DordeRo.Model.Pdf.Pages.Parameter makeParameter(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Pdf.Pages.Parameter ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Model.Pdf.Pages.Parameter(cPtr, false, false);
    switch (ret.GetObjectType())
    {
      case DordeRo.Model.Pdf.Pages.ParameterType.AddComment: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Operations.AddCommentParameter(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.ParameterType.DeleteComment: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Operations.DeleteCommentParameter(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.ParameterType.ModifyComment: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Operations.ModifyCommentParameter(cPtr, owner, true); break; }
      case DordeRo.Model.Pdf.Pages.ParameterType.Insert: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Operations.InsertParameter(cPtr, owner, true); break; }
      // The Int kind wraps as IntParameter.
      case DordeRo.Model.Pdf.Pages.ParameterType.Int: { ret.Dispose(); ret = new DordeRo.Model.Pdf.Pages.Operations.IntParameter(cPtr, owner, true); break; }
      default: { ret.Dispose();  ret = new DordeRo.Model.Pdf.Pages.Parameter(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Chooses a layout wrapper from LayoutObjectType. Page, image, table, group, graphic, text box
  /// and paragraph parts each get a Layout-prefixed class, and anything else a plain LayoutObject.
  /// </summary>
  public static DordeRo.Model.Layout.LayoutObject makeLayoutObject(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Layout.LayoutObject ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Model.Layout.LayoutObject(cPtr, false, false);
    switch (ret.GetObjectType())
    {
      case DordeRo.Model.Layout.LayoutObjectType.Page: { ret.Dispose(); ret = new DordeRo.Model.Layout.LayoutPage(cPtr, owner, true); break; }
      case DordeRo.Model.Layout.LayoutObjectType.Image: { ret.Dispose(); ret = new DordeRo.Model.Layout.LayoutImage(cPtr, owner, true); break; }
      case DordeRo.Model.Layout.LayoutObjectType.Table: { ret.Dispose(); ret = new DordeRo.Model.Layout.LayoutTable(cPtr, owner, true); break; }
      case DordeRo.Model.Layout.LayoutObjectType.Group: { ret.Dispose(); ret = new DordeRo.Model.Layout.LayoutGroup(cPtr, owner, true); break; }
      case DordeRo.Model.Layout.LayoutObjectType.Graphic: { ret.Dispose(); ret = new DordeRo.Model.Layout.LayoutGraphic(cPtr, owner, true); break; }
      case DordeRo.Model.Layout.LayoutObjectType.TextBox: { ret.Dispose(); ret = new DordeRo.Model.Layout.LayoutTextBox(cPtr, owner, true); break; }
      case DordeRo.Model.Layout.LayoutObjectType.Paragraph: { ret.Dispose(); ret = new DordeRo.Model.Layout.LayoutParagraph(cPtr, owner, true); break; }
      // Paragraph lines, words and list items are separate kinds from the paragraph itself, and
      // each gets its own wrapper.
      case DordeRo.Model.Layout.LayoutObjectType.ParagraphLine: { ret.Dispose(); ret = new DordeRo.Model.Layout.LayoutParagraphLine(cPtr, owner, true); break; }
      case DordeRo.Model.Layout.LayoutObjectType.ParagraphWord: { ret.Dispose(); ret = new DordeRo.Model.Layout.LayoutParagraphWord(cPtr, owner, true); break; }
      case DordeRo.Model.Layout.LayoutObjectType.ParagraphListItem: { ret.Dispose(); ret = new DordeRo.Model.Layout.LayoutParagraphListItem(cPtr, owner, true); break; }
      default: { ret.Dispose();  ret = new DordeRo.Model.Layout.LayoutObject(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Chooses a style wrapper from StyleType, an enum separate from the SolidObjectType style kinds
  /// that makeStyleTemplate reads.
  /// </summary>
  public static DordeRo.Model.Plumbing.Style makeStyle(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Plumbing.Style ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Model.Plumbing.Style(cPtr, false, false);
    switch (ret.GetObjectType())
    {
      // A TextStyle handle becomes TextStyle, not TextStyleTemplate. The two families are built by
      // different factories.
      case DordeRo.Model.Plumbing.StyleType.TextStyle: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.TextStyle(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.StyleType.ParagraphStyle: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.ParagraphStyle(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.StyleType.ListStyle: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.ListStyle(cPtr, owner, true); break; }
      default: { ret.Dispose();  ret = new DordeRo.Model.Plumbing.Style(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// Subset of makeOptions for export formats. The six format kinds map to the same classes, and a
  /// PdfOptions handle has no case here, so it becomes an ExportOptions.
  /// </summary>
  public static DordeRo.Model.Export.ExportOptions makeExportOptions(global::System.IntPtr cPtr, bool owner)
  {
    owner = true;
    DordeRo.Model.Export.ExportOptions ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Model.Export.ExportOptions(cPtr, false, false);
    // GetObjectType on the ExportOptions probe returns OptionsType, the same enum makeOptions
    // switches on.
    switch (ret.GetObjectType())
    {
      case DordeRo.Model.Plumbing.OptionsType.WordOptions: { ret.Dispose(); ret = new DordeRo.Model.Export.WordOptions(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.OptionsType.TxtOptions: { ret.Dispose(); ret = new DordeRo.Model.Export.TxtOptions(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.OptionsType.HtmlOptions: { ret.Dispose(); ret = new DordeRo.Model.Export.HtmlOptions(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.OptionsType.ExcelOptions: { ret.Dispose(); ret = new DordeRo.Model.Export.ExcelOptions(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.OptionsType.PowerPointOptions: { ret.Dispose(); ret = new DordeRo.Model.Export.PowerPointOptions(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.OptionsType.MarkdownOptions: { ret.Dispose(); ret = new DordeRo.Model.Export.MarkdownOptions(cPtr, owner, true); break; }
      // ExportOptions needs no case of its own, because this default already builds the
      // ExportOptions class.
      default: { ret.Dispose();  ret = new DordeRo.Model.Export.ExportOptions(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// The collection kinds of makeSolidObject, built as their own wrappers; other kinds stay a plain SolidCollection.
  /// </summary>
  public static DordeRo.Model.Plumbing.SolidCollection makeSolidCollection(global::System.IntPtr cPtr, bool owner)
  {
    // The caller's owner flag is replaced by true here as in the other probing factories.
    owner = true;
    DordeRo.Model.Plumbing.SolidCollection ret = null;
    if (IntPtr.Zero == cPtr) return ret;
    ret = new DordeRo.Model.Plumbing.SolidCollection(cPtr, false, false);
    // Each case below has the same target class as in makeSolidObject, so these classes must all
    // derive from SolidCollection.
    switch (ret.GetObjectType())
    {
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_HeaderFooterBlock: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.HeaderFooterBlockCollection(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Header: case DordeRo.Model.Plumbing.SolidObjectType.SOT_Footer: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.HeaderFooter(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Cell: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.Cell(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Section: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.Section(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_TableOfContents: { ret.Dispose(); ret = new DordeRo.Model.Plumbing.TOC(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_Topic: { ret.Dispose(); ret = new DordeRo.Model.Topic(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_BookmarksCollection: { ret.Dispose(); ret = new DordeRo.Model.BookmarksCollection(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_ListsCollection: { ret.Dispose(); ret = new DordeRo.Model.ListsCollection(cPtr, owner, true); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_FontsCollection: { ret.Dispose(); ret = new DordeRo.Model.FontsCollection(cPtr, owner, true); break; }
      // This is the same two-argument StyleTemplatesCollection constructor used in
      // makeSolidObject.
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_ParagraphStylesCollection: { ret.Dispose(); ret = new DordeRo.Model.StyleTemplatesCollection(cPtr, owner); break; }
      case DordeRo.Model.Plumbing.SolidObjectType.SOT_HyperlinksCollection: { ret.Dispose(); ret = new DordeRo.Model.HyperlinksCollection(cPtr, owner, true); break; }
      // Kinds that makeSolidObject maps elsewhere, such as SOT_Paragraph or SOT_Font, fall here
      // and become a plain SolidCollection.
      default: { ret.Dispose();  ret = new DordeRo.Model.Plumbing.SolidCollection(cPtr, owner, true); break; }
    }
    return ret;
  }

  /// <summary>
  /// No native kind sets a container apart, so every handle gets a plain ContainerCollection.
  /// </summary>
  public static DordeRo.Model.Plumbing.ContainerCollection makeContainerCollection(global::System.IntPtr cPtr, bool owner)
  {
    // The owner flag is forced to true, as in the probing factories.
    owner = true;
    // A zero handle gives null. Otherwise a ContainerCollection is built through its two-argument
    // constructor, with no probe and no GetObjectType call.
    return (IntPtr.Zero == cPtr) ? null : new DordeRo.Model.Plumbing.ContainerCollection(cPtr, owner);
  }

  /// <summary>
  /// The interface wrapper has no subclasses. The caller's owner flag is kept, because the result
  /// borrows the converter it was cast from.
  /// </summary>
  public static DordeRo.Converters.Plumbing.IPdfToWordConverter makeIPdfToWordConverter(global::System.IntPtr cPtr, bool owner)
  {
    // A zero handle gives null. Otherwise a single wrapper is built through the two-argument
    // constructor, with no probe or kind lookup.
    return (IntPtr.Zero == cPtr) ? null : new DordeRo.Converters.Plumbing.IPdfToWordConverter(cPtr, owner);
  }
}
