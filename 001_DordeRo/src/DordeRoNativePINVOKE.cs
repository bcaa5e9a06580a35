/*
 * Turns raw native handles into managed wrapper objects of the most specific class the native side
 * reports, and prepares the native platform before any of that happens. The static constructor
 * runs before the first access to any static member, so the first call to a make method also
 * triggers platform initialization and creates the shared helper objects. Each make method follows
 * the same path: a zero handle returns null; otherwise a temporary probe wrapper reads
 * GetObjectType and is disposed, and a new wrapper of the matching class is built over the same
 * handle. If no case matches, the method's own declared class is the fallback.
 */
using System;

internal partial class DordeRoNativePINVOKE {

  /// <summary>
  /// Helper fields are static and are filled in the static constructor below, so one set is shared
  /// by the whole process rather than created per wrapper.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper;
  protected static SWIGStringHelper swigStringHelper;
  protected static SWIGWStringHelper swigWStringHelper;
  private static SolidExceptionHelper solidExceptionHelper;
  private static SolidIWiterHelper solidIWiterHelper;

  /// <summary>
  /// Runs once, before the first access to any static member. Every helper field is first reset to
  /// null. The wide-string helper is then the only helper that exists while
  /// InitializeNativePlatform runs; the exception, string and SolidIWiter helpers are created only
  /// after that call returns. If the initialization throws, the later helpers are never created and
  /// the type initializer fails, so later uses of this class fail too.
  /// </summary>
  static DordeRoNativePINVOKE() {
    swigExceptionHelper = null;
    swigStringHelper = null;
    // Created ahead of the platform call, unlike the other helpers, so it is already in place
    // while that call runs.
    swigWStringHelper = new SWIGWStringHelper();
    solidExceptionHelper = null;
    solidIWiterHelper = null;
    // A new ProgressTicker is built just for this call, and nothing in this class keeps a
    // reference to it afterwards.
    DordeRo.Configuration.Installer.InitializeNativePlatform(new DordeRo.Plumbing.ProgressTicker());
    // These four are created only once the platform initialization has returned without throwing.
    swigExceptionHelper = new SWIGExceptionHelper();
    swigStringHelper = new SWIGStringHelper();
    solidExceptionHelper = new SolidExceptionHelper();
    solidIWiterHelper = new SolidIWiterHelper();
  }

  /// <summary>
  /// Wraps a native catalog handle in the most specific managed type. A Catalog type yields
  /// DordeRo.Pdf.Catalog, and every other type yields a plain ICatalog. A zero handle returns
  /// null.
  /// </summary>
  public static DordeRo.Plumbing.ICatalog makeICatalog(global::System.IntPtr cPtr, bool owner) {
	owner = true;
    DordeRo.Plumbing.ICatalog ret = null;    
    // A zero handle is rejected before any wrapper exists, so GetObjectType is never asked of a
    // null native object.
    if (global::System.IntPtr.Zero == cPtr)
      return ret;
// Temporary probe built with both flags false; it exists only to read GetObjectType and is
// disposed on each branch before the final wrapper is built over the same cPtr.
ret = new DordeRo.Plumbing.ICatalog(cPtr, false, false);
	// Only the single Catalog value is tested, and the probe is disposed in both branches, so
	// either way the caller gets a fresh wrapper and never the probe.
	if (ret.GetObjectType() == DordeRo.Plumbing.CatalogType.Catalog)
	{
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Catalog(cPtr, owner, true);
	  return ret;
	}
	else
	{
	  ret.Dispose();
	  ret = new DordeRo.Plumbing.ICatalog(cPtr, owner, true);
	  return ret;
	}
}


  /// <summary>
  /// Wraps a native document handle. A PdfDocument type yields DordeRo.Pdf.PdfDocument, and any
  /// other type yields the base Document. A zero handle returns null.
  /// </summary>
  public static DordeRo.Plumbing.Document makeDocument(global::System.IntPtr cPtr, bool owner) {
	owner = true;
    DordeRo.Plumbing.Document ret = null;    
    if (global::System.IntPtr.Zero == cPtr)
      return ret;
// Same probe step as in makeICatalog: a short-lived wrapper used only to read the document type.
ret = new DordeRo.Plumbing.Document(cPtr, false, false);
	// The type is read once from the probe; a PdfDocument value gives the PDF subclass, and any
	// other value takes the else branch and gets the base Document.
	if (ret.GetObjectType() == DordeRo.Plumbing.DocumentType.PdfDocument)
	{
	  ret.Dispose();
	  ret = new DordeRo.Pdf.PdfDocument(cPtr, owner, true);
	  return ret;
	}
	else
	{
	  ret.Dispose();
	  ret = new DordeRo.Plumbing.Document(cPtr, owner, true);
	  return ret;
	}
}


