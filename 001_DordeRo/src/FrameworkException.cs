/*
 * Defines the exception types raised for native errors. Each one keeps the code it was built with
 * in RawMessage and passes a localized text, looked up in the DordeRo resources by that code, to
 * its .NET base. FrameworkException and its subclasses derive from InvalidOperationException, and
 * FrameworkIOException with FileAlreadyExistsException derive from IOException.
 * CriticalFrameworkError also derives from InvalidOperationException but stands outside the
 * FrameworkException branch. Only an exception whose exact type is FrameworkException gets the
 * FrameworkError prefix on its Message.
 */
using System;
using System.IO;
using System.Resources;

namespace DordeRo
{
    /// <summary>
    /// Defines the C# exception hierarchy
    /// </summary>
    public class CriticalFrameworkError : InvalidOperationException
    {
        /// <summary>
        /// Holds the unlocalized code, so callers can branch on it whatever the resource culture.
        /// </summary>
        public readonly string RawMessage;
        public CriticalFrameworkError()
        {
            // RawMessage is "" here while the base keeps its default .NET message.
            RawMessage = "";
        }

        /// <summary>
        /// Localizes through FrameworkException.LocalizeMessage, so this type shares the same
        /// resource lookup without inheriting FrameworkException.
        /// </summary>
        public CriticalFrameworkError(string message)
            : base(FrameworkException.LocalizeMessage(message))
        {
            RawMessage = message;
        }

        public CriticalFrameworkError(string message, System.Exception innerException)
            : base(FrameworkException.LocalizeMessage(message), innerException)
        {
            RawMessage = message;
        }
    }
    /// <summary>
    /// Defines the C# exception hierarchy
    /// </summary>
    public class FrameworkException : InvalidOperationException
    {
        /// <summary>
        /// Holds the code as received, before localization; subclasses inherit it and add no state.
        /// </summary>
        public readonly string RawMessage;
        public FrameworkException()
        {
            RawMessage = "";
        }

        public FrameworkException(string message)
            : base(LocalizeMessage(message))
        {
            RawMessage = message;
        }

        public FrameworkException(string message, System.Exception innerException)
            : base(LocalizeMessage(message), innerException)
        {
            RawMessage = message;
        }
        
        /// <summary>
        /// Unlike the interop helper's lookup, a null or empty message is returned as is, so null
        /// stays null and the base then supplies its default message. A key missing from the
        /// resources returns the key itself.
        /// </summary>
        internal static string LocalizeMessage(string message) {
            if (!string.IsNullOrEmpty(message))
            {
                String localized = DordeRo.Properties.Resources.ResourceManager.GetString(message, DordeRo.Properties.Resources.Culture);
                if (null != localized)
                    return localized;
            }

            return message;
        }

        // This override prefixes the message with "Framework Error", so that end users
        // get a hint that it comes from our API.
        public override string Message
        {
            // For new FrameworkException("X") with no resource entry for "X", base.Message is "X"
            // and the result is the FrameworkError text, a space, then "X". An empty base message
            // yields just the prefix.
            get
            {
                // Get the translated message
                String ret = base.Message;

                // Only the base exception type gets the prefix.
                if (!GetType().IsSubclassOf(typeof(FrameworkException)))
                    return DordeRo.Properties.Resources.FrameworkError + (string.IsNullOrEmpty(ret) ? "" : " " + ret);
                
                // If it's a derived exception, leave it intact
                return ret;
            }
        }
    }

    /// <summary>
    /// Defines the C# exception hierarchy
    /// </summary>
    public class InvalidLicenseException : FrameworkException
    {
        public InvalidLicenseException()
        { }

        /// <summary>
        /// The raw code goes to FrameworkException, which localizes it and stores it in RawMessage.
        /// </summary>
        public InvalidLicenseException(string message)
            : base(message)
        { }

        public InvalidLicenseException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }

    /// <summary>
    /// Defines the C# exception hierarchy
    /// </summary>
    public class BadDataException : FrameworkException
    {
        public BadDataException()
        { }

        public BadDataException(string message)
            : base(message)
        { }

        public BadDataException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }

    /// <summary>
    /// Defines the C# exception hierarchy
    /// </summary>
    public class OperationCancelledException : FrameworkException
    {
        public OperationCancelledException()
        { }

        public OperationCancelledException(string message)
            : base(message)
        { }

        public OperationCancelledException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }

    /// <summary>
    /// Defines the C# exception hierarchy
    /// </summary>
    public class BadThreadingModelException : FrameworkException
    {
        public BadThreadingModelException()
        { }

        public BadThreadingModelException(string message)
            : base(message)
        { }

        public BadThreadingModelException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }

    /// <summary>
    /// Defines the C# exception hierarchy
    /// </summary>
    public class PasswordRequiredException : FrameworkException
    {
        public PasswordRequiredException()
        { }

        public PasswordRequiredException(string message)
            : base(message)
        { }

        public PasswordRequiredException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }

    /// <summary>
    /// Defines the C# exception hierarchy
    /// </summary>
    public class UnknownFrameworkError : FrameworkException
    {
        public UnknownFrameworkError()
        { }

        public UnknownFrameworkError(string message)
            : base(message)
        { }

        public UnknownFrameworkError(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }

    /// <summary>
    /// Defines the C# exception hierarchy
    /// </summary>
    public class FrameworkIOException : IOException
    {
        /// <summary>
        /// Derives from IOException, not FrameworkException, so a catch of FrameworkException does
        /// not catch it and its Message gets no prefix.
        /// </summary>
        public readonly string RawMessage;
        public FrameworkIOException()
        {
            RawMessage = "";
        }

        public FrameworkIOException(string message)
            : base(FrameworkException.LocalizeMessage(message))
        {
            RawMessage = message;
        }

        public FrameworkIOException(string message, System.Exception innerException)
            : base(FrameworkException.LocalizeMessage(message), innerException)
        {
            RawMessage = message;
        }
    }

    /// <summary>
    /// Defines the C# exception hierarchy
    /// </summary>
    public class FileAlreadyExistsException : FrameworkIOException
    {
        /// <summary>
        /// Inherits RawMessage and localization from FrameworkIOException and adds nothing of its
        /// own.
        /// </summary>
        public FileAlreadyExistsException()
        { }

        public FileAlreadyExistsException(string message)
            : base(message)
        { }

        public FileAlreadyExistsException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }
}
