using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.IO;
using DordeRo.Interop;

namespace DordeRo.Converters.Interop
{
    /// <summary>
    /// Native methods from the converter library
    /// </summary>
    static class UnsafeNativeMethods
    {
        #region PdfAConverter

        /// <summary>
        /// Called to request a handle to create a PDFA converter object
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NativeError _PdfAConverterCreate(
           // HANDLE ByRef
           ref IntPtr converter);

        /// <summary>
        /// Called to initiate creation of a PDFA converter object and return the handle
        /// to that object.
        /// </summary>
        /// <param name="converter">The object that receives the converter handle</param>
        public static NativeError PdfAConverterCreate(
           // HANDLE ByRef
           ref IntPtr converter)
        {
            // Fail is the result whenever the export is absent, so the handle in converter is left
            // untouched and must not be used.
            NativeError nativeError = NativeError.Fail;
            // Each call looks up the export again in the PDF/A library; the handle must already be
            // loaded or GetProcAddress yields IntPtr.Zero and the call reports Fail.
            IntPtr pointer = Platform.GetProcAddress(Platform.PdfaLibraryHandle, "PdfAConverterCreate");
            if (pointer != IntPtr.Zero)
            {
                _PdfAConverterCreate function = (_PdfAConverterCreate)Marshal
                    .GetDelegateForFunctionPointer(pointer, typeof(_PdfAConverterCreate));
                // On success converter receives the new handle; it must later be passed to
                // PdfAConverterClose with the same PDF/A library loaded.
                nativeError = function.Invoke(ref converter);
            }

            return nativeError;
        }

        /// <summary>
        /// Called to destroy the converter object
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NativeError _PdfAConverterClose(
           // HANDLE
           IntPtr converter);

        /// <summary>
        /// The method to destroy a PDFA converter object. 
        /// </summary>
        /// <param name="converter">The converter object to destroy</param>
        public static NativeError PdfAConverterClose(
           // HANDLE
           IntPtr converter)
        {
            NativeError nativeError = NativeError.Fail;
            // Closing uses the PDF/A library handle, so only handles from PdfAConverterCreate
            // belong here, not those from PdfConverterCreate.
            IntPtr pointer = Platform.GetProcAddress(Platform.PdfaLibraryHandle, "PdfAConverterClose");
            if (pointer != IntPtr.Zero)
            {
                _PdfAConverterClose function = (_PdfAConverterClose)Marshal
                    .GetDelegateForFunctionPointer(pointer, typeof(_PdfAConverterClose));
                nativeError = function.Invoke(converter);
            }
            return nativeError;
        }

        /// <summary>
        /// Signature of native method for converting PDF to PDFA
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NativeError _PdfAConverterConvert(
           IntPtr converter,
           uint validationMode,
           uint nFilesToConvert,
           [MarshalAs(UnmanagedType.CustomMarshaler,
             MarshalType = "DordeRo.Interop.StringArrayMarshaler")]
           object source,
           [MarshalAs(UnmanagedType.CustomMarshaler,
             MarshalType = "DordeRo.Interop.StringArrayMarshaler")]
           object output,
           [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)]
          uint[] status);

        /// <summary>
        /// Converts a PDF file to PDFA
        /// </summary>
        /// <param name="converter">The input PDFA converter</param>
        /// <param name="validationMode">The validation mode</param>
        /// <param name="nFilesToConvert">The number of files to convert</param>
        /// <param name="source">Strings containing the source file names for conversion</param>
        /// <param name="output">Strings containing the output file names for conversion</param>
        /// <param name="status">Status for the conversion</param>
        public static NativeError PdfAConverterConvert(IntPtr converter, uint validationMode, uint nFilesToConvert, string[] source,
            string[] output, ref uint[] status)
        {
            NativeError nativeError = NativeError.Fail;
            IntPtr pointer = Platform.GetProcAddress(Platform.PdfaLibraryHandle, "PdfAConverterConvert");

            if (pointer != IntPtr.Zero)
            {
                _PdfAConverterConvert function = (_PdfAConverterConvert)Marshal.
                   GetDelegateForFunctionPointer(pointer, typeof(_PdfAConverterConvert));

                // status is marshalled as an LPArray sized by nFilesToConvert (SizeParamIndex =
                // 1), so the array must hold at least that many entries; source and output go
                // through StringArrayMarshaler and should each have nFilesToConvert names.
                nativeError = function.Invoke(converter, validationMode, nFilesToConvert, source, output, status);
            }

            return nativeError;
        }

