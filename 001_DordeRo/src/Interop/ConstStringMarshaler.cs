/*
 * Converts native wide strings to managed strings through StringMarshaler.ReadNativeString, and
 * throws on any attempt to convert in the other direction. GetInstance lazily creates one shared
 * instance and ignores its cookie.
 */
using System;
using System.Runtime.InteropServices;
namespace DordeRo.Interop {

  public class ConstStringMarshaler : ICustomMarshaler {
    private static ConstStringMarshaler marshaller = null;

    public object MarshalNativeToManaged(IntPtr nativeData) {
      return StringMarshaler.ReadNativeString(nativeData);
    }

    public IntPtr MarshalManagedToNative(object managedObj) {
      throw new MarshalDirectiveException("This custom marshaler only marshals native strings to managed strings.");
    }

    /// <summary>
    /// This is empty, so the native buffer that was read is never freed here.
    /// </summary>
    public void CleanUpNativeData(IntPtr nativeData) {
    }

    public void CleanUpManagedData(object managedObj) {
    }

    public int GetNativeDataSize() {
      return -1;
    }

    public static ICustomMarshaler GetInstance(string cookie) {
      if (marshaller == null)
        marshaller = new ConstStringMarshaler();
      return marshaller;
    }
  }
}
