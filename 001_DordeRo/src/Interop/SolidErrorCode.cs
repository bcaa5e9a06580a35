using System;
using System.Linq;

namespace DordeRo.Interop
{
    /// <summary>
    /// Values are fixed and aligned with SolidErrorCodes, for example Fail = 3 and WrongPassword =
    /// 31; keep both lists in step.
    /// </summary>
    public enum NativeError {
        /// <summary>
        /// The operation succeeded.
        /// </summary>
        Success = 0,

        /// <summary>
        /// The operation failed.
        /// </summary>
        Fail = 3,

        /// <summary>
        /// The SDK has been already loaded.
        /// </summary>
        AlreadyLoaded = 30,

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
        /// The password provided is neither the user password, nor the owner password.
        /// </summary>
        WrongPassword = 31,

        /// <summary>
        /// No User password no Owner password supplied.
        /// </summary>
        NoUserNoOwner = 32,

        /// <summary>
        /// No User password but an Owner password is supplied.
        /// </summary>
        NoUserOwner = 33,

        /// <summary>
        /// A User password but no Owner password are supplied.
        /// </summary>
        UserNoOwner = 34,

        /// <summary>
        /// A User password and an Owner password are both supplied.
        /// </summary>
        UserOwner = 35,

        /// <summary>
        /// Error occurred while checking the SDK's license.
        /// </summary>
        InvalidLicense = 36,


        /// <summary>
        /// Operation is unavailable to the loaded license of SDK.
        /// </summary>
        UnavailableAction = 4,
        /// <summary>
        /// PDF document cannot be opened because it has copy-forbidding flags set.
        /// </summary>
        FileHasCopyProtection = 10,
    };

    /// <summary>
    /// The collection of the SDK's error codes including a set of codes reserved for
    /// printing problems, bounded by SE_PRINTING_RESERVED_FIRST and SE_PRINTING_RESERVED_LAST.
    /// </summary>
    public enum SolidErrorCodes {
        /// <summary>
        /// The operation succeeded.
        /// </summary>
        SE_SUCCESS = 0,

        /// <summary>
        /// The operation was cancelled.
        /// </summary>
        SE_CANCEL = 1,

        /// <summary>
        /// Some unknown internal error has occurred.
        /// </summary>
        SE_INTERNALERROR = 2,

        /// <summary>
        /// The operation has failed.
        /// </summary>
        SE_FAILURE = 3,

        /// <summary>
        /// Unavailable in the context of the current conversion options.
        /// </summary>
        SE_UNAVAILABLEACTION = 4,

        /// <summary>
        /// Supplied data is corrupt.
        /// </summary>
        SE_BADDATA = 5,

        /// <summary>
        /// IO operation has failed.
        /// </summary>
        SE_IOERROR = 6,

        /// <summary>
        /// The file is locked.
        /// </summary>
        SE_IOFILELOCKED = 7,

        /// <summary>
        /// The operation has failed, because the page range provided is invalid.
        /// </summary>
        SE_INVALIDPAGERANGE = 8,

        /// <summary>
        /// Out of memory.
        /// </summary>
        SE_NOTENOUGHMEMORY = 9,

        /// <summary>
        /// PDF document cannot be opened because it has copy-forbidding flags set.
        /// </summary>
        SE_PDF_HAS_COPYPROTECTION = 10,

        /// <summary>
        /// Cannot open a PDF document that has its encryption handler unsupported.
        /// </summary>
        SE_PDF_UNSUPPORTED_ENCRYPTION_HANDLER = 11,

        /// <summary>
        /// The certificate needed for the encryption is missing.
        /// </summary>
        SE_MISSING_CERTIFICATE = 12,

        /// <summary>
        /// OCR operation was canceled.
        /// </summary>
        SE_PDF_OCR_CANCELED = 13,

        /// <summary>
        /// Overwrite parameter is set to false and target file already exist
        /// </summary>
        SE_CANCELED_FILE_EXIST = 14,

        /// <summary>
        /// No tables detected, hence cannot extract any tables from the document.
        /// </summary>
        SE_NO_TABLES_TO_EXTRACT = 15,

        /// <summary>
        /// No images detected in document, hence cannot extract any images from the document.
        /// </summary>
        SE_NO_IMAGES_TO_EXTRACT = 16,

        /// <summary>
        /// Some problems were addressed and fixed during conversion with the PDF/A option.
        /// </summary>
        SE_PDFA_PROBLEMS_ADDRESSED = 20,

        /// <summary>
        /// Some problems were not addressed and fixed during conversion with the PDF/A option.
        /// </summary>
        SE_PDFA_PROBLEMS_NOT_ADDRESSED = 21,

        /// <summary>
        /// The SDK has been already loaded.
        /// </summary>
        SDKAlreadyLoaded = 30,

        /// <summary>
        /// The password provided is neither the user password, nor the owner password.
        /// </summary>
        SE_SSDK_WRONG_PASSWORD = 31,

        /// <summary>
        /// No User password no Owner password supplied.
        /// </summary>
        SE_SSDK_NOUSER_NOOWNER = 32,

        /// <summary>
        /// No User password but an Owner password is supplied.
        /// </summary>
        SE_SSDK_NOUSER_OWNER = 33,

        /// <summary>
        /// A User password but no Owner password are supplied.
        /// </summary>
        SE_SSDK_USER_NOOWNER = 34,

        /// <summary>
        /// A User password and an Owner password are both supplied.
        /// </summary>
        SE_SSDK_USER_OWNER = 35,

        /// <summary>
        /// Error occurred while checking the SDK's license.
        /// </summary>
        SE_SSDK_INVALID_LICENCE = 36,

        /// <summary>
        /// Returned when there is nothing to print, such as no pages or an empty selection.
        /// </summary>
        SE_NOTING_TO_PRINT = 40, // the error was returned if the backend cannot print anything (no pages, selection is empty etc)

        /// <summary>
        /// The operation was canceled because the document is not PDF/A compliant.
        /// </summary>
        SE_CANCELED_PDFA_NOT_COMPLIANT = 41,

        /// <summary>
        /// The resulting document is not PDF/A compliant.
        /// </summary>
        SE_RESULTED_PDFA_NOT_COMPLIANT = 42,

        /// <summary>
        /// First code of the range reserved for printing errors.
        /// </summary>
        SE_PRINTING_RESERVED_FIRST = 50,

        /// <summary>
        /// Last code of the range reserved for printing errors.
        /// </summary>
        SE_PRINTING_RESERVED_LAST = 60,

        /// <summary>
        /// The Converter cannot convert current bits per pixel for non-monochromatic images
        /// </summary>
        SE_NOBPPCONVERSION = 150,

        /// <summary>
        /// The Converter cannot convert current images to Grayscale BPP image data.
        /// </summary>
        SE_NOGRAYSCALE = 151,

        /// <summary>
        /// The PSD color mode is not supported.
        /// </summary>
        SE_PSDUNSUPPORTEDMODE = 152,

        /// <summary>
        /// Internal error code.
        /// </summary>
        SE_UNKNOWN = 200,
        /// <summary>
        /// PDF document is encrypted and requires a password to open.
        /// </summary>
        SE_PDF_ENCRYPTED = 43
    };
}
