using System.Runtime;
using System.Xml.Serialization;
using DordeRo.Configuration;
using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Forms;
using DordeRo.Interop;
using DordeRo.Model.Pdf.Pages;

namespace DordeRo.Pdf
{
    /// <summary>
    /// NonFullScreenPageMode determines that to do after exiting a fullscreen presentation.
    /// </summary>
    public enum NonFullScreenPageMode
    {
        /// <summary>
        /// Values are implicit from 0 to 4 in declaration order.
        /// </summary>
        UseNone,// = 0, // Neither document outline nor thumbnail images visible
        UseOutlines,// = 1, // Document outline visible
        UseThumbs,// = 2, // Thumbnail images visible
        UseOC,// = 3 Optional content group panel visible
        UseAttachments,// = 4 Attachments panel visible
    };

    /// <summary>
    /// Duplex manages printing on both sides of a leaf.
    /// </summary>
    public enum Duplex
    {
        /// <summary>
        /// Flip edge decides how the back side is oriented on the sheet.
        /// </summary>
        Simplex, // Print a single leaf on one side.
        DuplexFlipShortEdge, // Print 2 leaves on both sides. flipped along the short edge.
        DuplexFlipLongEdge // Print 2 leaves on both sides. flipped along the long edge.
    }

    /// <summary>
    /// Specifies which components of a document are encrypted.
    /// </summary>
    public enum EncryptedComponents
    {
        /// <summary>
        /// None is the zero value, meaning nothing is encrypted.
        /// </summary>
        None,// = 0
        All,
        AllExceptMetadata,
        OnlyFileAttachments,// = 3 
    }
}