  /// <summary>
  /// Wraps a native OCR region handle. The text, image and graphic region types each get their own
  /// class, any other value falls to default and yields a base IOcrRegion, and a zero handle
  /// returns null.
  /// </summary>
  public static DordeRo.Imaging.IOcrRegion makeIOcrRegion(global::System.IntPtr cPtr, bool owner) {
	owner = true;
    DordeRo.Imaging.IOcrRegion ret = null;    
    if (global::System.IntPtr.Zero == cPtr)
      return ret;
ret = new DordeRo.Imaging.IOcrRegion(cPtr, false, false);
    // The switch reads the type once from the probe. Each case disposes the probe before building
    // the replacement, so no branch returns with the probe still undisposed.
    switch (ret.GetObjectType()) {
case  DordeRo.Imaging.OcrRegionType.OcrTextRegion:
	  ret.Dispose();
	  ret = new DordeRo.Imaging.OcrTextRegion(cPtr, owner, true);
	  return ret;
case  DordeRo.Imaging.OcrRegionType.OcrImageRegion:
	  ret.Dispose();
	  ret = new DordeRo.Imaging.OcrImageRegion(cPtr, owner, true);
	  return ret;
case  DordeRo.Imaging.OcrRegionType.OcrGraphicRegion:
	  ret.Dispose();
	  ret = new DordeRo.Imaging.OcrGraphicRegion(cPtr, owner, true);
	  return ret;
    // Covers any value not named above. The result is then only the base IOcrRegion, so a caller
    // testing for one of the three subclasses gets false.
    default:		
	  ret.Dispose();
	  ret = new DordeRo.Imaging.IOcrRegion(cPtr, owner, true);
      return ret;
    }  
}


