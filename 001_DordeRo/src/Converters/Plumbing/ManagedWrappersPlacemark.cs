using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using DordeRo.Converters.Plumbing;
using DordeRo.Interop;
using DordeRo.Converters;
using DordeRo.Imaging;
using System.Security;
using System.Security.AccessControl;
using System.Security.Permissions;
using DordeRo.Forms;
using DordeRo.Model.Plumbing;
using DordeRo.Model.Pdf.Pages.Plumbing;
using DordeRo.Model.Pdf.Pages;

namespace DordeRo.Converters.Plumbing
{
    /// <summary>
    /// The zero value names the result interface rather than a concrete result.
    /// </summary>
    public enum ConversionResultType
    {
        /// <summary>
        /// Values name result types, not outcomes.
        /// </summary>
        IConversionResult,
        ConversionResult,
        PdfAConversionResult
    }

    /// <summary>
    /// Result status of a conversion.
    /// </summary>
    public enum ConversionStatus
    {
        /// <summary>
        /// The operation succeeded.
        /// </summary>
        Success = 0,

        /// <summary>
        /// The operation was cancelled.
        /// </summary>
        Canceled = 1, 

        /// <summary>
        /// Some unknown internal error has occurred.
        /// </summary>
        InternalError = 2,

        /// <summary>
        /// Unknown error.
        /// </summary>
        Unknown = 200,

        /// <summary>
        /// The operation has failed.
        /// </summary>
        Fail = 3,

        /// <summary>
        /// Supplied data is corrupt.
        /// </summary>
        BadData = 5,

        /// <summary>
        /// IO operation has failed.
        /// </summary>
        IOError = 6,

        /// <summary>
        /// The file is locked.
        /// </summary>
        IOFileLocked = 7,

        /// <summary>
        /// Out of memory.
        /// </summary>
        NotEnoughMemory = 9,

        /// <summary>
        /// PDF document cannot be opened because it has copy-forbidding flags set.
        /// </summary>
        FileHasCopyProtection = 10,

        /// <summary>
        /// The operation has failed, because the page range provided is invalid.
        /// </summary>
        InvalidPagesRange = 8,

        /// <summary>
        /// Cannot open a PDF document that has its encryption handler unsupported.
        /// </summary>
        UnsupportedEncryptionHandler = 11,

        /// <summary>
        /// The certificate needed for the encryption is missing.
        /// </summary>
        MissingCertificate = 12,

        /// <summary>
        /// OCR operation was canceled.
        /// </summary>
        OCRCanceled = 13,

        /// <summary>
        /// Nothing to extract of the requested kind; numbers match SolidErrorCodes 15 and 16.
        /// </summary>
        NoTablesToExtract = 15,

        NoImagesToExtract = 16,

        /// <summary>
        /// Image conversion failures, matching SolidErrorCodes 150 to 152.
        /// </summary>
        NoBppConversion = 150,
        
        NoGrayscale = 151,
        
        PSDUnsupportedMode = 152,

        /// <summary>
        /// PDF/A problems were found.
        /// </summary>
        PdfAError = 20,

        /// <summary>
        /// The conversion failed because of PDF/A problems that cannot be addressed.
        /// </summary>
        PdfAFatalError = 21,

        /// <summary>
        /// Target file already exists and overwriting is disabled.
        /// </summary>
        CanceledExists = 14, // target file exists and overwriting is off

        WrongPassword = 31,// Attempt to open a PDF document with incorrect password provided.

        NoUserNoOwner = 32, // Attempt to open a PDF document without supplying a password.

        NoUserOwner = 33,// Attempt to open a PDF document encrypted with user+owner passwords, supplying owner password only.

        UserNoOwner = 34,// Attempt to open a PDF document encrypted with user+owner passwords, supplying user password only.

        UserOwner = 35,// Attempt to open a PDF document with the application supplying both user and owner passwords.

        InvalidLicense = 36,// Error occurred while checking the SDK's license.

        /// <summary>
        /// Password and license codes 30 to 36 mirror NativeError and SolidErrorCodes.
        /// </summary>
        AlreadyLoaded = 30,

        UnavailableAction = 4, // Operation is unavailable to the loaded license of SDK.

        /// <summary>
        /// Codes 252 to 255 are defined only here, with no counterpart in the native error lists.
        /// </summary>
        InvalidArgument = 255,

        LicenseError = 254,

        OptionError = 253, // Option Error.
        ConversionFailure = 252
    };
}