        /// <summary>
        /// Signature of native method for validating PDF to PDFA
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NativeError _PdfAConverterValidate(
           IntPtr converter,
           uint validationMode,
           uint nFilesToConvert,
           [MarshalAs(UnmanagedType.CustomMarshaler,
               MarshalType = "DordeRo.Interop.StringArrayMarshaler")]
           object source,
           [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
          uint[] status);

        /// <summary>
        /// Validates a PDF file to PDFA
        /// </summary>
        /// <param name="converter">The input PDFA converter</param>
        /// <param name="validationMode">The validation mode</param>
        /// <param name="nFilesToConvert">The number of files to convert</param>
        /// <param name="source">Strings containing the source file names for conversion</param>
        /// <param name="status">Status for the conversion</param>
        public static NativeError PdfAConverterValidate(IntPtr converter, uint validationMode, uint nFilesToConvert, string[] source,
            ref uint[] status)
        {
            NativeError nativeError = NativeError.Fail;
            IntPtr pointer = Platform.GetProcAddress(Platform.PdfaLibraryHandle, "PdfAConverterValidate");

            if (pointer != IntPtr.Zero)
            {
                _PdfAConverterValidate function = (_PdfAConverterValidate)Marshal.
                   GetDelegateForFunctionPointer(pointer, typeof(_PdfAConverterValidate));

                // As with conversion, status is sized by nFilesToConvert, so a shorter array
                // leaves the native side writing past what was marshalled.
                nativeError = function.Invoke(converter, validationMode, nFilesToConvert, source, status);
            }

            return nativeError;
        }

        /// <summary>
        /// Signature of native method for checking whether a PDF is a PDFA document
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool _PdfAConverterCheck(
           // HANDLE
           IntPtr converter,
            uint validationMode, 
           [MarshalAs(UnmanagedType.CustomMarshaler,
              MarshalType = "DordeRo.Interop.StringMarshaler")]
           object source);

        /// <summary>
        /// Check if the PDF document is a PDFA Document
        /// </summary>
        /// <param name="converter">The converter object on which to make this call</param>
        /// <param name="validationMode">The mode to use to check the PDF</param>
        /// <param name="source">The name of the PDFA file to check</param>
        public static bool PdfAConverterCheck(
        // HANDLE
        IntPtr converter, uint validationMode, string source)
        {
            // false is also the result when the export is missing, so a false answer does not
            // distinguish "not PDF/A" from "library entry point unavailable".
            bool result = false;
            IntPtr pointer = Platform.GetProcAddress(Platform.PdfaLibraryHandle, "PdfAConverterCheck");
            if (pointer != IntPtr.Zero)
            {
                _PdfAConverterCheck function = (_PdfAConverterCheck)Marshal
                    .GetDelegateForFunctionPointer(pointer, typeof(_PdfAConverterCheck));
                 // The native bool is marshalled with the default four-byte BOOL rules; changing
                 // the native return type would need a MarshalAs on the delegate return.
                 result = function.Invoke(converter, validationMode, source);
            }
            
            return result;
        }

        /// <summary>
        /// Signature of native method for extracting PDFA mode from meta-data
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate uint _GetPdfAModeFromMetadata(
           // HANDLE
           IntPtr converter,
           [MarshalAs(UnmanagedType.CustomMarshaler,
              MarshalType = "DordeRo.Interop.StringMarshaler")]
           object source);

        /// <summary>
        /// Determines the PDFA Mode for the specified PDFA file
        /// </summary>
        public static uint GetPdfAModeFromMetadata(
        // HANDLE
        IntPtr converter, string source)
        {
            // 10 is returned unchanged when the export cannot be found, so callers must treat it
            // as the "no answer" value and not as a mode read from the file.
            uint result = 10;
            IntPtr pointer = Platform.GetProcAddress(Platform.PdfaLibraryHandle, "GetPdfAModeFromMetadata");
            if (pointer != IntPtr.Zero)
            {
                _GetPdfAModeFromMetadata function = (_GetPdfAModeFromMetadata)Marshal
                    .GetDelegateForFunctionPointer(pointer, typeof(_GetPdfAModeFromMetadata));
                result = function.Invoke(converter, source);
            }

            return result;
        }

        /// <summary>
        /// Signature of native method for checking if a file is a PDF
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool _IsPossiblePDFFile(
          [MarshalAs(UnmanagedType.CustomMarshaler,
              MarshalType = "DordeRo.Interop.StringMarshaler")]
           object source);

        /// <summary>
        /// Verifies whether a chosen file is a PDF
        /// </summary>
        public static bool IsPossiblePDFFile(string source)
        {
            // false is returned when IsPossiblePDFFile is not exported, so a false result may mean
            // the check never ran.
            bool result = false;
            IntPtr pointer = Platform.GetProcAddress(Platform.PdfaLibraryHandle, "IsPossiblePDFFile");
            if (pointer != IntPtr.Zero)
            {
                _IsPossiblePDFFile function = (_IsPossiblePDFFile)Marshal
                    .GetDelegateForFunctionPointer(pointer, typeof(_IsPossiblePDFFile));
                result = function.Invoke(source);
            }

            return result;
        }

        /// <summary>
        /// Signature of natibve method for enabling PDFA conversion logging
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NativeError _PdfAConverterSetLog(
            IntPtr converter,
            [MarshalAs(UnmanagedType.CustomMarshaler,
             MarshalType = "DordeRo.Interop.StringMarshaler")]
           string logPath, bool showWarnings,
            [MarshalAs(UnmanagedType.CustomMarshaler,
             MarshalType = "DordeRo.Interop.StringMarshaler")]
           string language);

        /// <summary>
        /// Enable the PDFA Converter to create conversion log files
        /// </summary>
        public static NativeError PdfAConverterSetLog(IntPtr converter,
            string logPath, bool showWarnings, string language)
        {
            NativeError nativeError = NativeError.Fail;
            IntPtr pointer = Platform.GetProcAddress(Platform.PdfaLibraryHandle, "PdfAConverterSetLog");

            if (pointer != IntPtr.Zero)
            {
                _PdfAConverterSetLog function = (_PdfAConverterSetLog)Marshal.
                   GetDelegateForFunctionPointer(pointer, typeof(_PdfAConverterSetLog));

                // logPath and language are sent through StringMarshaler even though the delegate
                // declares them as string rather than object.
                nativeError = function.Invoke(converter, logPath, showWarnings, language);
            }

            return nativeError;
        }
        #endregion

        #region PdfConverter

        /// <summary>
        /// Called to request creation of a PDF Converter object
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NativeError _PdfConverterCreate(
           // HANDLE ByRef
           ref IntPtr converter);

        /// <summary>
        /// Creates a PDF Converter that will convert PDF File(s) to Microsoft Office Documents
        /// </summary>
        /// <param name="converter">Receives the newly-created converter handle</param>
        /// <returns>A NativeError class containing the Error code</returns>
        public static NativeError PdfConverterCreate(
         // HANDLE ByRef
         ref IntPtr converter)
        {
            NativeError nativeError = NativeError.Fail;
            // PDF-to-Office conversion lives in the converter library, a different handle from the
            // PDF/A functions above.
            IntPtr pointer = Platform.GetProcAddress(Platform.ConverterLibraryHandle, "PdfConverterCreate");
            if (pointer != IntPtr.Zero)
            {
                _PdfConverterCreate function = (_PdfConverterCreate)Marshal
                    .GetDelegateForFunctionPointer(pointer, typeof(_PdfConverterCreate));
                nativeError = function.Invoke(ref converter);
            }
            return nativeError;
        }

        /// <summary>
        /// Called to destroy the converter object
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NativeError _PdfConverterClose(
            // HANDLE
            IntPtr converter);

        /// <summary>
        /// The method to destroy a PDF converter object. 
        /// </summary>
        /// <param name="converter">The converter object to destroy</param>
        public static NativeError PdfConverterClose(
         // HANDLE
         IntPtr converter)
        {
            NativeError nativeError = NativeError.Fail;
            // Only handles from PdfConverterCreate should be closed here; the PDF/A handles have
            // their own close in the other library.
            IntPtr pointer = Platform.GetProcAddress(Platform.ConverterLibraryHandle, "PdfConverterClose");
            if (pointer != IntPtr.Zero)
            {
                _PdfConverterClose function = (_PdfConverterClose)Marshal
                    .GetDelegateForFunctionPointer(pointer, typeof(_PdfConverterClose));
                nativeError = function.Invoke(converter);
            }
            return nativeError;
        }

        /// <summary>
        /// Native method extended to simplify converting multiple files
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NativeError _PdfConverterConvertEx(
               IntPtr converter,
               uint nFilesToConvert,
               [MarshalAs(UnmanagedType.CustomMarshaler,
                 MarshalType = "DordeRo.Interop.StringArrayMarshaler")]
               object source,
               [MarshalAs(UnmanagedType.CustomMarshaler,
                 MarshalType = "DordeRo.Interop.StringArrayMarshaler")]
               object output,
               IntPtr[] db,
               ref uint[] status);

        /// <summary>
        /// A wrapper for the native PdfConverterConvertEx method
        /// </summary>
        public static NativeError PdfConverterConvertEx(IntPtr converter, uint nFilesToConvert, string[] source,
           string[] output, IntPtr[] db, ref uint[] status)
        {
            NativeError nativeError = NativeError.Fail;

            // This is the only wrapper that catches exceptions: any managed exception from lookup,
            // delegate creation or marshalling is swallowed and the caller sees NativeError.Fail,
            // the same as a missing export.
            try
            {
                IntPtr pointer = Platform.GetProcAddress(Platform.ConverterLibraryHandle, "PdfConverterConvertEx");
                if (pointer != IntPtr.Zero)
                {
                    _PdfConverterConvertEx function = (_PdfConverterConvertEx)Marshal
                       .GetDelegateForFunctionPointer(pointer, typeof(_PdfConverterConvertEx));

                    // status is passed by ref here, so the native side receives a pointer to the
                    // array reference rather than a plain LPArray, unlike PdfAConverterConvert,
                    // which sizes status from nFilesToConvert.
                    nativeError = function.Invoke(converter, nFilesToConvert, source, output, db, ref status);
                }
            }
            catch (Exception)
            {
            }

            return nativeError;
        }

        #endregion

        #region PdfImageExtractor

        /// <summary>
        /// Native method extended to simplify extracting images from multiple documents
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NativeError _PdfConverterExtractImagesEx(
            IntPtr converter,
            uint nFilesToConvert,
            [MarshalAs(UnmanagedType.CustomMarshaler,
              MarshalType = "DordeRo.Interop.StringArrayMarshaler")]
               object source,
            [MarshalAs(UnmanagedType.CustomMarshaler,
              MarshalType = "DordeRo.Interop.StringArrayMarshaler")]
               object output,
            IntPtr[] db,
            int colorFormat,
            int monoFormat,
            ref uint[] status);

        /// <summary>
        /// A method that calls the PdfConverterExtractImagesEx method to extract images from multiple PDF docs
        /// </summary>
        public static NativeError PdfConverterExtractImagesEx(IntPtr converter, uint nFilesToConvert, string[] source,
            string[] output, IntPtr[] db, int colorFormat, int monoFormat, ref uint[] status)
        {
            NativeError nativeError = NativeError.Fail;
            IntPtr pointer = Platform.GetProcAddress(Platform.ConverterLibraryHandle, "PdfConverterExtractImagesEx");
            if (pointer != IntPtr.Zero)
            {
                _PdfConverterExtractImagesEx function = (_PdfConverterExtractImagesEx)Marshal
                        .GetDelegateForFunctionPointer(pointer, typeof(_PdfConverterExtractImagesEx));

                // db must have nFilesToConvert entries; colorFormat and monoFormat are passed
                // through as given, so their meaning is set by the native library.
                nativeError = function.Invoke(converter, nFilesToConvert, source, output, db,
                    colorFormat, monoFormat, ref status);
            }

            return nativeError;
        }

        /// <summary>
        /// A method that calls the PdfConverterExtractImagesEx method to 
        /// extract images from a PDF document
        /// </summary>
        public static NativeError PdfConverterExtractImages(IntPtr converter, uint nFilesToConvert, string[] source,
            string[] output, int colorFormat, int monoFormat, ref uint[] status)
        {
            // The native call is given one db entry per file, so the array length must equal
            // nFilesToConvert; new IntPtr[] already holds IntPtr.Zero, and the loop only makes
            // that explicit. A count of 0 yields an empty array.
            IntPtr[] db = new IntPtr[nFilesToConvert];
            for (int i = 0; i < nFilesToConvert; ++i) 
                db[i] = IntPtr.Zero;

            // The single-document entry point still takes a count and arrays, and simply supplies
            // zeroed db entries to the Ex form.
            return PdfConverterExtractImagesEx(converter, nFilesToConvert, source, output, db,
                colorFormat, monoFormat, ref status);
        }
        #endregion

        #region PdfTableExtractor

        /// <summary>
        /// Native Method extended to simplify extracting tables from multiple documents
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NativeError _PdfConverterExtractTablesEx(
           IntPtr converter,
           uint nFilesToConvert,
           [MarshalAs(UnmanagedType.CustomMarshaler,
             MarshalType = "DordeRo.Interop.StringArrayMarshaler")]
               object source,
           [MarshalAs(UnmanagedType.CustomMarshaler,
             MarshalType = "DordeRo.Interop.StringArrayMarshaler")]
               object output,
              IntPtr[] db,
              ref uint[] status);

        /// <summary>
        /// A method that calls the PdfConverterExtractTablesEx method to extract tables from multiple PDF docs
        /// </summary>
        public static NativeError PdfConverterExtractTablesEx(IntPtr converter, uint nFilesToConvert, string[] source,
            string[] output, IntPtr[] db, ref uint[] status)
        {
            NativeError nativeError = NativeError.Fail;
            IntPtr pointer = Platform.GetProcAddress(Platform.ConverterLibraryHandle, "PdfConverterExtractTablesEx");
            if (pointer != IntPtr.Zero)
            {
                _PdfConverterExtractTablesEx function = (_PdfConverterExtractTablesEx)Marshal
                    .GetDelegateForFunctionPointer(pointer, typeof(_PdfConverterExtractTablesEx));

                nativeError = function.Invoke(converter, nFilesToConvert, source, output, db, ref status);
            }

            return nativeError;
        }


        /// <summary>
        /// A method that calls the PdfConverterExtractTablesEx method to extract tables from a PDF docs
        /// </summary>
        public static NativeError PdfConverterExtractTables(IntPtr converter, uint nFilesToConvert, string[] source,
            string[] output, ref uint[] status)
        {
            // One db entry per file, all IntPtr.Zero, so the Ex call sees an array as long as
            // nFilesToConvert; with a count of 0 the array is empty and the native call decides
            // what that means.
            IntPtr[] db = new IntPtr[nFilesToConvert];
            for (int i = 0; i < nFilesToConvert; ++i) 
                db[i] = IntPtr.Zero;

            // Forwards with the zeroed db array, so callers without per-file db values can use the
            // simpler signature.
            return PdfConverterExtractTablesEx(converter, nFilesToConvert, source, output, db, ref status);
        }
        #endregion
    }
}
