/*
 * Converts in both directions between managed strings and native zero-terminated wide strings. A
 * unit is 16 bits when CynoLio.IsWindows is true and 32 bits otherwise. ReadNativeString does the
 * reading and is also used by ConstStringMarshaler and TempStringMarshaler. MarshalManagedToNative
 * allocates a buffer with AllocHGlobal, which CleanUpNativeData frees with FreeHGlobal.
 */
using System;
using System.Runtime.InteropServices;
namespace DordeRo.Interop {

  public class StringMarshaler : ICustomMarshaler {
    private static StringMarshaler marshaller = null;

    /// <summary>
    /// Reads the unit at offset nCount times the unit size until it meets a zero unit, casting each
    /// unit to char. For example, the 16-bit units 0x48, 0x69 and 0 give "Hi".
    /// </summary>
    internal static string ReadNativeString(IntPtr nativeData)
    {
      System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
      if (CynoLio.IsWindows)
      {
        Int32 nCount = 0;
        while (true)
        {
          Int16 ch = Marshal.ReadInt16(nativeData, nCount * Marshal.SizeOf(typeof(Int16)));
          if (ch == 0)
            break;
          stringBuilder.Append((char)ch);
          ++nCount;
        }
      }
      else
      {
        Int32 nCount = 0;
        while (true)
        {
          Int32 ch = Marshal.ReadInt32(nativeData, nCount * Marshal.SizeOf(typeof(Int32)));
          if (ch == 0)
            break;
          stringBuilder.Append((char)ch);
          ++nCount;
        }
      }
      return stringBuilder.ToString();
    }

    public object MarshalNativeToManaged(IntPtr nativeData) {
      return ReadNativeString(nativeData);
    }

    public IntPtr MarshalManagedToNative(object managedObj) {
      IntPtr nativeWideString = IntPtr.Zero;

      // A null string becomes a zero pointer, and a non-string throws.
      if (managedObj == null)
        return nativeWideString;

      string str = managedObj as string;

      if (managedObj is string == false)
        throw new MarshalDirectiveException("This custom marshaler must be used on a string derived type.");

      int nSrcLen = str.Length;
      char[] charArray = str.ToCharArray();

      if (charArray == null)
        throw new MarshalDirectiveException("charArray is null.");

      // Copies each char into a 16-bit unit and adds a zero terminator. "ab" needs 3 units, so (2
      // + 1) * 2 = 6 bytes are allocated.
      if (CynoLio.IsWindows)
      {
        //wide string: each Unicode character encoding is 16 bits long.
        short[] WideString = new short[nSrcLen + 1];

        for (int i = 0; i < nSrcLen; ++i)
          WideString[i] = (short)charArray[i];

        //wstring ends with a null termination. 
        WideString[nSrcLen] = (int)0x0000;

        //allocate memory for WideString        
        nativeWideString = Marshal.AllocHGlobal((nSrcLen + 1) * 2);
        if (nativeWideString == IntPtr.Zero)
          throw new MarshalDirectiveException("nativeWideString is null.");

        //copy every wchar
        Marshal.Copy(WideString, 0, nativeWideString, nSrcLen + 1);
      }
      else
      {
        //wide string: each Unicode character encoding is 32 bits long.
        int[] WideString = new int[nSrcLen + 1];

        // Here the units are 32 bits, so "ab" takes (2 + 1) * 4 = 12 bytes.
        for (int i = 0; i < nSrcLen; ++i)
          WideString[i] = (int)charArray[i];

        //wstring ends with a null termination. 
        WideString[nSrcLen] = (int)0x0000;

        //allocate memory for WideString        
        nativeWideString = Marshal.AllocHGlobal((nSrcLen + 1) * 4);
        if (nativeWideString == IntPtr.Zero)
          throw new MarshalDirectiveException("nativeWideString is null.");

        //copy every wchar
        Marshal.Copy(WideString, 0, nativeWideString, nSrcLen + 1);
      }

      return nativeWideString;
    }

    /// <summary>
    /// Pairs with the AllocHGlobal in MarshalManagedToNative.
    /// </summary>
    public void CleanUpNativeData(IntPtr nativeData) {
      Marshal.FreeHGlobal(nativeData);
    }

    public void CleanUpManagedData(object managedObj) {
    }

    public int GetNativeDataSize() {
      return -1;
    }

    /// <summary>
    /// Lazily creates one shared instance; the cookie is ignored.
    /// </summary>
    public static ICustomMarshaler GetInstance(string cookie) {
      if (marshaller == null)
        marshaller = new StringMarshaler();
      return marshaller;
    }
  }
}
