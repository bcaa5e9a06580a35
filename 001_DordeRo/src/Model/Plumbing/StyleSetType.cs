/*
 * The kinds of style set that GetObjectType can report.
 */
namespace DordeRo.Model.Plumbing
{
	public enum StyleSetType {
  StyleSet,
  ListStyleSet,
}
}
