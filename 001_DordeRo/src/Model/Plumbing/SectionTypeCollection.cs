using DordeRo.Model.Interop;
using DordeRo.Properties;

namespace DordeRo.Model.Plumbing
{
    /// <summary>
    /// Base class for collections of section-like blocks, such as sections and
    /// header and footer blocks.
    /// </summary>
    public class SectionTypeCollection : ContainerCollection
    {
        /// <summary>
        /// Internal so that only the model creates these collections; callers reach them through
        /// their owners.
        /// </summary>
        internal SectionTypeCollection()
        {
        }
    }
}
