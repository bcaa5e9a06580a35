/*
 * Wraps a natively allocated image object in a managed class whose members forward to
 * DordeRoNativePINVOKE entry points. Each call passes the held handle and then rethrows any error
 * the native side queued in SWIGPendingException. Instances come from the static Create factories
 * or from the internal constructor. The constructor records whether the wrapper owns the native
 * object and reports its size to the garbage collector as memory pressure. Dispose or the
 * finalizer releases an owned native object and withdraws that pressure. Equality and hashing are
 * delegated to native code, and colour and bitmap results are copied into System.Drawing types
 * before their interop wrappers are disposed.
 */
namespace DordeRo.Imaging {
using System;
using System.Runtime.InteropServices;

public class Image : IEquatable<Image>, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable for the length
  /// of each native call, so the finalizer cannot run mid-call. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before the delete, so a
  /// second Dispose cannot delete again.
  /// </summary>
  private bool swigCMemOwnBase;
  /// <summary>
  /// Bytes passed to GC.AddMemoryPressure at construction, kept so Dispose removes the same amount.
  /// It stays 0 when size calculation was skipped or the pointer was zero.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// Cached native hash. 0 means not fetched yet, so a native hash of exactly 0 is requested again
  /// on every call.
  /// </summary>
  private int hashCode;

