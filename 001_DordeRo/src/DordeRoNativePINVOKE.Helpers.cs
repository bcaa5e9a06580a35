/*
 * Connects the DordeRoNative library's callbacks to managed code. Each nested helper creates its
 * delegates once, in static fields, and passes them to a native registration function from its
 * static constructor, so registration happens when the runtime first initialises that class. The
 * string helpers turn native character data into managed strings. The exception helper maps native
 * error codes to .NET or DordeRo exceptions and hands them to SWIGPendingException.Set. The writer
 * helper forwards native XML-building calls to a managed XmlWriter found through a GCHandle, and
 * WStringBuffer declares native create and delete functions for a wide-string buffer.
 */
using System;
using System.Runtime.InteropServices;
using DordeRo;
using System.Resources;
using System.Text;
using System.Xml;

internal partial class DordeRoNativePINVOKE {

  /// <summary>
  /// Registers CreateString as the native string callback, so native code can ask the managed side
  /// to produce a string from a C string.
  /// </summary>
  protected class SWIGStringHelper {

    [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Kept in a static field so the delegate stays reachable while native code holds its function
    /// pointer; a delegate held only by a local could be garbage-collected and leave native code
    /// calling a dangling pointer.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    [DllImport("DordeRoNative", EntryPoint="SWIGRegisterStringCallback_DordeRoNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public static extern void SWIGRegisterStringCallback_DordeRoNative(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// Returns its argument unchanged, because the marshaler does the conversion: it builds the
    /// managed string from the native one on the way in and marshals the returned string back on
    /// the way out.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }
    
    /// <summary>
    /// Runs once, before any static member of this class is first used, so the callback is in place
    /// before the class is touched.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback_DordeRoNative(stringDelegate);
    }
  }

  protected class SWIGWStringHelper {

    public static string CreateWStringFromUTF16([MarshalAs(UnmanagedType.LPWStr)]IntPtr cString, int length) 
    {
      // Reads exactly length UTF-16 code units from cString, so length counts characters, not
      // bytes, and no terminating null is required.
      return Marshal.PtrToStringUni(cString, length);
    }

    public static string CreateWStringFromUTF32([MarshalAs(UnmanagedType.LPWStr)]IntPtr cString, int length) 
    {
      // A zero length returns an empty string without reading from cString at all.
      if(length == 0)
        return String.Empty;
        
      // length counts 4-byte UTF-32 code units, so 3 characters become a 12-byte copy, which
      // Encoding.UTF32 decodes back into a managed string.
      byte[] bytes = new byte[length * 4];
      Marshal.Copy(cString, bytes, 0, bytes.Length);
      return Encoding.UTF32.GetString(bytes);
    }
  }

  /// <summary>
  /// Registers five callbacks through which native code reports errors. Each callback turns the
  /// message or code it receives into an exception and hands it to SWIGPendingException.Set instead
  /// of throwing across the native boundary.
  /// </summary>
  private class SolidExceptionHelper {

