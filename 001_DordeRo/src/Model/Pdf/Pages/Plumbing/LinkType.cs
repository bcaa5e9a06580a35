/*
 * Link kinds; Link has the zero value and the others follow it.
 */
namespace DordeRo.Model.Pdf.Pages.Plumbing
{
	public enum LinkType {
  Link = 0,
  URILink = 0x1,
  GoToLink = 0x2,
}
}
