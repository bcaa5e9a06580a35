/*
 * Enumerations for the forms layer: document property tabs, pointer tool states, insertion sides,
 * PDF stream kinds and object tree node kinds.
 */
using System;
using System.Windows.Forms;
using DordeRo.Converters.Plumbing;

namespace DordeRo.Forms
{
    public enum DocumentPropertiesTab
    {
        Description, //= 0,
        Security,
        Fonts,
        InitialView
    }

    public enum DraggerState
    {
        /// <summary>
        /// None is the zero value, so a new DraggerState field starts with no tool active until one
        /// is assigned.
        /// </summary>
        None,// = 0,
        Select,
        Pan,
        ZoomMarquee,
        ZoomInPoint,
        ZoomOutPoint
    }

    public enum InsertionLocation
    {
        None, // = 0,
        Top,
        Bottom,
        Left,
        Right
    }

    public enum PDFStreamType
    {
        Unknown,// = 0,
        Contents,
    }
    public enum TreeNodeType
    {
        Root,// = 0,
        Catalog,
        Array,
        Name,
        Unknown,
        Boolean,
        Stream,
        Number,
        Reference,
        String
    }
}
