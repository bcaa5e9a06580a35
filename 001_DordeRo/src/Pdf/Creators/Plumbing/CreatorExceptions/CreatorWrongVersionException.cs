namespace DordeRo.Pdf.Creators.Plumbing.CreatorExceptions
{
    using System;
         
    /// <summary>
    /// An CreatorWrongVersionException.
	/// </summary>
    
    public class CreatorWrongVersionException : Exception
    {
        /// <summary>
        /// Thrown by IxbeRo when the installed creator's build part is below 289.
        /// </summary>
        public CreatorWrongVersionException()
        {
        }
        
        public CreatorWrongVersionException(String message) : base(message)
        {

        }

        public CreatorWrongVersionException(String message, Exception innerException) : base(message, innerException)
        {
        }

    }
}