    [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void SolidExceptionDelegate(
      string msg
      );
    
    [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void SolidExceptionWStringDelegate(
      [System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)]
      string msg
      );
    
    [DllImport("DordeRoNative", EntryPoint="RegisterSolidExceptionsCallbacks", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public static extern void RegisterSolidExceptionsCallbacks(
      SolidExceptionDelegate unknownErrorDelegate,
      SolidExceptionDelegate invalidOperationDelegate,
      SolidExceptionDelegate frameworkErrorDelegate,
      SolidExceptionWStringDelegate fileNotFoundDelegate,
      SolidExceptionDelegate notImplementedDelegate
    );

    /// <summary>
    /// Uses msg as a resource key in the DordeRo resources for the current resource culture: a null
    /// or empty msg gives "", a key found in the resources gives its text, and an unknown key such
    /// as "SomeCode" comes back as "SomeCode".
    /// </summary>
    private static string localizeExceptionMessage(string msg)
    {
      if (!string.IsNullOrEmpty(msg))
      {
        String localized = DordeRo.Properties.Resources.ResourceManager.GetString(msg, DordeRo.Properties.Resources.Culture);
        if (null != localized)
          return localized;
      }
      else
      {
        return "";
      }

      return msg;
    }
    
    /// <summary>
    /// All five delegates live in static fields for the same reason as the string callback: native
    /// code keeps their pointers after registration.
    /// </summary>
    private static SolidExceptionDelegate unknownErrorDelegate = new SolidExceptionDelegate(SetPendingUnknownError);
    private static SolidExceptionDelegate invalidOperationDelegate = new SolidExceptionDelegate(SetPendingInvalidOperation);
    private static SolidExceptionDelegate frameworkErrorDelegate = new SolidExceptionDelegate(SetPendingFrameworkError);
    private static SolidExceptionWStringDelegate fileNotFoundDelegate = new SolidExceptionWStringDelegate(SetPendingFileNotFound);
    private static SolidExceptionDelegate notImplementedDelegate = new SolidExceptionDelegate(SetPendingNotImplemented);

    static void SetPendingUnknownError(string msg) {
      DordeRoNativePINVOKE.SWIGPendingException.Set(new DordeRo.UnknownFrameworkError(msg));
    }

    /// <summary>
    /// Maps the native error code in msg to an exception type by exact, case-sensitive string
    /// match. DordeRo exception types receive the raw code and localize it in their own
    /// constructors. System exceptions receive localizeExceptionMessage(msg) here, because their
    /// constructors do not localize.
    /// </summary>
    static void SetPendingInvalidOperation(string msg) {
      switch (msg) {
      case "InvalidLicense":
      case "LicenseExpired":
      case "InvalidCloudLicense":
      case "LicenseWebCallError":
      case "BadLicenseXML":
      case "LicenseViolation":
      case "CloudImportDenied":
      case "WebValidateDenied":
      case "LicenseWebCallFailure":
        DordeRoNativePINVOKE.SWIGPendingException.Set(new DordeRo.InvalidLicenseException(msg));
        return;
      case "CoreModelCreationCancelled":
        DordeRoNativePINVOKE.SWIGPendingException.Set(new DordeRo.OperationCancelledException(msg));
        return;
      case "BadDataOpeningFile":
        DordeRoNativePINVOKE.SWIGPendingException.Set(new DordeRo.BadDataException(msg));
        return;
      case "BadThreadingModel":
        DordeRoNativePINVOKE.SWIGPendingException.Set(new DordeRo.BadThreadingModelException(msg));
        return;
      case "UnknownFrameworkError":
        DordeRoNativePINVOKE.SWIGPendingException.Set(new DordeRo.UnknownFrameworkError(msg));
        return;
      case "FileSystemError":
      case "SourceDirectoryNotFound":
        DordeRoNativePINVOKE.SWIGPendingException.Set(new DordeRo.FrameworkIOException(msg));
        return;
      case "PathTooLong":
        DordeRoNativePINVOKE.SWIGPendingException.Set(new System.IO.PathTooLongException(localizeExceptionMessage(msg)));
        return;
      case "DirectoryNotFound":
        // Created without a message, so the exception carries the default .NET text and the code
        // is dropped.
        DordeRoNativePINVOKE.SWIGPendingException.Set(new System.IO.DirectoryNotFoundException());
        return;
      case "FileAlreadyExists":
      case "FileAlreadyExists2":
        DordeRoNativePINVOKE.SWIGPendingException.Set(new DordeRo.FileAlreadyExistsException(msg));
        return;
      case "InvalidPageRangeFormat":
      case "InvalidPdfDateFormat":
        DordeRoNativePINVOKE.SWIGPendingException.Set(new System.FormatException(localizeExceptionMessage(msg)));
        return;
      case "PathMustBeSet":
      case "InvalidParameter":
      case "InvalidImageType":
      case "SourceFilesMustBeOne_":
      case "SourceFilesNotDefined":
      case "BadHtmlSplittingUsing":
      case "CurrentIsExclusive":
      case "DPIValueInvalid":
      case "PageRangeMultipleFiles":
      case "IncorrectOcrLanguage":
      case "PathMustBeSetForSave":
      case "SourceFilesMustBeOne":
      case "ArgumentNull":
      case "PageRotationAngleInvalid":
      case "ValidationModePdfInvalid":
      case "ValidationModeAutomaticInvalid":
      case "ValidationModeOtherThanDetectInvalid":
      case "ConflictingRecontstructionModeAndWorddocumentType":
        DordeRoNativePINVOKE.SWIGPendingException.Set(new System.ArgumentException(localizeExceptionMessage(msg)));
        return;
      case "SelectedNotDone":
      case "PortraitLandscapeNotDone":
        DordeRoNativePINVOKE.SWIGPendingException.Set(new System.NotImplementedException(localizeExceptionMessage(msg)));
        return;
      case "ReadonlyObject":
      case "DocumentAlreadyOpen":
      case "DontUseCoreModelAfterClose":
      case "DocumentMustBeOpen":
      case "InvalidFontsDataBase":
      case "DontUsePageHolderAfterClose":
      case "DontUsePageSourceAfterClose":
      case "DontUsePagesModelAfterClose":
      case "DontUseNativeDocumentAfterClose":
        DordeRoNativePINVOKE.SWIGPendingException.Set(new System.InvalidOperationException(localizeExceptionMessage(msg)));
        return;
      case "UserButNoOwner":
      case "NoUserAndNoOwner":
      case "FileHasCopyProtection":
      case "UserButMustBeOwner":
        DordeRoNativePINVOKE.SWIGPendingException.Set(new DordeRo.PasswordRequiredException(msg));
        return;
      // Any code not listed above, including one with no resource entry, becomes a plain
      // FrameworkException carrying the raw code.
      default:
        DordeRoNativePINVOKE.SWIGPendingException.Set(new DordeRo.FrameworkException(msg));
        return;
      }
    }

    static void SetPendingFrameworkError(string msg) {
      // Framework errors share the same code-to-exception mapping as invalid-operation errors.
      SetPendingInvalidOperation(msg);
    }

    static void SetPendingFileNotFound(string path) {
      // The path arrives as a UTF-16 string and is inserted into the FileNotFound resource format
      // string through String.Format.
      DordeRoNativePINVOKE.SWIGPendingException.Set(new System.IO.FileNotFoundException(String.Format(DordeRo.Properties.Resources.FileNotFound, path)));
    }

    static void SetPendingNotImplemented(string msg) {
      DordeRoNativePINVOKE.SWIGPendingException.Set(new System.NotImplementedException(localizeExceptionMessage(msg)));
    }

    static SolidExceptionHelper() {
      // Argument order must match the native declaration: unknown error, invalid operation,
      // framework error, file not found, not implemented.
      RegisterSolidExceptionsCallbacks(unknownErrorDelegate, invalidOperationDelegate, frameworkErrorDelegate, fileNotFoundDelegate, notImplementedDelegate);
    }
  }

  
  /// <summary>
  /// Lets native code build XML through a managed XmlWriter. Every callback receives an IntPtr from
  /// GCHandle.ToIntPtr whose target must be an XmlWriter, or the cast throws InvalidCastException.
  /// </summary>
  private class SolidIWiterHelper {

    [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void EmptyCallback(IntPtr handle);

    [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void StringCallback(IntPtr handle, 
      [System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)]
      string str);

    [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void StringStringCallback(IntPtr handle,
      [System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)]
      string str1,
      [System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)]
      string str2);
    
    [DllImport("DordeRoNative", EntryPoint="RegisterIWriterCallbacks", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public static extern void RegisterIWriterCallbacks (
      StringCallback writeStartElementCallback,
      StringStringCallback writeAttributeString,
      EmptyCallback writeEndElement
      );

    private static StringCallback writeStartElementCallback = new StringCallback(WriteStartElement);
    private static StringStringCallback writeAttributeString = new StringStringCallback(WriteAttributeString);
    private static EmptyCallback writeEndElement = new EmptyCallback(WriteEndElement);

    static void WriteStartElement(IntPtr handle, string localName) {
        // Looks the writer up again on every call instead of caching it, so one set of registered
        // callbacks serves any number of writers.
        var obj = (System.Xml.XmlWriter)GCHandle.FromIntPtr(handle).Target;
        obj.WriteStartElement(localName);
    }
    
    static void WriteAttributeString(IntPtr handle, string localName, string value) {
        var obj = (System.Xml.XmlWriter)GCHandle.FromIntPtr(handle).Target;
        // XmlWriter accepts an attribute only right after a start element and before any content,
        // so native code must keep that order or the writer throws InvalidOperationException.
        obj.WriteAttributeString(localName, value);
    }
      
    static void WriteEndElement(IntPtr handle) {
        var obj = (System.Xml.XmlWriter)GCHandle.FromIntPtr(handle).Target;
        obj.WriteEndElement();
    }
      
    static SolidIWiterHelper() {
      // Registration happens once, when this class is first initialised, and applies to all later
      // writer handles.
      RegisterIWriterCallbacks(writeStartElementCallback, writeAttributeString, writeEndElement);
    }
  }


  /// <summary>
  /// Create passes the string through the custom marshaler named in MarshalType and returns a
  /// native handle; Delete takes such a handle back.
  /// </summary>
  internal static class WStringBuffer {
    [DllImport("DordeRoNative", EntryPoint="SWIG_CreateWBuffer", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public static extern IntPtr Create([MarshalAs(UnmanagedType.CustomMarshaler,MarshalType="DordeRo.Interop.StringMarshaler")]string str);
        
    [DllImport("DordeRoNative", EntryPoint="SWIG_DeleteWBuffer", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public static extern void    Delete(IntPtr handle);
  }     
}
