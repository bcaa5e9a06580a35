/*
 * Turns a managed string array, or a single string, into a native block of pointers to
 * zero-terminated wide strings. It uses 16-bit units when CynoLio.IsWindows is true and 32-bit
 * units otherwise. MarshalManagedToNative allocates through a NativeMemoryHolder, fills each
 * string buffer, writes the buffer addresses into the pointer block and returns the block's
 * address. Holders live in one static collection, so CleanUpNativeData can find one by that
 * address and free everything it owns. Native-to-managed conversion just yields null.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace DordeRo.Interop {

  public class StringArrayMarshaler : ICustomMarshaler {

    private static NativeMemoryHolderCollection nativeMemoryHolderCollection;
    private static readonly object nativeMemoryHolderLock = new object();

    public object MarshalNativeToManaged(IntPtr pNativeData) {
      return null;
    }

    public IntPtr MarshalManagedToNative(object managedObj) {
      string[] Strings;

      if (managedObj == null)
        return IntPtr.Zero;

      // A lone string is wrapped in a one-element array so both kinds of input share one path; any
      // other type throws.
      if (managedObj is string[] == true)
        Strings = (string[])managedObj;
      else if (managedObj is string == true)
      {
        Strings = new string[1];
        Strings[0] = (string)managedObj;
      }
      else
        throw new MarshalDirectiveException("This custom marshaler must be used on a string array derived type.");

      // An empty array is rejected, so the returned block always holds at least one pointer.
      if (Strings.Length < 1)
        throw new MarshalDirectiveException("charArray is empty.");

      // The collection is created lazily under the lock because GetInstance returns a new
      // marshaler on each call, while the collection is static and shared by all of them.
      lock (nativeMemoryHolderLock)
      {
        if (nativeMemoryHolderCollection == null)
          nativeMemoryHolderCollection = new NativeMemoryHolderCollection();
      }

      NativeMemoryHolder memoryHolder = new NativeMemoryHolder();
      memoryHolder.AllocateStringArray(Strings);
      // The holder is registered before its buffers are filled. CleanUpNativeData later finds it
      // by the returned block address.
      lock (nativeMemoryHolderLock)
      {
        nativeMemoryHolderCollection.Add(memoryHolder);
      }

      // Each char is copied as one 16-bit unit and then followed by a zero unit.
      // AllocateStringArray sized the buffer as (Length + 1) * 2 bytes, so "abc" takes 4 units,
      // which is 8 bytes.
      if (CynoLio.IsWindows)
      {
        int i = -1;
        foreach (string String in Strings)
        {
          ++i;
          int nSrcLen;
          nSrcLen = String.Length;
          //wide string: each Unicode character encoding is 16 bits long.
          Int16[] WideString = new Int16[nSrcLen + 1];

          if (WideString == null)
            throw new MarshalDirectiveException("WideString is null.");

          char[] charArray;
          charArray = String.ToCharArray();

          if (charArray == null)
            throw new MarshalDirectiveException("charArray is null.");

          for (int i2 = 0; i2 < nSrcLen; ++i2)
            WideString[i2] = (Int16)charArray[i2];

          //wstring ends with a null termination. 
          WideString[nSrcLen] = (int)0x0000;
          IntPtr StringAddress;
          StringAddress = memoryHolder.GetNativeStringAddress(i);
          //copy every wchar to the native string
          Marshal.Copy(WideString, 0, StringAddress, nSrcLen + 1);
        }
      }
      else
      {
        // The same copy with 32-bit units into a (Length + 1) * 4 byte buffer, so "abc" takes 4
        // units, which is 16 bytes.
        int i = -1;
        foreach (string String in Strings)
        {
          ++i;
          int nSrcLen;
          nSrcLen = String.Length;
          //wide string: each Unicode character encoding is 32 bits long.
          Int32[] WideString = new Int32[nSrcLen + 1];

          if (WideString == null)
            throw new MarshalDirectiveException("WideString is null.");

          char[] charArray;
          charArray = String.ToCharArray();

          if (charArray == null)
            throw new MarshalDirectiveException("charArray is null.");

          for (int i2 = 0; i2 < nSrcLen; ++i2)
            WideString[i2] = (Int32)charArray[i2];

          //wstring ends with a null termination. 
          WideString[nSrcLen] = (int)0x0000;
          IntPtr StringAddress;
          StringAddress = memoryHolder.GetNativeStringAddress(i);
          //copy every wchar to the native string
          Marshal.Copy(WideString, 0, StringAddress, nSrcLen + 1);
        }
      }

      // get the pointer to the String-array
      IntPtr nativeArrayaddress;
      nativeArrayaddress = memoryHolder.GetnativeArrayAddress();

      // fill the String-array with the pointer to the strings
      if (IntPtr.Size == 4) // 32 bit System
      {
        // Each string address is written into the next pointer slot, stepping by IntPtr.Size. With
        // three strings the slots sit at offsets 0, 4 and 8 here, and at 0, 8 and 16 on the 64-bit
        // path.
        IntPtr IntPtrofNative;
        IntPtrofNative = new IntPtr(nativeArrayaddress.ToInt32());
        for (int ii = 0; ii < Strings.Length; ii++)
        {
          Marshal.StructureToPtr(memoryHolder.GetNativeStringAddress(ii), IntPtrofNative, false);
          IntPtrofNative = new IntPtr(((IntPtrofNative.ToInt32() + IntPtr.Size)));
        }
      }
      else // 64 bit System
      {
        IntPtr IntPtrofNative;
        IntPtrofNative = new IntPtr(nativeArrayaddress.ToInt64());
        for (int ii = 0; ii < Strings.Length; ii++)
        {
          Marshal.StructureToPtr(memoryHolder.GetNativeStringAddress(ii), IntPtrofNative, false);
          IntPtrofNative = new IntPtr(((IntPtrofNative.ToInt64() + IntPtr.Size)));
        }
      }

      return memoryHolder.GetnativeArrayAddress();
    }

    /// <summary>
    /// A zero pointer is ignored, and Free leaves alone an address it cannot find.
    /// </summary>
    public void CleanUpNativeData(IntPtr pNativeData) {
      if (pNativeData != IntPtr.Zero)
      {
        lock (nativeMemoryHolderLock)
        {
          if (nativeMemoryHolderCollection != null)
            nativeMemoryHolderCollection.Free(pNativeData);
        }
      }
    }

    public void CleanUpManagedData(object managedObj) {
    }

    public int GetNativeDataSize() {
      return -1;
    }

    public static ICustomMarshaler GetInstance(string cookie) {
      return new StringArrayMarshaler();
    }
  }

  /// <summary>
  /// Owns one native pointer block and one buffer per string, all taken from AllocHGlobal. A
  /// buffer's index matches the position of its string in the input array.
  /// </summary>
  class NativeMemoryHolder
  {
    IntPtr nativeArray;
    List<IntPtr> nativeStrings;

    public void AllocateStringArray(string[] arr)
    {
      nativeArray = Marshal.AllocHGlobal(IntPtr.Size * arr.Length);
      if (nativeArray == IntPtr.Zero)
        throw new MarshalDirectiveException("nativeArray is null.");

      nativeStrings = new List<IntPtr>();
      foreach (string curString in arr)
      {
        // Four bytes per unit, counting the terminator, halved to two bytes when CynoLio.IsWindows
        // is true, to match the unit widths the marshaler writes.
        int bytesToAlloc = (curString.Length + 1) * 4;
        if (CynoLio.IsWindows)
          bytesToAlloc /= 2;
        IntPtr ptr = Marshal.AllocHGlobal(bytesToAlloc);
        if (ptr == IntPtr.Zero)
          throw new MarshalDirectiveException("ptr is null.");

        nativeStrings.Add(ptr);
      }

    }

    public IntPtr GetnativeArrayAddress()
    {
      return nativeArray;
    }

    public IntPtr GetNativeStringAddress(int StringIndex)
    {
      return nativeStrings[StringIndex];
    }

    /// <summary>
    /// Releases the pointer block and every string buffer, then zeroes nativeArray.
    /// </summary>
    public void FreeStringArray()
    {
      Marshal.FreeHGlobal(nativeArray);
      foreach (IntPtr ptr in nativeStrings)
        Marshal.FreeHGlobal(ptr);
      nativeArray = IntPtr.Zero;
    }
  }

  class NativeMemoryHolderCollection : List<NativeMemoryHolder>
  {
    /// <summary>
    /// Searches linearly for the holder whose block address equals NativeData. Only the first match
    /// is freed and removed, and nothing happens when there is no match.
    /// </summary>
    public void Free(IntPtr NativeData)
    {
      int i = -1;
      int itemindex = -1;
      bool b_FreedIt = false;
      foreach (NativeMemoryHolder curHolder in this)
      {
        ++i;

        if (curHolder.GetnativeArrayAddress().Equals(NativeData) == true)
        {
          curHolder.FreeStringArray();
          itemindex = i;
          b_FreedIt = true;
          break;
        }
      }
      // Removal waits until after the loop because changing a List during foreach would throw.
      if (b_FreedIt == true)
        Remove(this[itemindex]);
    }
  }
}