  /// <summary>
  /// Takes the native pointer, whether this wrapper owns it, and whether to ask native code for its
  /// memory size. A zero pointer skips the size query. Example: a native size of 4096 adds 4096
  /// bytes of pressure. A size of 0 or less adds none, though nativeSize keeps the returned value
  /// and Dispose only removes pressure when it is positive.
  /// </summary>
  internal Image(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  /// <summary>
  /// Yields the handle to pass to native calls, with a zero handle standing for a null wrapper.
  /// IsEqual uses it to marshal its argument.
  /// </summary>
  internal static HandleRef getCPtr(Image obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs when the caller never disposed the wrapper, so an owned native object is still released.
  /// </summary>
  ~Image() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize comes after the release because nothing is left for the finalizer to do.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks the instance so overlapping Dispose calls run one at a time. The native object is
  /// deleted only when owned; a borrowed pointer is just forgotten. Pressure removal has its own
  /// guard outside the pointer check, and zeroing nativeSize makes a repeat call remove nothing.
  /// The disposing flag is not consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Imaging_Image(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Builds an image from a raw native image pointer and a PageStatistics value sent as its
  /// integer. A zero result from native code yields null. A non-zero one is wrapped as owned with
  /// its size measured. The pending-exception check runs after wrapping, so if it throws, the
  /// wrapper already built is left to its finalizer.
  /// </summary>
  public static Image Create(System.IntPtr native_image, DordeRo.Pdf.Plumbing.PageStatistics statistics) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_Image_Create__SWIG_0(native_image, (int)statistics);
    Image ret = (cPtr == IntPtr.Zero) ? null : new Image(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same flow as the other overload, but the native side loads from the given path. A null return
  /// likewise means no image was produced.
  /// </summary>
  public static Image Create(string path) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_Image_Create__SWIG_1(path);
    Image ret = (cPtr == IntPtr.Zero) ? null : new Image(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads and writes go to the native object on every access; nothing is cached on the managed
  /// side.
  /// </summary>
  public string Name {
    get {
      return GetName();
    }
    set {
      SetName(value);
    } 
  }

  private string GetName() {
    string ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_GetName(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetName(string value) {
    DordeRoNativePINVOKE.DordeRo_Imaging_Image_SetName(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the native palette entry at index i into a System.Drawing.Color from its alpha, red,
  /// green and blue channels. It then disposes the interop colour, so the returned value does not
  /// depend on it. The exception check comes first, so a failed lookup throws before any channel is
  /// read.
  /// </summary>
  public System.Drawing.Color GetPaletteColor(int i) {
    DordeRo.Interop.Color ret = new DordeRo.Interop.Color(DordeRoNativePINVOKE.DordeRo_Imaging_Image_GetPaletteColor(swigCPtr, i), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.Drawing.Color color = System.Drawing.Color.FromArgb(
        (int)ret.getAlpha(), (int)ret.getRed(), (int)ret.getGreen(), (int)ret.getBlue());
    ret.Dispose();
    return color;
  }

  /// <summary>
  /// Same conversion for the pixel at (x, y). No bounds check happens on the managed side, so range
  /// handling is left to native code.
  /// </summary>
  public System.Drawing.Color GetPixelColor(int x, int y) {
    DordeRo.Interop.Color ret = new DordeRo.Interop.Color(DordeRoNativePINVOKE.DordeRo_Imaging_Image_GetPixelColor(swigCPtr, x, y), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.Drawing.Color color = System.Drawing.Color.FromArgb(
        (int)ret.getAlpha(), (int)ret.getRed(), (int)ret.getGreen(), (int)ret.getBlue());
    ret.Dispose();
    return color;
  }

  /// <summary>
  /// Returns nothing: any effect is on the native object, and failures surface only through the
  /// pending exception.
  /// </summary>
  public void GetAngles() {
    DordeRoNativePINVOKE.DordeRo_Imaging_Image_GetAngles(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overloads differ only in how many of compression, components and order they pass to native
  /// code, each enum sent as its integer value. Each result collection is built with false as its
  /// second argument, unlike the true that Create gives Image.
  /// </summary>
  public ImagesCollection GetComponentImages() {
    ImagesCollection ret = new ImagesCollection(DordeRoNativePINVOKE.DordeRo_Imaging_Image_GetComponentImages__SWIG_0(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ImagesCollection GetComponentImages(DordeRo.Imaging.Plumbing.ImageCompression compression) {
    ImagesCollection ret = new ImagesCollection(DordeRoNativePINVOKE.DordeRo_Imaging_Image_GetComponentImages__SWIG_1(swigCPtr, (int)compression), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ImagesCollection GetComponentImages(DordeRo.Imaging.Plumbing.ImageCompression compression, DordeRo.Imaging.Plumbing.ImageComponents components) {
    ImagesCollection ret = new ImagesCollection(DordeRoNativePINVOKE.DordeRo_Imaging_Image_GetComponentImages__SWIG_2(swigCPtr, (int)compression, (int)components), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ImagesCollection GetComponentImages(DordeRo.Imaging.Plumbing.ImageCompression compression, DordeRo.Imaging.Plumbing.ImageComponents components, DordeRo.Imaging.Plumbing.ImageComponentOrder imageOrder) {
    ImagesCollection ret = new ImagesCollection(DordeRoNativePINVOKE.DordeRo_Imaging_Image_GetComponentImages__SWIG_3(swigCPtr, (int)compression, (int)components, (int)imageOrder), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ToSystemBitmap runs on the interop bitmap before that wrapper is disposed. The returned
  /// System.Drawing.Bitmap is the caller's to dispose.
  /// </summary>
  public System.Drawing.Bitmap ToBitmap() {
    DordeRo.Interop.Bitmap ret = new DordeRo.Interop.Bitmap(DordeRoNativePINVOKE.DordeRo_Imaging_Image_ToBitmap(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.Drawing.Bitmap bmp = ret.ToSystemBitmap();
    ret.Dispose();
    return bmp;
  }

  /// <summary>
  /// Passes the target format as its integer value. The parameterless overload leaves the choice of
  /// format to native code.
  /// </summary>
  public string ToDataURI(DordeRo.Converters.Plumbing.ImageDocumentType format) {
    string ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_ToDataURI__SWIG_0(swigCPtr, (int)format);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ToDataURI() {
    string ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_ToDataURI__SWIG_1(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exposes a raw native pointer inside the assembly. The getter and setter forward it unchanged,
  /// so its lifetime is up to the caller.
  /// </summary>
  internal IntPtr CGMBitmap {
    get {
      return GetCGMBitmap();
    }
    set {
      SetCGMBitmap(value);
    } 
  }

  private IntPtr GetCGMBitmap() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_GetCGMBitmap(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetCGMBitmap(System.IntPtr value) {
    DordeRoNativePINVOKE.DordeRo_Imaging_Image_SetCGMBitmap(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both comparisons here use the overloaded == operator, not reference equality, so a non-null
  /// other is decided by the native IsEqual comparison.
  /// </summary>
  public bool Equals(Image other)
  {
    if (other == null) {
      return false;
    }
    if (this == other) {
      return true;
    }
    return (this == other);
  }


  /// <summary>
  /// Requires the exact same runtime type, so a subclass instance never equals a base Image here
  /// even if native code would match them. The == on object operands is reference equality, because
  /// the Image operator does not apply to object.
  /// </summary>
  public override bool Equals(object obj)
  {
    if (obj == null) {
      return false;
    }
    if (this == obj) {
      return true;
    }
    if(obj.GetType() != this.GetType())
    {
      return false;
    }
    return Equals((Image)obj);
  }

  /// <summary>
  /// The hash comes from native code on first use and is then cached, so later changes to the
  /// native object are not reflected. It needs to agree with IsEqual for hashed collections to find
  /// equal images.
  /// </summary>
  public override int GetHashCode()
  {
    if (hashCode == 0) {
      hashCode = GetNativeHashCode();
    }
    return hashCode;
  }

  /// <summary>
  /// Null-aware: two nulls are equal, one null is not, and only two non-null images reach the
  /// native IsEqual. ReferenceEquals is used so these checks do not recurse into this operator.
  /// </summary>
  public static bool operator ==(Image obj1, Image obj2)
  {
    if (Image.ReferenceEquals(obj1, null)) {
      return Image.ReferenceEquals(obj2, null);
    }
    if (Image.ReferenceEquals(obj2, null)) {
      return false;
    }
    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(Image obj1, Image obj2)
  {
    return !(obj1 == obj2);
  }

  /// <summary>
  /// Native value comparison, with getCPtr turning the argument into its handle. The operator above
  /// never passes null here.
  /// </summary>
  private bool IsEqual(Image value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_IsEqual(swigCPtr, Image.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The constructor queries this once to size the memory pressure it adds.
  /// </summary>
  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards a size-change notice to native code. It does not touch nativeSize or the pressure
  /// added at construction.
  /// </summary>
  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Imaging_Image_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This and the other enum-typed getters cast the native integer directly. A value with no
  /// matching member passes through as an unnamed enum value rather than throwing.
  /// </summary>
  public DordeRo.Pdf.Plumbing.PageStatistics PageStatistics {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_PageStatistics_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Pdf.Plumbing.PageStatistics)ret;
    } 
  }

  public ImageEncoder ImageEncoder {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_ImageEncoder_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (ImageEncoder)ret;
    } 
  }

  public ImageType ImageType {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_ImageType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (ImageType)ret;
    } 
  }

  /// <summary>
  /// Returned as a byte, so the value lies in 0 to 255.
  /// </summary>
  public byte DCTCompressionQuality {
    get {
      byte ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_DCTCompressionQuality_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Like every property in this group, each read makes a fresh native call and runs the
  /// pending-exception check. Values are not cached, so each repeated read in a loop costs one
  /// interop call.
  /// </summary>
  public int BitsPerComponent {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_BitsPerComponent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int TransparentIndex {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_TransparentIndex_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int HeightProcessed {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_HeightProcessed_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int WidthProcessed {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_WidthProcessed_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int DpiProcessed {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_DpiProcessed_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool IsUnderlineComponent {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_IsUnderlineComponent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool IsRectangleComponent {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_IsRectangleComponent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool IsInverseComponent {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_IsInverseComponent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool UsesDCTCompression {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_UsesDCTCompression_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool IsVectorComponent {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_IsVectorComponent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool IsImageComponent {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_IsImageComponent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool IsTextBackground {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_IsTextBackground_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool IsTextComponent {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_IsTextComponent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool IsPaletteUsed {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_IsPaletteUsed_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool IsNeedingOCR {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_IsNeedingOCR_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool IsAlphaUsed {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_IsAlphaUsed_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Exposed as a double as the native getter returns it, not as a bool.
  /// </summary>
  public double WasAutoRotated {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_WasAutoRotated_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double WasDeskewed {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_WasDeskewed_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int PaletteSize {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_PaletteSize_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Height and Width are fetched by separate native calls, so reading both costs two round trips.
  /// </summary>
  public int Height {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_Height_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int TextAngle {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_TextAngle_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public DordeRo.Imaging.Plumbing.TextLanguage TextLanguage {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_TextLanguage_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Imaging.Plumbing.TextLanguage)ret;
    } 
  }

  public int Width {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_Width_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int DpiX {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_DpiX_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int DpiY {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_DpiY_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int Dx {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_Dx_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// All these getters pass swigCPtr without checking it, so a read after Dispose sends a zero
  /// handle to native code.
  /// </summary>
  public int Dy {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_Image_Dy_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
