namespace DordeRo.Converters.Plumbing {

using System;
using System.Runtime.InteropServices;
using DordeRo;

/// <summary>
/// <para>Defines the interface of the converter from the PDF to Word.</para>
/// </summary>

public class IPdfToWordConverter : IEquatable<IPdfToWordConverter>, IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the duration of each P/Invoke call, so the
  /// finalizer cannot release the native object while a call is still using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// This is true only when Dispose must delete the native object. Wrappers made by DynamicCast
  /// start with false and never delete.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. Pass true only for pointers that
  /// no other owner frees.
  /// </summary>
  internal IPdfToWordConverter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which is how null is handed to native calls such as
  /// SetPageRange and IsEqual.
  /// </summary>
  internal static HandleRef getCPtr(IPdfToWordConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose, so an owning wrapper that was never disposed still
  /// releases its native object.
  /// </summary>
  ~IPdfToWordConverter() {
    Dispose();
  }

  /// <summary>
  /// <para>The cleanup.</para>
  /// </summary>
  public virtual void Dispose() {
    // The lock serialises an explicit Dispose against the finalizer or a concurrent caller.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          // Ownership is cleared before the delete call, so a second Dispose, from the finalizer
          // or another caller, never deletes the same native object twice.
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_Plumbing_IPdfToWordConverter(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers. Any later member call then passes a
        // zero handle to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// <para>Conversion wrapper.</para>
  /// </summary>
  /// <param name="inVal">The wrapped object.</param>
  /// <return>The wrapper over inVal.</return>

  public static implicit operator IPdfToWordConverter(PdfToWordConverterBase inVal) {
    // A null inVal becomes a zero handle inside DynamicCast. The returned wrapper does not own
    // what it points to.
    return DynamicCast(inVal);
  }

  /// <summary>
  /// <para>The default constructor.</para>
  /// </summary>

  public IPdfToWordConverter() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_Plumbing_IPdfToWordConverter(), true) {
  }

  /// <summary>
  /// <para>Converts the source document.</para>
  /// </summary>
  public virtual void Convert() {
    // Every native call is followed by this check because native failures come back as a pending
    // exception rather than being thrown directly. Without the check a failure would pass
    // unreported.
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_Convert(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Adds the source document to convert.</para>
  /// <para>Only "pdf" documents are supported. Only files with no protection or with user|owner protection are supported. A list of source files can be added sequentially by calling AddSourceFile multiple times. The successful conversion results in the creation of one or more destination word documents.</para>
  /// </summary>
  /// <param name="path">The absolute or relative path to the source file.</param>
  public virtual void AddSourceFile(string path) {
    // Calls accumulate: each call appends one more source file, and each converted file is
    // described by its own entry in Results.
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_AddSourceFile(swigCPtr, path);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Gets the conversion results.</para>
  /// </summary>
  /// <returns>A collection of conversion results. Each item in the collection describes the conversion of an individual PDF file to the Word document by the IPdfToWordConverter::Convert method.</returns>
  public IConversionResultsCollection Results {
    get {
      return GetResults();
    }
  }

  private IConversionResultsCollection GetResults() {
    // Each read of Results builds a new owning wrapper, so every returned collection is
    // independent and must be disposed on its own. Reading the property twice yields two wrappers.
    IConversionResultsCollection ret = new IConversionResultsCollection(DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_GetResults(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Gets or sets a range of pages of the source pdf document to convert.</para>
  /// <para>The value returned by this property also defines the range of pages of each source pdf document to convert. This property returns NULL by default (the whole document) or the pointer to custom FRange object. See the Adding Source Files section to learn about the source documents.</para>
  /// </summary>
  /// <param name="value">A custom range of pages of the source document to convert or NULL. If NULL, the whole document is used.</param>
  /// <returns>A custom range of pages of the source document to convert or NULL.</returns>
  public PageRange PageRange {
    set {
      SetPageRange(value);
    }

    get {
      return GetPageRange();
    }
  }

  private PageRange GetPageRange() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_GetPageRange(swigCPtr);
    // A zero pointer means no custom range is set, which per the documentation is the whole
    // document; it surfaces as null. A non-null result owns its native range and should be
    // disposed by the caller.
    PageRange ret = (cPtr == IntPtr.Zero) ? null : new PageRange(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetPageRange(PageRange value) {
    // A null value reaches the native side as a zero handle through getCPtr, which per the
    // documentation selects the whole document again.
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_SetPageRange(swigCPtr, PageRange.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Gets or sets the password that might be needed to open the source document.</para>
  /// <para>"Password" stands for "user|owner" password only because the owner password has no use during the conversion. See the SFPDFPassword() article to learn more about passwords.</para>
  /// </summary>
  /// <returns>The password that might be needed to open the source document.</returns>
  public string Password {
    get {
      return GetPassword();
    }

    set {
      SetPassword(value);
    }
  }

  private string GetPassword() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_GetPassword(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetPassword(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_SetPassword(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Gets or sets the text recovery language settings.</para>
  /// <para>Just look at the RecoveryLanguageSettings description to learn about the Xpdf recovery language format. Settings are in the form of xpdf recovery language, which varies depending on the engine being used (Nuance or Tesseract).</para>
  /// </summary>
  /// <returns>The text recovery language settings.</returns>
  public string TextRecoveryLanguage {
    get {
      return GetTextRecoveryLanguage();
    }

    set {
      SetTextRecoveryLanguage(value);
    }
  }

  private string GetTextRecoveryLanguage() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_GetTextRecoveryLanguage(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetTextRecoveryLanguage(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_SetTextRecoveryLanguage(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>The cast method.</para>
  /// </summary>
  /// <param name="value">The object pointer.</param>
  /// <returns>The wrapper.</returns>

  internal static IPdfToWordConverter DynamicCast(PdfToWordConverterBase value) {
    // A null value is passed to the native cast as a zero handle.
    IntPtr tmp__ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_DynamicCast(PdfToWordConverterBase.getCPtr(value));
    // The result is created with ownership false, so it never deletes the native object. It
    // borrows the object held by value, which must stay alive and undisposed for as long as the
    // result is used.
    IPdfToWordConverter ret = DordeRoNativePINVOKE.makeIPdfToWordConverter(tmp__ret, false);
    return ret;
  }

  /// <summary>
  /// <para>Indicates whether the current object is equal to another object of the same type.</para>
  /// </summary>
  /// <param name="other">An object to compare with this object.</param>
  /// <returns>true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.</returns>

  public bool Equals(IPdfToWordConverter other) {
    if (object.ReferenceEquals(null, other)) {
      return false;
    }
    // The reference checks settle the cheap cases without a native call. Anything else goes
    // through operator== and the native IsEqual.
    if (object.ReferenceEquals(this, other)) {
      return true;
    }
    return this == other;
  }

  public override bool Equals(object obj) {
    if (object.ReferenceEquals(null, obj)) {
      return false;
    }
    if (object.ReferenceEquals(this, obj)) {
      return true;
    }
    // An exact type match is required here, so a wrapper of a derived type is never equal through
    // this overload, even where the native comparison would call it equal.
    if (obj.GetType() != this.GetType()) {
      return false;
    }
    return Equals((IPdfToWordConverter) obj);
  }

  public override int GetHashCode() {
    // A constant hash keeps GetHashCode consistent with Equals, which is decided by the native
    // IsEqual and can report two distinct wrappers equal. Every instance therefore lands in the
    // same bucket of a hashed collection.
    return 0;
  }

  /// <summary>
  /// <para>Compares the object for equality, taking differences in polymorphic types into account.</para>
  /// </summary>
  /// <param name="obj1">The first object.</param>
  /// <param name="obj2">The second object.</param>
  /// <returns>true if the object are equal, false otherwise.</returns>

  public static bool operator==(IPdfToWordConverter obj1, IPdfToWordConverter obj2) {
    // Both null counts as equal and exactly one null as unequal. Only a pair of non-null wrappers
    // reaches the native comparison.
    if (object.ReferenceEquals(obj1, null) && object.ReferenceEquals(obj2, null)) {
      return true;
    }
    if (object.ReferenceEquals(obj1, null) || object.ReferenceEquals(obj2, null)) {
      return false;
    }
    // Equality is decided by the native side, not by wrapper identity, so two distinct wrappers
    // can compare equal.
    return obj1.IsEqual(obj2);
  }

  /// <summary>
  /// <para>Compares the object for inequality, taking differences in polymorphic types into account.</para>
  /// </summary>
  /// <param name="obj1">The first object.</param>
  /// <param name="obj2">The second object.</param>
  /// <returns>true if the object are not equal, false otherwise.</returns>

  public static bool operator!=(IPdfToWordConverter obj1, IPdfToWordConverter obj2) {
    // This is defined through == so the two operators can never disagree.
    return !(obj1 == obj2);
  }

  private bool IsEqual(IPdfToWordConverter value) {
    // value is never null here because operator== filters nulls before calling IsEqual.
    bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_IsEqual(swigCPtr, getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Gets or sets a value whether the TOC should be reconstructed.</para>
  /// <para> "true" by default.</para>
  /// </summary>
  /// <returns>"true" to detect the TOC and produce the native Word TOC in the output Word document, "false" to do nothing.</returns>
  public bool DetectToc {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_DetectToc_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_DetectToc_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// <para>Gets or sets the auto rotation sense.</para>
  /// <para> "true" by default.</para>
  /// </summary>
  /// <returns>"true" to rotate pages using the given sense, "false" otherwise.</returns>
  public bool AutoRotate {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_AutoRotate_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_AutoRotate_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// <para>Gets or sets a value whether the lists (both bulleted and numbered) should be reconstructed.</para>
  /// <para> "true" by default.</para>
  /// </summary>
  /// <returns>"true" to detect the lists and produce the native Word lists in the output Word document, "false" to do nothing.</returns>
  public bool DetectLists {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_DetectLists_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_DetectLists_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// <para>Gets or sets a value whether the tables should be reconstructed.</para>
  /// <para> "true" by default.</para>
  /// </summary>
  /// <returns>"true" to detect the tables and produce the native Word tables in the output Word document, "false" to do nothing.</returns>
  public bool DetectTables {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_DetectTables_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_DetectTables_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// <para>Gets or sets a value whether the pre-defined styles of paragraphs (headers, footers, lists items, tables, unordered items, etc.) should be reconstructed.</para>
  /// <para> "true" by default.</para>
  /// </summary>
  /// <returns>"true" to detect the styles and produce the native Word styles in the output Word document, "false" to do nothing.</returns>
  public bool DetectStyles {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_DetectStyles_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_DetectStyles_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// <para>Gets or sets a value whether the horizontal space between characters should be kept.</para>
  /// <para> "false" by default.</para>
  /// </summary>
  /// <returns>"true" to keep the horizontal space between characters (aka "kerning"), "false" to ignore these distances.</returns>
  public bool KeepCharacterSpacing {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_KeepCharacterSpacing_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_KeepCharacterSpacing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// <para>Gets or sets a value whether the average character scaling should be kept.</para>
  /// <para> "false" by default.</para>
  /// </summary>
  /// <returns>"true" to keep the average character widths, "false" to ignore these distances.</returns>
  public bool AverageCharacterScaling {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_AverageCharacterScaling_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_AverageCharacterScaling_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// <para>Gets or sets the Word document output file type.</para>
  /// <para> "WordDocumentType.DocX" by default.</para>
  /// </summary>
  /// <returns>The Word document output file type. Currently supported file types are the following: "docx", "rtf".</returns>
  public WordDocumentType OutputType {
    set {
      // Enum values cross the boundary as int, so the managed numbering must match the native one.
      // The getter casts back without a range check, so an unknown native value arrives as an
      // undefined enum member.
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_OutputType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    get {
      WordDocumentType ret = (WordDocumentType)DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_OutputType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// <para>Gets or sets the text recovery type.</para>
  /// <para> "TextRecovery.Auto" by default.</para>
  /// </summary>
  /// <returns>The text recovery type.</returns>
  public TextRecovery TextRecoveryType {
    set {
      // The value is passed as its int number; the same numbering contract as OutputType applies.
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_TextRecoveryType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    get {
      TextRecovery ret = (TextRecovery)DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_TextRecoveryType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// <para>Gets or sets the text recovery mode.</para>
  /// <para> "TextRecoveryNSE.Auto" by default.</para>
  /// </summary>
  /// <returns>The recovery mode.</returns>
  public TextRecoveryNSE TextRecoveryNseType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_TextRecoveryNseType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    get {
      TextRecoveryNSE ret = (TextRecoveryNSE)DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_TextRecoveryNseType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// <para>Gets or sets the desired text recovery engine.</para>
  /// </summary>
  /// <returns>The the recovery engine used.</returns>
  public TextRecoveryEngine TextRecoveryEngine {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_TextRecoveryEngine_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    get {
      TextRecoveryEngine ret = (TextRecoveryEngine)DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_TextRecoveryEngine_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// <para>Gets or sets the desired text recovery engine.</para>
  /// </summary>
  /// <returns>The the recovery engine used.</returns>
  public TextRecoveryEngineNse TextRecoveryEngineNse {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_TextRecoveryEngineNse_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    get {
      TextRecoveryEngineNse ret = (TextRecoveryEngineNse)DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_TextRecoveryEngineNse_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// <para>Gets or sets the method used for anchoring images.</para>
  /// </summary>
  /// <returns>The ImageAnchoringMode instance.</returns>
  public ImageAnchoringMode ImageAnchoringMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_ImageAnchoringMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    get {
      ImageAnchoringMode ret = (ImageAnchoringMode)DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_ImageAnchoringMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// <para>Gets or sets the reconstruction mode.</para>
  ///</summary>
  /// <returns>The ReconstructionMode instance.</returns>
  public ReconstructionMode ReconstructionMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_ReconstructionMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    get {
      ReconstructionMode ret = (ReconstructionMode)DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_ReconstructionMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// <para>Gets or sets the optional source pdf document header and footer text removing mode.</para>
  /// <para> "HeaderAndFooterMode.Keep" by default, i.e. keep the header/footer text in the output document.</para>
  /// </summary>
  /// <returns>The header/footer text removing mode.</returns>
  public HeaderAndFooterMode HeaderAndFooterMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_HeaderAndFooterMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    get {
      HeaderAndFooterMode ret = (HeaderAndFooterMode)DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_HeaderAndFooterMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// <para>Gets or sets the PDF markup annotation (notes, markup, etc.) to Word comments/revisions conversion mode.</para>
  /// <para> "MarkupAnnotConversionType.Probably" by default, i.e. the MarkupAnnotConversionType::Probably mode is used.</para>
  /// </summary>
  /// <returns>The PDF Markup Annotation to Word conversion method.</returns>
  public MarkupAnnotConversionType MarkupAnnotConversionType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_MarkupAnnotConversionType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    get {
      MarkupAnnotConversionType ret = (MarkupAnnotConversionType)DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IPdfToWordConverter_MarkupAnnotConversionType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}

}
