/*
 * Declares a public PdfSecurityHandler subclass whose only member is a parameterless constructor.
 */
namespace DordeRo.Pdf
{
    public class PdfCertificateSecuritytHandler : PdfSecurityHandler
    {
        public PdfCertificateSecuritytHandler() { }
    }
}
