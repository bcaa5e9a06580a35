/*
 * Wraps the Windows INI-file (private profile) functions from kernel32 as static helpers that take
 * object arguments and cast them to string before each call. Reads that return a whole list get a
 * buffer of NUL-separated items, split it on '\0' and drop the empty pieces. Helpers that search,
 * test for existence or write many entries call the simpler methods here, so they reopen the file
 * through the API once per key. No state is kept between calls; the file path is passed every
 * time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace IniFileInterop
{
    class IniFile
    {
        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString", CharSet = CharSet.Ansi)]
        private static extern Int64 WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString", CharSet = CharSet.Ansi)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder value, int size, string filePath);
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileInt")]
        private static extern int GetPrivateProfileInt(string section, string key, int def, string filePath);
        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileSectionNames", CharSet = CharSet.Ansi)]
        private static extern int GetPrivateProfileSectionNames(IntPtr lpReturnedString, int nSize, string filePath);
        [DllImport("KERNEL32.DLL ", EntryPoint = "GetPrivateProfileSection", CharSet = CharSet.Ansi)]
        private static extern int GetPrivateProfileSection(string section, byte[] returnBuffer, int size, string filePath);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteIniValue(object section, object key, object value, object filePath)
        {
            // Each cast throws InvalidCastException for a non-string argument, while null passes
            // through; a null value removes the key, as in DeleteIniKey.
            IniFile.WritePrivateProfileString((string)section, (string)key, (string)value, (string)filePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReadIniString(object section, object key, object filePath)
        {
            // The API copies at most 254 characters plus a terminating NUL, so longer values come
            // back cut short; a missing key yields "", the same as an empty value.
            StringBuilder buffer = new StringBuilder(255);
            IniFile.GetPrivateProfileString((string)section, (string)key, "", buffer, 255, (string)filePath);
            return buffer.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ReadSectionNames(out string[] sections, object filePath)    //EnumSectionNames
        {
            // With ANSI marshalling one character is one byte, so 32767 bytes holds that many
            // characters of names.
            IntPtr pReturnedString = Marshal.AllocCoTaskMem((int)32767);
            int bytesReturned = IniFile.GetPrivateProfileSectionNames(pReturnedString, 32767, (string)filePath);
            // A return of 0 means no sections or no readable file, so the memory is freed and
            // sections is null, the case SectionExists tests for.
            if (bytesReturned == 0)
            {
                Marshal.FreeCoTaskMem(pReturnedString);
                sections = null;
                return -1;
            }
            // The count excludes the final NUL: for sections A and B the buffer holds "A\0B\0\0"
            // and 4 characters are read, giving "A\0B\0".
            string local = Marshal.PtrToStringAnsi(pReturnedString, bytesReturned).ToString();
            Marshal.FreeCoTaskMem(pReturnedString);
            // new char[1] is an array holding '\0'; dropping the last character first turns
            // "A\0B\0" into "A\0B", which splits to ["A", "B"] with no empty tail.
            sections = local.Substring(0, local.Length - 1).Split(new char[1]);
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> ListSectionNames(object filePath)    //EnumSectionNames
        {
            List<string> Items = new List<string>(); // collect section names
            IntPtr pReturnedString = Marshal.AllocCoTaskMem((int)32767);
            int bytesReturned = IniFile.GetPrivateProfileSectionNames(pReturnedString, 32767, (string)filePath);
            {
                // Same parsing as ReadSectionNames, but an empty or missing file gives an empty
                // list instead of null.
                if (bytesReturned != 0)
                {
                    string local = Marshal.PtrToStringAnsi(pReturnedString, bytesReturned).ToString();
                    Marshal.FreeCoTaskMem(pReturnedString);

                    Items.AddRange(local.Substring(0, local.Length - 1).Split(new char[1]));
                }
                else
                {
                    Marshal.FreeCoTaskMem(pReturnedString);
                }
            }
            return Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ReadSectionPairs(object section, out string[] keys, out string[] values, object filePath)   //EnumKeysValues
        {
            // The buffer is decoded in full, so the unused zero bytes after the data become many
            // empty strings that the loop below discards.
            byte[] item = new byte[65535];
            IniFile.GetPrivateProfileSection((string)section, item, item.Length, (string)filePath);

            string[] items = Encoding.Default.GetString(item).Split(new char[1]);
            List<string> Items = new List<string>();
            foreach (string item_ in items)
            {
                if (!string.Equals(item_, string.Empty))
                {
                    Items.Add(item_);
                }
            }

            keys = new string[Items.Count];
            values = new string[Items.Count];
            for (int i = 0; i < Items.Count; i++)
            {
                // Every entry is non-empty here, so Split returns at least one part and the last
                // branch below is never taken.
                string[] parts = Items[i].Split(new char[1] { '=' });
                if (parts.Length > 2)
                {
                    keys[i] = parts[0].Trim();
                    // For "a=b=c" the key is "a" and the value is everything after the first '=',
                    // "b=c", left untrimmed, unlike the two-part case.
                    values[i] = Items[i].Substring(keys[i].Length + 1);
                }
                else if (parts.Length == 2)
                {
                    keys[i] = parts[0].Trim();
                    values[i] = parts[1].Trim();
                }
                else if (parts.Length == 1)
                {
                    // A line with no '=' becomes a key with an empty value.
                    keys[i] = parts[0].Trim();
                    values[i] = "";
                }
                else if (parts.Length == 0)
                {
                    keys[i] = "";
                    values[i] = "";
                }
            }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ReadSectionEntries(object section, out string[] keys, object filePath)  //EnumKeys
        {
            byte[] item = new byte[65535];
            IniFile.GetPrivateProfileSection((string)section, item, item.Length, (string)filePath);

            string[] items = Encoding.Default.GetString(item).Split(new char[1]);
            ArrayList Items = new ArrayList();
            foreach (string item_ in items)
            {
                if (!string.Equals(item_, string.Empty))
                {
                    Items.Add(item_);
                }
            }
            // keys is always a new array, empty when the section is missing or has no entries,
            // never null.
            keys = new string[Items.Count];
            for (int i = 0; i < Items.Count; i++)
            {
                // An entry with more than one '=' keeps the text before the first '=' as its key.
                string[] item_ = Items[i].ToString().Split(new char[1] { '=' });
                if (item_.Length >= 2)
                {
                    keys[i] = item_[0].Trim();
                }
                else if (item_.Length == 1)
                {
                    keys[i] = item_[0].Trim();
                }
                else if (item_.Length == 0)
                {
                    keys[i] = string.Empty;
                }
            }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> ListKeys(object section, object filePath)
        {
            List<string> keys = new List<string>();
            byte[] buffer = new byte[65535];
            IniFile.GetPrivateProfileSection((string)section, buffer, buffer.Length, (string)filePath);
            string[] lines = Encoding.Default.GetString(buffer).Split(new char[1]);
            List<string> entries = new List<string>();
            foreach (string item in lines)
            {
                if (!string.Equals(item, string.Empty))
                {
                    entries.Add(item);
                }
            }
            for (int i = 0; i < entries.Count; i++)
            {
                string[] parts = entries[i].Split(new char[1] { '=' });
                // As in ReadSectionEntries, entries with two or more '=' signs keep the text
                // before the first '=' as the key.
                if (parts.Length >= 1)
                {
                    // Only the text before the first '=' is kept, trimmed, so "name = x" gives
                    // "name".
                    keys.Add(parts[0].Trim());
                }
                else if (parts.Length == 0)
                {
                    keys.Add(string.Empty);
                }
            }
            return keys;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> ListValues(object section, object filePath)
        {
            List<string> values = new List<string>();
            byte[] buffer = new byte[65535];
            IniFile.GetPrivateProfileSection((string)section, buffer, buffer.Length, (string)filePath);
            string[] lines = Encoding.Default.GetString(buffer).Split(new char[1]);
            List<string> entries = new List<string>();
            foreach (string item in lines)
            {
                if (!string.Equals(item, string.Empty))
                {
                    entries.Add(item);
                }
            }
            for (int i = 0; i < entries.Count; i++)
            {
                string[] parts = entries[i].Split(new char[1] { '=' });
                // Entries are filtered to non-empty lines, so parts always has at least one
                // element.
                if (parts.Length >= 1)
                {
                    // For " a = b=c " the value is the text after the first '=', trimmed, giving
                    // "b=c"; a line with no '=' gets an empty value, so the list stays in step
                    // with ListKeys.
                    values.Add(parts.Length >= 2 ? entries[i].Substring(entries[i].IndexOf('=') + 1).Trim() : string.Empty);
                }
                else if (parts.Length == 0)
                {
                    values.Add(string.Empty);
                }
            }
            return values;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FindKeyForValue(object section, object filePath, object value)
        {
            // Each key's value is read again through the 255-character buffer, and matching is
            // ordinal and case-sensitive; the first match in file order wins, and "" means no
            // match.
            foreach (string item in IniFile.ListKeys(section, filePath))
            {
                if (string.Equals(IniFile.ReadIniStringWithDefault(section, item, "", filePath), (string)value))
                {
                    return item;
                }
            }
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> ListKeysWithValue(object section, object filePath, object value)
        {
            // Same scan as FindKeyForValue but collects every matching key, in file order.
            List<string> K = new List<string>();
            foreach (string item in IniFile.ListKeys(section, filePath))
            {
                if (string.Equals(IniFile.ReadIniStringWithDefault(section, item, "", filePath), (string)value))
                {
                    K.Add(item);
                }
            }
            return K;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReadIniStringWithDefault(object section, object key, object defaultValue, object filePath)
        {
            StringBuilder K = new StringBuilder(255);
            // Unlike ReadIniString, the caller picks the value returned for a missing key, so
            // absent and empty can be told apart.
            IniFile.GetPrivateProfileString((string)section, (string)key, (string)defaultValue, K, 255, (string)filePath);
            return K.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteIniEntry(object section, object key, object value, object filePath)
        {
            IniFile.WritePrivateProfileString((string)section, (string)key, (string)value, (string)filePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ReadIniInt(object section, object key, int defaultValue, object filePath)
        {
            // Returns defaultValue when the key is missing; a value that does not start with
            // digits reads as 0.
            return IniFile.GetPrivateProfileInt((string)section, (string)key, defaultValue, (string)filePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteIniInt(object section, object key, int value, object filePath)
        {
            IniFile.WritePrivateProfileString((string)section, (string)key, value.ToString(), (string)filePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ReadIniBool(object section, object key, bool defaultValue, object filePath)
        {
            // The bool default is passed as 1 or 0, so a missing key maps back to the same bool,
            // while any non-zero stored number reads as true.
            int defa = defaultValue ? 1 : 0;
            int result = IniFile.GetPrivateProfileInt((string)section, (string)key, defa, (string)filePath);
            return result != 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteIniBool(object section, object key, bool value, object filePath)
        {
            // One of two table strings is written, chosen by value; ReadIniBool reads it back
            // through GetPrivateProfileInt.
            string text = (string)(value ? LocalizedStrings.StringTable.iG7R3X4dwu(2698) : LocalizedStrings.StringTable.iG7R3X4dwu(2690));
            IniFile.WritePrivateProfileString((string)section, (string)key, text, (string)filePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteIniKey(object section, object key, object filePath) //ClearKey
        {
            // A null value tells WritePrivateProfileString to remove the key.
            IniFile.WritePrivateProfileString((string)section, (string)key, null, (string)filePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteIniSection(object section, object filePath)  //ClearSection
        {
            // A null key with a null value removes the whole section with all its keys.
            IniFile.WritePrivateProfileString((string)section, null, null, (string)filePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SectionExists(object section, object filePath)//ExistsSection
        {
            string[] sections = null;
            IniFile.ReadSectionNames(out sections, filePath);
            // null comes from ReadSectionNames when the file has no sections or cannot be read.
            if (sections == null)
            {
                return false;
            }
            for (int index = 0; index < sections.Length; index++)
            {
                // The match is ordinal and case-sensitive against the names as returned.
                if (string.Equals(sections[index], (string)section))
                {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool KeyExists(object section, object key, object filePath)
        {
            string[] keys = null;
            IniFile.ReadSectionEntries(section, out keys, filePath);
            if (keys == null)
            {
                return false;
            }
            for (int j = 0; j < keys.Length; j++)
            {
                // Keys were trimmed by ReadSectionEntries, so the match is ordinal and
                // case-sensitive against the trimmed key text.
                if (string.Equals(keys[j], (string)key))
                {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool WriteIniEntries(object section, List<string> keys, List<string> values, object filePath)
        {
            // Keys and values are paired by index; if values is shorter, an
            // ArgumentOutOfRangeException is thrown after the earlier pairs are already written,
            // and extra values are ignored.
            for (int i = 0; i < keys.Count; i++)
            {
                IniFile.WriteIniEntry(section, keys[i], values[i], filePath);
            }
            // The result is true on every path that returns, whatever each write did.
            return true;
        }
    }
}
