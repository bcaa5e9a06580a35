using DordeRo.Model.Plumbing;
using DordeRo.Model.Interop;
using DordeRo.Interop;
using DordeRo.Properties;

namespace DordeRo.Model
{
    /// <summary>
    /// Represents a collection of header and footer blocks. The content of each is modelled as a
    /// collection of <see cref="Paragraph"/>s.
    /// </summary>
    public class HeaderFooterBlockCollection : SectionTypeCollection
    {
        /// <summary>
        /// Created by the model only; each block behaves as a section-type container of paragraphs.
        /// </summary>
        internal HeaderFooterBlockCollection()
		{
		}
	}
}
