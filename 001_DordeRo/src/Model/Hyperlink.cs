using System;
using DordeRo.Model.Plumbing;
using DordeRo.Model.Interop;
using DordeRo.Interop;
using DordeRo.Properties;
using System.Xml.XPath;
using System.Xml.Schema;

namespace DordeRo.Model
{
    /// <summary>
    /// Represents a hyperlink that is part of a conversion output document. 
    /// </summary>
    public class Hyperlink : SolidObject
    {
        internal Hyperlink()
        {
        }
    }

    /// <summary>
    /// Represents a document-internal hyperlink that is part of a conversion output document. 
    /// </summary>
    public class InternalHyperlink : Hyperlink
    {
        internal InternalHyperlink()
        {
        }

        /// <summary>
        /// Gets the associated <see cref="Bookmark"/> that identifies the link target.
        /// </summary>
        public Bookmark Bookmark
        {
            get
            {
                // A zero reference means the link has no bookmark target, so null is returned
                // rather than wrapping an empty handle.
                IntPtr reference = GetReferenceMember("Bookmark");
                if (reference == IntPtr.Zero)
                {
                    return null;
                }
                // The "as" cast yields null if the referenced object turns out not to be a
                // bookmark.
                return SolidObject.Create(model, reference) as Bookmark;
            }
        }
    }

    /// <summary>
    /// Represents a document-external hyperlink that is part of a conversion output document. 
    /// </summary>
    public class ExternalHyperlink : Hyperlink
    {
        /// <summary>
        /// External links keep their target as a URL instead of a bookmark reference.
        /// </summary>
        internal ExternalHyperlink()
        {
        }

        /// <summary>
        /// Gets the URL of the resource that this hyperlink references.
        /// </summary>
        public Uri Url { get { return GetUriMember("Url"); } }
    }
}
