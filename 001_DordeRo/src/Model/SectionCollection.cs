using DordeRo.Model.Plumbing;
using DordeRo.Model.Interop;
using DordeRo.Interop;
using DordeRo.Properties;

namespace DordeRo.Model
{
    /// <summary>
    /// Represents a collection of sections. The content of each is modelled as a
    /// collection of paragraphs.
    /// </summary>
    public class SectionCollection : SectionTypeCollection
    {
        internal SectionCollection()
        {
        }

        /// <summary>
        /// Gets the SectionBreak of one <see cref="Section"/>.
        /// </summary>
        public SectionBreak SectionBreak { get { return (SectionBreak)GetIntegralMember("SectionBreak"); } }

        /// <summary>
        /// Gets the TextDirection of one <see cref="Section"/>.
        /// </summary>
        public TextDirection TextDirection { get { return (TextDirection)GetIntegralMember("TextDirection"); } }

        /// <summary>
        /// Gets the PageWidth of one <see cref="Section"/> in units.
        /// </summary>
        public double PageWidth { get { return GetIntegralMember("PageWidth") / 20.0; } }

        /// <summary>
        /// Gets the PageHeight of one <see cref="Section"/> in units.
        /// </summary>
        public double PageHeight { get { return GetIntegralMember("PageHeight") / 20.0; } }

        /// <summary>
        /// Gets the object that describes the document margins on this page.
        /// </summary>
        public Margins Margins { get { return new Margins(this); } }

        /// <summary>
        /// Gets the object that describes the document columns on this page.
        /// </summary>
        public Columns Columns { get { return new Columns(this); } }
    }
}
