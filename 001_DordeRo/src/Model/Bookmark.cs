using DordeRo.Model.Plumbing;
using DordeRo.Model.Interop;
using DordeRo.Interop;
using DordeRo.Properties;

namespace DordeRo.Model
{
    /// <summary>
    /// Represents a bookmark that is part of a conversion output document.
    /// </summary>
    public class Bookmark : SolidObject
    {
        /// <summary>
        /// Bookmarks are created by the model when a reference resolves to one, never directly by
        /// callers.
        /// </summary>
        internal Bookmark()
        {
        }

        /// <summary>
        /// Gets the name of the bookmark
        /// </summary>
        public string Name { get { return GetStringMember("Name"); } }
    }
}
