/*
 * Which PDF password authenticated a document: none, user or owner.
 */
using DordeRo.Pdf;
using System.Windows.Forms;

namespace DordeRo.Pdf
{
    public enum AuthenticationModeType
    {
        None,// = 0,
        User,
        Owner
    };
}
