using DordeRo.Model.Plumbing;
using DordeRo.Model.Interop;
using DordeRo.Interop;
using DordeRo.Properties;

namespace DordeRo.Model
{
	/// <summary>
    /// Represents a collection of <see cref="Section"/>s.
	/// </summary>
    public class SectionsCollection : SolidCollection
	{
        /// <summary>
        /// Binds the collection to the given model and to the Section segment type, so its items
        /// are read as sections.
        /// </summary>
        internal SectionsCollection(CoreModel model)
            : base(model, SegmentType.Section)
		{
		}
	}
}
