/*
 * Wraps a native document model behind a handle: the Create overloads and WrapNativeModel open or
 * adopt one, and the instance members forward queries, exports and collection lookups to
 * DordeRoNativePINVOKE entry points. Most calls follow one pattern: pass swigCPtr, wrap any
 * returned pointer in a new owning wrapper (null for a zero pointer), then rethrow any exception
 * the native side left pending. The model's native size is reported to the GC as memory pressure
 * at construction, refreshed by GetLayout and withdrawn in Delete. Explicit disposal runs Close
 * and then Delete, and equality and hashing are delegated to native comparisons.
 */
namespace DordeRo.Model {

using System;
using System.Runtime.InteropServices;

/// <summary> Represents a document model. </summary>
public class CoreModel : IEquatable<CoreModel>, IDisposable {
  /// <summary>
  /// Handle passed to each instance-level native call; Delete resets it to a zero handle, after
  /// which the guards in Delete and Close skip the native calls.
  /// </summary>
  private HandleRef swigCPtr;
  
  /// <summary>
  /// True while this wrapper must free the native object; Delete clears it before the delete call
  /// so a second Dispose or the finalizer cannot free the same object twice.
  /// </summary>
  private bool swigCMemOwnBase;
  /// <summary>
  /// Bytes last reported through AddMemoryPressure, kept so the same amount can be removed later;
  /// zero when nothing is reported.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// Holds the PdfOptions given to Create so that object stays reachable while the model is open;
  /// Close drops it.
  /// </summary>
  private PdfOptions options;
  /// <summary>
  /// Cached native hash, where zero means not yet computed.
  /// </summary>
  private int hashCode;
  
