/*
 * Reads native wide strings through StringMarshaler.ReadNativeString. It passes managed strings to
 * native code in a buffer made by DordeRoNativePINVOKE.WStringBuffer.Create, which
 * CleanUpNativeData releases with WStringBuffer.Delete. GetInstance lazily creates one shared
 * instance.
 */
using System;
using System.Runtime.InteropServices;
namespace DordeRo.Interop {

  public class TempStringMarshaler : ICustomMarshaler {
    private static TempStringMarshaler marshaller = null;

    public object MarshalNativeToManaged(IntPtr nativeData) {
      return StringMarshaler.ReadNativeString(nativeData);
    }

    public IntPtr MarshalManagedToNative(object managedObj) {
      // A non-string argument reaches Create as null through the as cast.
      return DordeRoNativePINVOKE.WStringBuffer.Create(managedObj as string);
    }

    public void CleanUpNativeData(IntPtr nativeData) {
      DordeRoNativePINVOKE.WStringBuffer.Delete(nativeData);
    }

    public void CleanUpManagedData(object managedObj) {
    }

    public int GetNativeDataSize() {
      return -1;
    }

    public static ICustomMarshaler GetInstance(string cookie) {
      if (marshaller == null)
        marshaller = new TempStringMarshaler();
      return marshaller;
    }
  }
}
