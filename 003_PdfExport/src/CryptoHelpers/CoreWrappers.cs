using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Security;

namespace CryptoHelpers
{
    internal partial class CoreWrappers
    {
        /// <summary>
        /// All members are static wrappers that take and return object. Each wrapper casts its
        /// arguments to the concrete type and throws InvalidCastException on a mismatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CoreWrappers() 
        {
            RunInitializer();
            kTfWwkHaPIhWYJykLbQ(this);
        }
        
        /// <summary>
        /// Copies a compile-time data field into an existing array. The array's element type and
        /// length must match the field's layout, or the runtime throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeArrayFromField(object array, System.RuntimeFieldHandle fieldHandle) { System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)array, fieldHandle); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text) { return ((string)text).Length; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding() { return System.Text.Encoding.UTF8; }

        /// <summary>
        /// Throws ArgumentOutOfRangeException unless startIndex plus length lies within the string.
        /// For example, on a 10-character string, (8, 3) fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSubstring(object text, int startIndex, int length) { return ((string)text).Substring(startIndex, length); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object EncodeStringToBytes(object encoding, object text) { return ((System.Text.Encoding)encoding).GetBytes((string)text); }

        /// <summary>
        /// The input must be valid Base64 with a length that is a multiple of 4 after whitespace is
        /// removed, otherwise FormatException is thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DecodeBase64(object text) { return System.Convert.FromBase64String((string)text); }

        /// <summary>
        /// The key and IV must be sizes the algorithm accepts, for example a 16-byte IV for a
        /// 128-bit block cipher, or CreateDecryptor throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateDecryptor2(object algorithm, object key, object iv) { return ((System.Security.Cryptography.SymmetricAlgorithm)algorithm).CreateDecryptor((byte[])key, (byte[])iv); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteBytes(object stream, object buffer, int offset, int count) { ((System.IO.Stream)stream).Write((byte[])buffer, offset, count); }

        /// <summary>
        /// Writes the final padded block. It must be called once, after the last WriteBytes and
        /// before reading the target stream, or the output is truncated. A second call throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FlushCryptoStream(object stream) { ((System.Security.Cryptography.CryptoStream)stream).FlushFinalBlock(); }

        /// <summary>
        /// ToArray copies only the bytes up to Length and ignores the unused capacity of the
        /// buffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object MemoryStreamToArray(object stream) { return ((System.IO.MemoryStream)stream).ToArray(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DecodeBytesToString(object encoding, object bytes) { return ((System.Text.Encoding)encoding).GetString((byte[])bytes); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() { return true; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() { return false; }

        /// <summary>
        /// Shrinking the length moves Position back to the new end if it was beyond it. Growing the
        /// length pads the stream with zero bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStreamLength(object stream, long length) { ((System.IO.Stream)stream).SetLength(length); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetStreamLength(object stream) { return ((System.IO.Stream)stream).Length; }

        /// <summary>
        /// May return fewer bytes than requested. A return of 0 means end of stream, so callers
        /// must loop until then.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadBytes(object stream, object buffer, int offset, int count) { return ((System.IO.Stream)stream).Read((byte[])buffer, offset, count); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream) { ((System.IO.Stream)stream).Close(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateEncryptor2(object algorithm, object key, object iv) { return ((System.Security.Cryptography.SymmetricAlgorithm)algorithm).CreateEncryptor((byte[])key, (byte[])iv); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object EncodeBase64(object bytes) { return System.Convert.ToBase64String((byte[])bytes); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunInitializer() { Core.Stubs.Placeholder.Initialize(); }

    }
}