  /// <summary>
  /// Maps the reported conversion result type to ConversionResult or PdfAConversionResult, and any
  /// other value gives a base IConversionResult. For example, a handle reporting
  /// PdfAConversionResult comes back as that class and can be tested for with an is check; a zero
  /// handle returns null without a probe.
  /// </summary>
  public static DordeRo.Converters.Plumbing.IConversionResult makeIConversionResult(global::System.IntPtr cPtr, bool owner) {
	owner = true;
    DordeRo.Converters.Plumbing.IConversionResult ret = null;    
    if (global::System.IntPtr.Zero == cPtr)
      return ret;
// The probe is built as the interface-level class, so GetObjectType can be read whatever the
// handle really holds.
ret = new DordeRo.Converters.Plumbing.IConversionResult(cPtr, false, false);
    switch (ret.GetObjectType()) {
case  DordeRo.Converters.Plumbing.ConversionResultType.ConversionResult:
	  ret.Dispose();
	  ret = new DordeRo.Converters.Plumbing.ConversionResult(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.Plumbing.ConversionResultType.PdfAConversionResult:
	  ret.Dispose();
	  ret = new DordeRo.Converters.Plumbing.PdfAConversionResult(cPtr, owner, true);
	  return ret;
    default:		
	  ret.Dispose();
	  ret = new DordeRo.Converters.Plumbing.IConversionResult(cPtr, owner, true);
      return ret;
    }  
}


  /// <summary>
  /// Narrower factory whose declared result is ConversionResult, so the only promotion left is to
  /// PdfAConversionResult.
  /// </summary>
  public static DordeRo.Converters.Plumbing.ConversionResult makeConversionResult(global::System.IntPtr cPtr, bool owner) {
	owner = true;
    DordeRo.Converters.Plumbing.ConversionResult ret = null;    
    if (global::System.IntPtr.Zero == cPtr)
      return ret;
ret = new DordeRo.Converters.Plumbing.ConversionResult(cPtr, false, false);
	// ConversionResult itself is not tested here. A handle reporting it takes the else branch, as
	// does any other value, and gets a plain ConversionResult, which is the same class an explicit
	// case would give.
	if (ret.GetObjectType() == DordeRo.Converters.Plumbing.ConversionResultType.PdfAConversionResult)
	{
	  ret.Dispose();
	  ret = new DordeRo.Converters.Plumbing.PdfAConversionResult(cPtr, owner, true);
	  return ret;
	}
	else
	{
	  ret.Dispose();
	  ret = new DordeRo.Converters.Plumbing.ConversionResult(cPtr, owner, true);
	  return ret;
	}
}


  /// <summary>
  /// Widest converter factory. It lists thirteen concrete types, from PdfToPowerPointConverter to
  /// PdfToPdfAConverter, including GarmeVex and PdfToOfficeDocumentConverter, which the other
  /// factories below return as base classes. Any unlisted value yields a base Converter.
  /// </summary>
  public static DordeRo.Converters.Converter makeConverter(global::System.IntPtr cPtr, bool owner) {
	owner = true;
    DordeRo.Converters.Converter ret = null;    
    if (global::System.IntPtr.Zero == cPtr)
      return ret;
ret = new DordeRo.Converters.Converter(cPtr, false, false);
    // For example, a handle reporting PdfToWordConverter matches the third case and becomes a
    // PdfToWordConverter, while a value not listed reaches default and is wrapped as a plain
    // Converter.
    switch (ret.GetObjectType()) {
case  DordeRo.Converters.ConverterType.PdfToPowerPointConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToPowerPointConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToJsonConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToJsonConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToWordConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToWordConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToExcelConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToExcelConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToDataConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToDataConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToTextConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToTextConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToMarkdownConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToMarkdownConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToHtmlConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToHtmlConverter(cPtr, owner, true);
	  return ret;
// PdfToOfficeDocumentConverter has its own case, so a handle reporting exactly that type gets the
// intermediate class rather than one of its subclasses.
case  DordeRo.Converters.ConverterType.PdfToOfficeDocumentConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToOfficeDocumentConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToImageConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToImageConverter(cPtr, owner, true);
	  return ret;
// GarmeVex is itself the return type of makeGarmeVex, so it is a base for several converters
// above. A handle reporting exactly GarmeVex lands here rather than in any subclass case.
case  DordeRo.Converters.ConverterType.GarmeVex:
	  ret.Dispose();
	  ret = new DordeRo.Converters.GarmeVex(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToPdfConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToPdfConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToPdfAConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToPdfAConverter(cPtr, owner, true);
	  return ret;
    default:		
	  ret.Dispose();
	  ret = new DordeRo.Converters.Converter(cPtr, owner, true);
      return ret;
    }  
}


  /// <summary>
  /// Declared as GarmeVex, so only the types listed here are promoted. PdfToPdfConverter,
  /// PdfToPdfAConverter and GarmeVex itself are not listed, so they come back as a plain
  /// GarmeVex.
  /// </summary>
  public static DordeRo.Converters.GarmeVex makeGarmeVex(global::System.IntPtr cPtr, bool owner) {
	owner = true;
    DordeRo.Converters.GarmeVex ret = null;    
    if (global::System.IntPtr.Zero == cPtr)
      return ret;
ret = new DordeRo.Converters.GarmeVex(cPtr, false, false);
    // The cases listed match the first ten of makeConverter, in the same order, so both factories
    // give the same class for each of those values.
    switch (ret.GetObjectType()) {
case  DordeRo.Converters.ConverterType.PdfToPowerPointConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToPowerPointConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToJsonConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToJsonConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToWordConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToWordConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToExcelConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToExcelConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToDataConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToDataConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToTextConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToTextConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToMarkdownConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToMarkdownConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToHtmlConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToHtmlConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToOfficeDocumentConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToOfficeDocumentConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToImageConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToImageConverter(cPtr, owner, true);
	  return ret;
    default:		
	  ret.Dispose();
	  ret = new DordeRo.Converters.GarmeVex(cPtr, owner, true);
      return ret;
    }  
}


  /// <summary>
  /// Handles the eight types listed here, from PdfToPowerPointConverter to PdfToHtmlConverter, all
  /// returned through the PdfToOfficeDocumentConverter type. PdfToImageConverter, GarmeVex and the
  /// two PDF-to-PDF types have no case. A handle reporting any of them, or
  /// PdfToOfficeDocumentConverter itself, comes back through default as a plain
  /// PdfToOfficeDocumentConverter.
  /// </summary>
  public static DordeRo.Converters.PdfToOfficeDocumentConverter makePdfToOfficeDocumentConverter(global::System.IntPtr cPtr, bool owner) {
	owner = true;
    DordeRo.Converters.PdfToOfficeDocumentConverter ret = null;    
    if (global::System.IntPtr.Zero == cPtr)
      return ret;
ret = new DordeRo.Converters.PdfToOfficeDocumentConverter(cPtr, false, false);
    // The cases are the first eight of makeConverter in the same order.
    // PdfToOfficeDocumentConverter and PdfToImageConverter, which come next there, are the first
    // to be left out here.
    switch (ret.GetObjectType()) {
case  DordeRo.Converters.ConverterType.PdfToPowerPointConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToPowerPointConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToJsonConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToJsonConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToWordConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToWordConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToExcelConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToExcelConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToDataConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToDataConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToTextConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToTextConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToMarkdownConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToMarkdownConverter(cPtr, owner, true);
	  return ret;
case  DordeRo.Converters.ConverterType.PdfToHtmlConverter:
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToHtmlConverter(cPtr, owner, true);
	  return ret;
    default:		
	  ret.Dispose();
	  ret = new DordeRo.Converters.PdfToOfficeDocumentConverter(cPtr, owner, true);
      return ret;
    }  
}


  /// <summary>
  /// Promotes a security handler to the password or certificate class. Any other reported value
  /// yields a plain PdfSecurityHandler, and a zero handle returns null without a probe.
  /// </summary>
  public static DordeRo.Pdf.PdfSecurityHandler makePdfSecurityHandler(global::System.IntPtr cPtr, bool owner) {
	owner = true;
    DordeRo.Pdf.PdfSecurityHandler ret = null;    
    if (global::System.IntPtr.Zero == cPtr)
      return ret;
ret = new DordeRo.Pdf.PdfSecurityHandler(cPtr, false, false);
    switch (ret.GetObjectType()) {
case  DordeRo.Pdf.PdfSecurityHandlerType.PdfPasswordSecurityHandler:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.PdfPasswordSecurityHandler(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.PdfSecurityHandlerType.PdfCertificateSecurityHandler:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.PdfCertificateSecurityHandler(cPtr, owner, true);
	  return ret;
    default:		
	  ret.Dispose();
	  ret = new DordeRo.Pdf.PdfSecurityHandler(cPtr, owner, true);
      return ret;
    }  
}


  /// <summary>
  /// Most general PDF object factory. It covers the dictionary-based objects, the annotation
  /// classes, arrays, and the scalar kinds string, number, name, boolean, null and reference. It
  /// falls back to a base PdfItem for any unlisted value, and a zero handle returns null.
  /// </summary>
  public static DordeRo.Pdf.Plumbing.PdfItem makePdfItem(global::System.IntPtr cPtr, bool owner) {
	owner = true;
    DordeRo.Pdf.Plumbing.PdfItem ret = null;    
    if (global::System.IntPtr.Zero == cPtr)
      return ret;
ret = new DordeRo.Pdf.Plumbing.PdfItem(cPtr, false, false);
    switch (ret.GetObjectType()) {
// Uri maps to PdfUriDictionary and Stream to PdfStreamObject. In these two cases the class name
// differs from the enum name, so a new case must be matched by class and not by name alone.
case  DordeRo.Pdf.Plumbing.PdfObjectType.Uri:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfUriDictionary(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.GoTo:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfGoTo(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Action:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfAction(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Pages:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfPages(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Page:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfPage(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Outlines:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfOutlines(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.OutlineItem:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfOutlineItem(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Font:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfFont(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Stream:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfStreamObject(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.TextAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfTextAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.FreeTextAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfFreeTextAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.LineAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfLineAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.SquareAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfSquareAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.CircleAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfCircleAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.PolygonAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfPolygonAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.PolyLineAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfPolyLineAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.HighlightAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfHighlightAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.UnderlineAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfUnderlineAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.SquigglyAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfSquigglyAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.StrikeOutAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfStrikeOutAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.StampAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfStampAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.CaretAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfCaretAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.InkAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfInkAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.FileAttachmentAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfFileAttachmentAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.SoundAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfSoundAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.MarkupAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfMarkupAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Link:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfLink(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.PopupAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfPopupAnnot(cPtr, owner, true);
	  return ret;
// The generic Annot value is kept apart from the specific annotation types above. A handle
// reporting Annot gets the base PdfAnnot, while one reporting, say, InkAnnot gets PdfInkAnnot.
case  DordeRo.Pdf.Plumbing.PdfObjectType.Annot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfAnnot(cPtr, owner, true);
	  return ret;
// Dictionary is listed after every dictionary subtype. Only a handle reporting Dictionary itself
// ends up as a plain PdfDictionary, because each subtype has its own value and case.
case  DordeRo.Pdf.Plumbing.PdfObjectType.Dictionary:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfDictionary(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Kids:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfKids(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Rectangle:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfRectangle(cPtr, owner, true);
	  return ret;
// Rectangle and Kids are separate values with their own cases, so a plain PdfArray is built only
// when the native side reports Array itself.
case  DordeRo.Pdf.Plumbing.PdfObjectType.Array:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfArray(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.String:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfString(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Reference:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfReference(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Object:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfObject(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Number:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfNumber(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Null:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfNull(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Name:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfName(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Boolean:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfBoolean(cPtr, owner, true);
	  return ret;
    // Any value not named in the cases above, including one the native side adds, reaches this
    // branch and gets only the PdfItem base wrapper.
    default:		
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfItem(cPtr, owner, true);
      return ret;
    }  
}


  /// <summary>
  /// Promotes an array handle to PdfRectangle or PdfKids. Every other value, Array included, yields
  /// a plain PdfArray, and a zero handle returns null.
  /// </summary>
  public static DordeRo.Pdf.Plumbing.PdfArray makePdfArray(global::System.IntPtr cPtr, bool owner) {
	owner = true;
    DordeRo.Pdf.Plumbing.PdfArray ret = null;    
    if (global::System.IntPtr.Zero == cPtr)
      return ret;
ret = new DordeRo.Pdf.Plumbing.PdfArray(cPtr, false, false);
	// Unlike the switch-based factories, this chain can call GetObjectType twice on the probe,
	// first testing Rectangle and then Kids.
	if (ret.GetObjectType() == DordeRo.Pdf.Plumbing.PdfObjectType.Rectangle)
	{
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfRectangle(cPtr, owner, true);
	  return ret;
	}
	else	if (ret.GetObjectType() == DordeRo.Pdf.Plumbing.PdfObjectType.Kids)
	{
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfKids(cPtr, owner, true);
	  return ret;
	}
	else
	{
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfArray(cPtr, owner, true);
	  return ret;
	}
}


  /// <summary>
  /// Covers the same dictionary-derived cases as makePdfItem, from Uri through Annot, in the same
  /// order. The array and scalar kinds are absent, so a handle reporting, for example, Array or
  /// Number falls to default and is wrapped as a plain PdfDictionary.
  /// </summary>
  public static DordeRo.Pdf.Plumbing.PdfDictionary makePdfDictionary(global::System.IntPtr cPtr, bool owner) {
	owner = true;
    DordeRo.Pdf.Plumbing.PdfDictionary ret = null;    
    if (global::System.IntPtr.Zero == cPtr)
      return ret;
ret = new DordeRo.Pdf.Plumbing.PdfDictionary(cPtr, false, false);
    // As in makePdfItem, the type is read once and each case disposes the probe before building
    // its own wrapper over cPtr.
    switch (ret.GetObjectType()) {
case  DordeRo.Pdf.Plumbing.PdfObjectType.Uri:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfUriDictionary(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.GoTo:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfGoTo(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Action:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfAction(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Pages:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfPages(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Page:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfPage(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Outlines:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfOutlines(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.OutlineItem:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfOutlineItem(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Font:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfFont(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Stream:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfStreamObject(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.TextAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfTextAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.FreeTextAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfFreeTextAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.LineAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfLineAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.SquareAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfSquareAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.CircleAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfCircleAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.PolygonAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfPolygonAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.PolyLineAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfPolyLineAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.HighlightAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfHighlightAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.UnderlineAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfUnderlineAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.SquigglyAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfSquigglyAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.StrikeOutAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfStrikeOutAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.StampAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfStampAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.CaretAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfCaretAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.InkAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfInkAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.FileAttachmentAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfFileAttachmentAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.SoundAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfSoundAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.MarkupAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfMarkupAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Link:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfLink(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.PopupAnnot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfPopupAnnot(cPtr, owner, true);
	  return ret;
case  DordeRo.Pdf.Plumbing.PdfObjectType.Annot:
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfAnnot(cPtr, owner, true);
	  return ret;
    // A reported Dictionary or Object value also lands here. For Dictionary this gives the same
    // class an explicit case would.
    default:		
	  ret.Dispose();
	  ret = new DordeRo.Pdf.Plumbing.PdfDictionary(cPtr, owner, true);
      return ret;
    }  
}

}
