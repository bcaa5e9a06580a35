/*
 * Kinds of layout objects from page down to paragraph word, numbered 0 to 9, with Object set apart
 * at 100.
 */
using System;
using System.Windows.Forms;
using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Interop;
using DordeRo.Model.Plumbing;

namespace DordeRo.Model.Layout
{
    public enum LayoutObjectType
    {
        Page,
        Image,
        Table,
        Group,
        Graphic,
        TextBox,
        Paragraph,
        ParagraphLine,
        ParagraphWord,
        ParagraphListItem,
        Object = 100,
    }
}
