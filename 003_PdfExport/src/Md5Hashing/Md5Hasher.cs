using System;
using System.Data;
using System.Text;
using System.Security;

namespace Md5Hashing
{
    internal partial class Md5Hasher
    {
        /// <summary>
        /// Returns the 32 uppercase hex digits of the MD5 digest, with the separators that
        /// BitConverter inserts removed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ComputeMd5Hash(object text)
        {
            // BitConverter.ToString formats the digest as, for example, "9E-10-7D-...", with 16
            // pairs joined by 15 separators. The table string at 2684 is replaced with an empty
            // string so that only the 32 hex characters remain. The text is encoded with
            // Encoding.Default, which is the machine's ANSI code page, so non-ASCII input can hash
            // differently on other machines. A null input makes GetBytes throw.
            return (string)ReplaceText(BytesToHexString(ComputeHashBytes(new System.Security.Cryptography.MD5CryptoServiceProvider(), EncodeStringToBytes(GetDefaultEncoding(), text))), LookupString(2684), "");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Md5Hasher()
        {
            RunInitializer();
            TLQwnoH6WarrvgfvDfo(this);
        }

        /// <summary>
        /// Encoding.Default depends on the system locale, so this encoding is not stable across
        /// machines.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultEncoding() { return System.Text.Encoding.Default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object EncodeStringToBytes(object encoding, object text) { return ((System.Text.Encoding)encoding).GetBytes((string)text); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ComputeHashBytes(object algorithm, object bytes) { return ((System.Security.Cryptography.HashAlgorithm)algorithm).ComputeHash((byte[])bytes); }

        /// <summary>
        /// Produces uppercase hex pairs joined by hyphens.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BytesToHexString(object bytes) { return System.BitConverter.ToString((byte[])bytes); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupString(int index) { return LocalizedStrings.StringTable.iG7R3X4dwu(index); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue) { return ((string)text).Replace((string)oldValue, (string)newValue); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() { return true; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() { return false; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunInitializer() { Core.Stubs.Placeholder.Initialize(); }

    }
}