  internal CoreModel(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    // swigCPtr must be set before GetMemorySize runs, because that call reads it.
    swigCPtr = new HandleRef(this, cPtr);
    // A zero pointer or calcMemSize false reports nothing; otherwise a size of 4096 adds 4096
    // bytes of pressure, while 0 or a negative size adds none.
    if(IntPtr.Zero != cPtr) {
      if(calcMemSize) {
        if((nativeSize = GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(CoreModel obj) {
    // A null wrapper maps to a zero handle, so null can be passed on to native calls that take a
    // model.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CoreModel() {
    // The finalizer passes false so Close, which touches the managed options field and can throw,
    // is skipped; only the native object and the memory pressure are released.
    Dispose(false);
  }

  /// <summary> Deletes model. </summary>
  public void Dispose() {
    Dispose(true);
    // The native side is already released, so the finalizer is not needed.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock is reentrant, so Close and Delete taking the same lock inside do not deadlock.
    lock(this) {
      if(disposing) {
        // Close runs before Delete so the model is closed while its handle is still valid.
        Close();
      }
      Delete();
    }
  }

  private void Delete() {
    lock(this) {
      // After a first Delete the handle is zero and nativeSize is zero, so repeated calls do
      // nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A wrapper created with cMemoryOwn false only forgets its handle and leaves the native
        // object to its owner.
        if(swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_CoreModel(swigCPtr);
        }
       swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Removes exactly the amount added earlier, then zeroes it so it is never removed twice.
      if(nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates an empty native model owned by this wrapper and measured at once.
  /// </summary>
  internal CoreModel() : this(DordeRoNativePINVOKE.new_DordeRo_Model_CoreModel(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary> Create a model from the specified file. </summary>
  public static CoreModel Create(string path) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_Create__SWIG_0(path);
    // A zero pointer yields null instead of an exception unless the native side left one pending;
    // if a wrapper was already built when that exception is rethrown, it is dropped and released
    // later by its finalizer.
    CoreModel ret = (cPtr == IntPtr.Zero) ? null : new CoreModel(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary> Create a model from the specified file with optional pdf auto repairing. </summary>
  public static CoreModel Create(string path, bool noRepairing) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_Create__SWIG_1(path, noRepairing);
    CoreModel ret = (cPtr == IntPtr.Zero) ? null : new CoreModel(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary> Create a model from the specified file with specified open mode. </summary>
  public static CoreModel Create(string path, PdfOptions options) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_Create__SWIG_2(path, PdfOptions.getCPtr(options));
    CoreModel ret = (cPtr == IntPtr.Zero) ? null : new CoreModel(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // Options are stored only when the model opened, so a failed open does not hold them.
    if (ret != null) {
      ret.options = options;
    }
    return ret;
  }

  /// <summary> Create a model from the specified file with specified parameters. </summary>
  public static CoreModel Create(string path, PdfOptions options, bool readOnly) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_Create__SWIG_3(path, PdfOptions.getCPtr(options), readOnly);
    CoreModel ret = (cPtr == IntPtr.Zero) ? null : new CoreModel(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    if (ret != null) {
      ret.options = options;
    }
    return ret;
  }

  /// <summary> Create a model from the specified file with specified parameters. </summary>
  public static CoreModel Create(string path, PdfOptions options, bool readOnly, bool noRepairing) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_Create__SWIG_4(path, PdfOptions.getCPtr(options), readOnly, noRepairing);
    CoreModel ret = (cPtr == IntPtr.Zero) ? null : new CoreModel(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    if (ret != null) {
      ret.options = options;
    }
    return ret;
  }


  /// <summary> Return layout document. </summary>
  public DordeRo.Model.Layout.LayoutDocument GetLayout() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_GetLayout(swigCPtr);
    // The model is re-measured after the layout call: the old amount is removed and the new one
    // added, so the GC's count matches the latest size; e.g. 1000 bytes before and 1500 after
    // gives RemoveMemoryPressure(1000) then AddMemoryPressure(1500).
    if(nativeSize > 0){
      GC.RemoveMemoryPressure(nativeSize);
    }
    if((nativeSize = GetMemorySize()) > 0) {
      GC.AddMemoryPressure(nativeSize);
    }
    // The layout wrapper owns its pointer and reports its own size separately.
    DordeRo.Model.Layout.LayoutDocument ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Model.Layout.LayoutDocument(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary> Determine whether OCR was performed on a specified page. </summary>
  public bool GetPageWasOCRd(int idx) {
    // idx is passed on as given; any error reported by the native side comes back as the exception
    // rethrown below.
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_GetPageWasOCRd(swigCPtr, idx);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary> Return an angle, if document was rotated. Otherwise returns 0. </summary>
  public int GetPageWasAutoRotated(int idx) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_GetPageWasAutoRotated(swigCPtr, idx);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary> Export to the specified path. </summary>
  public void Export(string path) {
    DordeRoNativePINVOKE.DordeRo_Model_CoreModel_Export__SWIG_0(swigCPtr, path);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // Keeps this wrapper reachable until the export and the exception check finish, so the
    // finalizer cannot delete the native model during the call.
    GC.KeepAlive(this);
  }

  /// <summary> Export to the specified path with specified overwrite option. </summary>
  public void Export(string path, Boolean overwrite) {
    DordeRoNativePINVOKE.DordeRo_Model_CoreModel_Export__SWIG_1(swigCPtr, path, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    GC.KeepAlive(this);
  }

  /// <summary> Export with specified options. See <see cref="DordeRo.Model.Export.ExportOptions"/> </summary>
  public void Export(string path, DordeRo.Model.Export.ExportOptions options) {
    // A null options object becomes a zero handle through getCPtr.
    DordeRoNativePINVOKE.DordeRo_Model_CoreModel_Export__SWIG_2(swigCPtr, path, DordeRo.Model.Export.ExportOptions.getCPtr(options));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    GC.KeepAlive(this);
  }

  /// <summary> The root hyperlinks collection that contains all hyperlinks. </summary>
  public HyperlinksCollection Hyperlinks {
    // Each read calls the native getter again and returns a new wrapper that owns its pointer, so
    // two reads give two distinct objects; the other property getters below work the same way.
    get { return GetHyperlinks(); }
  }

  private HyperlinksCollection GetHyperlinks() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_GetHyperlinks(swigCPtr);
    HyperlinksCollection ret = (cPtr == IntPtr.Zero) ? null : new HyperlinksCollection(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary> The root bookmarks collection that contains all bookmarks. </summary>
  public BookmarksCollection Bookmarks {
    get { return GetBookmarks(); }
  }

  private BookmarksCollection GetBookmarks() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_GetBookmarks(swigCPtr);
    BookmarksCollection ret = (cPtr == IntPtr.Zero) ? null : new BookmarksCollection(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary> The root fonts collection that contains all fonts. </summary>
  public FontsCollection Fonts {
    get { return GetFonts(); }
  }

  private FontsCollection GetFonts() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_GetFonts(swigCPtr);
    FontsCollection ret = (cPtr == IntPtr.Zero) ? null : new FontsCollection(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary> Get default style template for all paragraphs. </summary>
  public DordeRo.Model.Plumbing.ParagraphStyleTemplate DefaultStyleTemplate {
    get { return GetDefaultParagraphStyleTemplate(); }
  }

  private DordeRo.Model.Plumbing.ParagraphStyleTemplate GetDefaultParagraphStyleTemplate() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_GetDefaultParagraphStyleTemplate(swigCPtr);
    DordeRo.Model.Plumbing.ParagraphStyleTemplate ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Model.Plumbing.ParagraphStyleTemplate(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary> Get default section. </summary>
  public DordeRo.Model.Plumbing.Section DefaultSection {
    get { return GetDefaultSection(); }
  }

  private DordeRo.Model.Plumbing.Section GetDefaultSection() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_GetDefaultSection(swigCPtr);
    DordeRo.Model.Plumbing.Section ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Model.Plumbing.Section(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary> Returns a collection of paragraph style templates. </summary>
  public StyleTemplatesCollection StyleTemplates {
    get { return GetParagraphStyleTemplates(); }
  }

  private StyleTemplatesCollection GetParagraphStyleTemplates() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_GetParagraphStyleTemplates(swigCPtr);
    // The constructor's remaining parameter is left at its default here, unlike the other getters.
    StyleTemplatesCollection ret = (cPtr == IntPtr.Zero) ? null : new StyleTemplatesCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary> Returns a collection of lists. </summary>
  public ListsCollection Lists {
    get { return GetLists(); }
  }

  private ListsCollection GetLists() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_GetLists(swigCPtr);
    ListsCollection ret = (cPtr == IntPtr.Zero) ? null : new ListsCollection(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary> Topic for an exported document. </summary>
  public Topic Topic {
    get { return GetTopic(); }
  }

  private Topic GetTopic() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_GetTopic(swigCPtr);
    Topic ret = (cPtr == IntPtr.Zero) ? null : new Topic(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary> Returns a <see cref="DordeRo.Model.Plumbing.SolidObject"/> with specified reference. </summary>
  public DordeRo.Model.Plumbing.SolidObject GetSolidObject(IntPtr nSolidRef) {
    // The result comes from makeSolidObject, with false as its second argument, instead of a
    // direct constructor call, and no zero-pointer check is made here.
    DordeRo.Model.Plumbing.SolidObject ret = DordeRoNativePINVOKE.makeSolidObject(DordeRoNativePINVOKE.DordeRo_Model_CoreModel_GetSolidObject(swigCPtr, nSolidRef), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary> Returns a <see cref="DordeRo.Model.Plumbing.Paragraph"/> with specified reference. </summary>
  public DordeRo.Model.Plumbing.Paragraph GetParagraph(IntPtr nSolidRef) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_GetParagraph(swigCPtr, nSolidRef);
    DordeRo.Model.Plumbing.Paragraph ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Model.Plumbing.Paragraph(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

 
  /// <summary> Close a document. All data released. </summary>
  public virtual void Close() {
    lock(this) {
      // The handle check lets Close run after Delete without a native call; the pending-exception
      // check happens after the lock is released.
      if(swigCPtr.Handle != IntPtr.Zero) {
        DordeRoNativePINVOKE.DordeRo_Model_CoreModel_Close(swigCPtr);
      }
    }
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // Options stay reachable up to this point, then the reference is dropped so a closed model no
    // longer holds them.
    GC.KeepAlive(options);
    options = null;
  }


  /// <summary> Returns the document language. </summary>
  public string GetLanguage() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_GetLanguage(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary> Wrap one externally allocated native object. </summary>
  public static CoreModel WrapNativeModel(IntPtr nativeModel) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_WrapNativeModel(nativeModel);
    // The returned pointer is wrapped as owned, so disposing the wrapper deletes that native
    // object.
    CoreModel ret = (cPtr == IntPtr.Zero) ? null : new CoreModel(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary> Compare (deep) with another model. </summary>
  public bool Equals(CoreModel other) {
    // null gives false and the same reference gives true; anything else goes through operator ==
    // and so to the native IsEqual.
    if((object)other == null) {
      return false;
    }
    if((object)this == (object)other) {
      return true;
    }
    return this == other;
  }

  public override bool Equals(object obj) {
    if(obj == null) return false;
    if(ReferenceEquals(this, obj)) {
      return true;
    }
    // An exact type match is required, so an instance of a derived class never equals a plain
    // CoreModel through this overload.
    if(obj.GetType() != GetType())
      return false;
    return Equals((CoreModel)obj);
  }

  public override int GetHashCode() {
    // Zero doubles as the not-computed marker, so a model whose native hash is 0 calls the native
    // side on every GetHashCode; a non-zero value is computed once and reused.
    if(hashCode == 0) {
      hashCode = GetNativeHashCode();
    }
    return hashCode;
  }

  public static bool operator ==(CoreModel obj1, CoreModel obj2) {
    // Both null gives true and one null gives false; the casts to object keep these checks from
    // calling this operator again.
    if((object)obj1 == null) {
      return (object)obj2 == null;
    }
    if((object)obj2 == null) {
      return false;
    }
    // Both operands are non-null here, so IsEqual always receives a real handle.
    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(CoreModel obj1, CoreModel obj2) {
    return !(obj1 == obj2);
  }

  private bool IsEqual(CoreModel value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_IsEqual(swigCPtr, CoreModel.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    // Only forwards to the native side; nativeSize and the reported memory pressure are left
    // unchanged.
    DordeRoNativePINVOKE.DordeRo_Model_CoreModel_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary> Returns conversion status after decoding a document. See <see cref="DordeRo.Converters.Plumbing.ConversionStatus"/> </summary>
  public DordeRo.Converters.Plumbing.ConversionStatus ConversionStatus {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_ConversionStatus_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      // The cast does not validate, so a native value with no named enum member is returned as it
      // is.
      return (DordeRo.Converters.Plumbing.ConversionStatus)ret;
    }
  }

  /// <summary> Number of pages in the document. </summary>
  public int PageCount {
    get {
      // Read from the native model on every access, as are the other flags below.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_PageCount_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary> Did OCR process for any document page. </summary>
  public bool WasOCRd {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_WasOCRd_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary> Did pages auto rotating. </summary>
  public bool WasAutoRotated {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_CoreModel_WasAutoRotated_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

}

}
