using DordeRo.Converters.Plumbing;
using DordeRo.Plumbing;

namespace DordeRo.Converters
{
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Converter.
/// </summary>
public class Converter
  : System.IEquatable<Converter>
  , System.IDisposable
{
  #region fields

  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  private int nativeSize;
  private IConversionResultsCollection conversionResultsCollection;
  #endregion

  #region constructors

  /// <summary>
  /// Initializes an instance of the <see cref="Converter"/> class.
  /// </summary>
  /// <param name="pointer">The area of memory.</param>
  /// <param name="managerOwner">specifies the owner of the memory block.</param>
  /// <param name="calcMemSize">specifies whether to adjust memory size.</param>
  internal Converter(
    nint pointer,
    bool managerOwner,
    bool calcMemSize = true)
  {
    swigCMemOwnBase = managerOwner;
    // Passing this as the wrapper keeps the object reachable while a native call using the handle
    // is running, so the finalizer cannot free the native object mid-call.
    swigCPtr = new HandleRef(this, pointer);

    if (IntPtr.Zero != pointer)
    {
      if (calcMemSize)
      {
        // Only a positive native size is reported to the GC, and it is kept in nativeSize so
        // Dispose can remove the same amount.
        if ((nativeSize = this.GetMemorySize()) > 0)
        {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Converter obj)
  {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  #endregion

  #region destructor

  /// <summary>
  /// Finalizes an instance of the <see cref="Converter"/> class.
  /// </summary>
  ~Converter()
  {
    Dispose(false);
  }

  #endregion

  #region members

  /// <summary>
  /// Performs tasks associated with freeing, releasing, or
  /// resetting unmanaged resources.
  /// </summary>
  public virtual void Dispose()
  {
    Dispose(true);
    // The native object is already released, so the finalizer is skipped.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Dispose of the resources, called by the destructor or IDiposable.Dispose.
  /// </summary>
  /// <param name="disposing">Should be true if called by IDispose, else false when called by destructor.</param>
  protected virtual void Dispose(bool disposing)
  {
    // The lock serialises an explicit Dispose and the finalizer on this instance, so the handle
    // check and the delete run as one step.
    lock (this)
    {
      if (swigCPtr.Handle != IntPtr.Zero)
      {
        // The ownership flag is cleared before the native delete, so a second Dispose, or the
        // finalizer after a failed Dispose, never deletes the same native object twice.
        if (swigCMemOwnBase)
        {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_Converter(swigCPtr);
        }

        // The handle is zeroed even when this wrapper did not own the memory, so later calls pass
        // a null native pointer instead of one that may have been freed elsewhere.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }

      // This removes exactly the amount the constructor added, and resets it to zero so the
      // pressure is released only once.
      if (nativeSize > 0)
      {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Gets or sets the object definable context for progress events.
  /// </summary>
  public object CustomData { get; set; }

  /// <summary>
  /// Cancels the conversion.
  /// </summary>
  public void Cancel()
  {
    DordeRoNativePINVOKE.DordeRo_Converters_Converter_Cancel(swigCPtr);
    // The native side records an exception instead of throwing across the boundary. Every wrapper
    // checks it right after the call and rethrows it in managed code.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Determines if the conversion has been cancelled.
  /// </summary>
  /// <returns>Returns true if canceled otherwise false.</returns>
  public bool IsCanceled()
  {
    bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Converter_IsCanceled(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the custom data.
  /// </summary>
  /// <param name="value">The value.</param>
  private void SetCustomData(nint value)
  {
    DordeRoNativePINVOKE.DordeRo_Converters_Converter_SetCustomData(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds a collection of source files to be converted.
  /// </summary>
  /// <param name="paths">The collection of full path and file names.</param>
  public void AddSourceFiles(StringsArray paths)
  {
    DordeRoNativePINVOKE.DordeRo_Converters_Converter_AddSourceFiles(swigCPtr, StringsArray.getCPtr(paths));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Converts to the destination specified
  /// </summary>
  /// <param name="fullpath">The full path of the destination file.</param>
  /// <returns></returns>
  public ConversionStatus ConvertTo(string fullpath)
  {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Converter_ConvertTo__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast without a range check, so an undefined status value comes back as an
    // unnamed enum value.
    return (ConversionStatus)ret;
  }

  /// <summary>
  /// Gets the results.
  /// </summary>
  public IConversionResultsCollection Results
  {
    get
    {
      // The native results are fetched once and cached with this converter recorded as owner. Each
      // read returns a new wrapper built from that cached instance.
      if (this.conversionResultsCollection == null)
      {
        this.conversionResultsCollection = this.Native_GetResults();
        this.conversionResultsCollection.owner = this;
      }

      return new IConversionResultsCollection(this.conversionResultsCollection);
    }
  }

  private IConversionResultsCollection Native_GetResults()
  {
    // False means this wrapper does not own the native results, so disposing it leaves them to the
    // converter.
    IConversionResultsCollection ret = new IConversionResultsCollection(DordeRoNativePINVOKE.DordeRo_Converters_Converter_GetResults(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Clears the collection of source files.
  /// </summary>
  public void ClearSourceFiles()
  {
    DordeRoNativePINVOKE.DordeRo_Converters_Converter_ClearSourceFiles(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets or sets the default source directory.
  /// </summary>
  public string SourceDirectory
  {
    get { return this.GetSourceDirectory(); }
    set { this.SetSourceDirectory(value); }
  }

  private string GetSourceDirectory()
  {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_Converter_GetSourceDirectory(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetSourceDirectory(string path)
  {
    DordeRoNativePINVOKE.DordeRo_Converters_Converter_SetSourceDirectory(swigCPtr, path);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets or sets the default output directory.
  /// </summary>
  public string OutputDirectory
  {
    get { return this.GetOutputDirectory(); }
    set { this.SetOutputDirectory(value); }
  }

  private string GetOutputDirectory()
  {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_Converter_GetOutputDirectory(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetOutputDirectory(string path)
  {
    DordeRoNativePINVOKE.DordeRo_Converters_Converter_SetOutputDirectory(swigCPtr, path);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Converts the source files.
  /// </summary>
  public virtual void Convert()
  {
    DordeRoNativePINVOKE.DordeRo_Converters_Converter_Convert(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds a source file to the collection.
  /// </summary>
  /// <param name="fullpath">The full path of file name to be converted.</param>
  public virtual void AddSourceFile(string fullpath)
  {
    DordeRoNativePINVOKE.DordeRo_Converters_Converter_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds a source file to the collection from a document.
  /// </summary>
  /// <param name="document">The document to be converted.</param>
  public virtual void AddSourceFile(Document document)
  {
    DordeRoNativePINVOKE.DordeRo_Converters_Converter_AddSourceFile__SWIG_1(swigCPtr, Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Converts to the destination specified.
  /// </summary>
  /// <param name="fullpath">The full path of the destination file.</param>
  /// <param name="overwrite">if set to <c>true</c> overwrite if it exists otherwise rename.</param>
  /// <returns></returns>
  public virtual ConversionStatus ConvertTo(string fullpath, bool overwrite)
  {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Converter_ConvertTo__SWIG_1(swigCPtr, fullpath, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (ConversionStatus)ret;
  }

  /// <summary>
  /// Fires when progress changed.
  /// </summary>
  public event EventHandler<ProgressEventArgs> Progress;

  /// <summary>
  /// Raises the <see cref="Progress"/> event.
  /// </summary>
  /// <param name="args">The <see cref="ProgressEventArgs"/> instance containing the event data.</param>
  public virtual void OnProgress(ProgressEventArgs args)
  {
    // A native exception that is still pending is rethrown before any handler runs, so handlers
    // never see events from a failed native call.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    if (Progress != null)
    {
      // The caller's CustomData goes out on the args and whatever a handler leaves there is stored
      // back, so a handler can replace the context for the next event. With a handler attached,
      // args must not be null.
      args.CustomData = this.CustomData;
      Progress(this, args);
      this.CustomData = args.CustomData;
    }
    else
    {
      // Args are disposed here only when nobody is subscribed; with a subscriber they are passed
      // on and not disposed here.
      if (args != null)
      {
        args.Dispose();
      }
    }
  }

  /// <summary>
  /// Fires when a warning occurred.
  /// </summary>
  public event EventHandler<WarningEventArgs> Warning;

  /// <summary>
  /// Raises the <see cref="Warning"/> event.
  /// </summary>
  /// <param name="args">The <see cref="WarningEventArgs"/> instance containing the event data.</param>
  public virtual void OnWarning(WarningEventArgs args)
  {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    if (Warning != null)
    {
      args.CustomData = this.CustomData;
      Warning(this, args);
      this.CustomData = args.CustomData;
    }
    else
    {
      if (args != null)
      {
        args.Dispose();
      }
    }
  }

  /// <summary>
  /// The engine's progress callback for the older PdfToXConverterBase classes: hands on to <see cref="OnProgress"/>.
  /// </summary>
  protected virtual void FireProgress(ProgressEventArgs args) => OnProgress(args);

  /// <summary>
  /// The engine's warning callback for the older PdfToXConverterBase classes: hands on to <see cref="OnWarning"/>.
  /// </summary>
  protected virtual void FireWarning(WarningEventArgs args) => OnWarning(args);

  internal ConverterType GetObjectType()
  {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Converter_GetObjectType(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (ConverterType)ret;
  }

  /// <summary>
  /// Determines whether the specified <see cref="object"/> is equal to this instance.
  /// </summary>
  /// <param name="other">The other.</param>
  /// <returns>returns true if the specified <see cref="object"/> is equal; otherwise false.</returns>
  public bool Equals(Converter other)
  {
    // The cast to object stops the null check from calling the overloaded == operator and
    // recursing.
    if ((object)other == null)
      return false;
    if ((object)this == (object)other)
      return true;

    // This goes through operator ==, so two distinct wrappers are equal only when the native
    // IsEqual says so.
    return this == other;
  }

  /// <summary>
  /// Determines whether the specified <see cref="object"/> is equal to this instance.
  /// </summary>
  /// <param name="obj">The object to be compared to this instance.</param>
  /// <returns>returns true if the specified <see cref="object"/> is equal; otherwise false.</returns>
  public override bool Equals(object obj)
  {
    if (obj == null)
    {
      return false;
    }

    if (object.ReferenceEquals(this, obj))
    {
      return true;
    }

    // An exact runtime type match is required, so a derived converter never equals a base-typed
    // one through Equals(object).
    if (obj.GetType() != this.GetType())
    {
      return false;
    }

    return this.Equals((Converter)obj);
  }

  /// <summary>
  /// Gets the hash code.
  /// </summary>
  /// <returns>number as a hashcode.</returns>
  /// <remarks>To be used when comparing not object instances but their contents.</remarks>
  public override int GetHashCode()
  {
    // A constant hash meets the rule that equal objects share a hash, since equality is decided
    // natively and cannot be hashed here. Every converter lands in the same hash bucket.
    return 0;
  }

  /// <summary>
  /// Determines if object1 equals object2.
  /// </summary>
  /// <param name="obj1">The object1.</param>
  /// <param name="obj2">The object2.</param>
  /// <returns>returns true if the objects are the same value; false when they are different.</returns>
  public static bool operator ==(Converter obj1, Converter obj2)
  {
    // If both are null, return true.
    if (((object)obj1 == null) && ((object)obj2 == null))
    {
      return true;
    }

    // If one is null, but not both, return false.
    if (((object)obj1 == null) || ((object)obj2 == null))
    {
      return false;
    }

    return obj1.IsEqual(obj2);
  }

  /// <summary>
  /// Determines if object1 does not equal object2.
  /// </summary>
  /// <param name="obj1">The object1.</param>
  /// <param name="obj2">The object2.</param>
  /// <returns>returns true if the objects are different; false when they are the same value.</returns>
  public static bool operator !=(Converter obj1, Converter obj2)
  {
    // Defined through ==, so the null rules and the native comparison are shared with it.
    return !(obj1 == obj2);
  }

  private bool IsEqual(Converter value)
  {
    // A null value becomes a zero handle through getCPtr, so the native side receives a null
    // pointer.
    bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Converter_IsEqual(swigCPtr, Converter.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  #endregion

  internal int GetNativeHashCode()
  {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Converter_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize()
  {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Converter_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged()
  {
    DordeRoNativePINVOKE.DordeRo_Converters_Converter_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets or sets the overwrite mode.
  /// </summary>
  /// <value>
  /// The overwrite mode.
  /// </value>
  public OverwriteMode OverwriteMode {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_Converter_OverwriteMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (OverwriteMode)ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Converter_OverwriteMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public class SourceFile : IDisposable
  {
    #region fields

    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    private int nativeSize;
    #endregion

    #region constructors/destructor

    /// <summary>
    /// Initializes an instance of the <see cref="SourceFile"/> class.
    /// </summary>
    /// <param name="pointer">The area of memory.</param>
    /// <param name="managerOwner">specifies the owner of the memory block.</param>
    /// <param name="calcMemSize">specifies whether to adjust memory size.</param>
    internal SourceFile(
    nint pointer,
    bool managerOwner,
    bool calcMemSize = true)
    {
      swigCMemOwn = managerOwner;
      swigCPtr = new HandleRef(this, pointer);

      if (IntPtr.Zero != pointer)
      {
        if (calcMemSize)
        {
          if ((nativeSize = this.GetMemorySize()) > 0)
          {
            GC.AddMemoryPressure(nativeSize);
          }
        }
      }
    }

    internal static HandleRef getCPtr(SourceFile obj)
    {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    ~SourceFile()
    {
      this.Dispose(false);
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      lock (this)
      {
        if (this.swigCPtr.Handle != IntPtr.Zero)
        {
          if (swigCMemOwn)
          {
            swigCMemOwn = false;
            DordeRoNativePINVOKE.delete_Converter_SourceFile(swigCPtr);
          }

          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }

        if (nativeSize > 0)
        {
          GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
        }
      }
    }
    #endregion

    #region members

    /// <summary>
    /// Public constructors own the native object they create. The pending-exception check runs in
    /// the body because the native allocation happens in the chained constructor call.
    /// </summary>
    public SourceFile() : this(DordeRoNativePINVOKE.new_Converter_SourceFile__SWIG_0(), true, true)
    {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public SourceFile(string path) : this(DordeRoNativePINVOKE.new_Converter_SourceFile__SWIG_1(path), true, true)
    {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public SourceFile(Document document) : this(DordeRoNativePINVOKE.new_Converter_SourceFile__SWIG_2(Document.getCPtr(document)), true, true)
    {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public Document GetDocument()
    {
      // False marks the returned Document as non-owning. Its native object stays owned by this
      // source file and must not outlive it.
      Document ret = DordeRoNativePINVOKE.makeDocument(DordeRoNativePINVOKE.Converter_SourceFile_GetDocument(swigCPtr),false);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetPath()
    {
      string ret = DordeRoNativePINVOKE.Converter_SourceFile_GetPath(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The raw native pointer is returned as is, and this wrapper keeps ownership of what it points
    /// to.
    /// </summary>
    public nint GetDataBase()
    {
      nint ret = DordeRoNativePINVOKE.Converter_SourceFile_GetDataBase(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    internal int GetMemorySize()
    {
      int ret = DordeRoNativePINVOKE.Converter_SourceFile_GetMemorySize(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    internal void OnMemorySizeChanged()
    {
      DordeRoNativePINVOKE.Converter_SourceFile_OnMemorySizeChanged(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    #endregion
  }
}
}
