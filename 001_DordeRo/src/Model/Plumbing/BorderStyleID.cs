/*
 * Named identifiers for the four border sides, with fixed integer values.
 */
namespace DordeRo.Model.Plumbing
{
	public enum BorderStyleID {
  Top = 0x2002,
  Bottom = 0x2004,
  Left = 0x2005,
  Right = 0x2007,
}
}
