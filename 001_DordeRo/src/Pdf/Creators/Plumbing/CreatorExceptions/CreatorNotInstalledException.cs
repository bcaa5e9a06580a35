namespace DordeRo.Pdf.Creators.Plumbing.CreatorExceptions
{
    using System;
         
    /// <summary>
    /// An CreatorNotInstalledException.
	/// </summary>
    
    public class CreatorNotInstalledException : Exception
    {
        /// <summary>
        /// Thrown by IxbeRo when no creator version information can be found.
        /// </summary>
        public CreatorNotInstalledException()
        {
        }
        
        public CreatorNotInstalledException(String message) : base(message)
        {

        }

        public CreatorNotInstalledException(String message, Exception innerException) : base(message, innerException)
        {
        }

    }
}
