/*
 * Declares a small embedded subset of Word's COM automation interfaces. The _Application members
 * reach the document collection, the normal template and the alert setting, and end the session
 * with Quit. The _Document members read a document's name, export it to a fixed format and close
 * it. Each member carries the DispId Word uses to dispatch the call, and optional parameters take
 * the defaults declared here.
 */
namespace Microsoft.Office.Interop.Word {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// ComImport with this Guid binds the interface to Word's application interface, and
    /// TypeIdentifier lets this local copy stand as an equivalent of the interop type.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [Guid("00020970-0000-0000-C000-000000000046")]
    [TypeIdentifierAttribute()]
    [DefaultMemberAttribute("Name")]
    public interface _Application {
        /// <summary>
        /// DispId 0 is the dispatch default value, matching DefaultMember("Name").
        /// </summary>
        [DispId(0)]
        string Name {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(6)]
        Documents Documents {
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(8)]
        Template NormalTemplate {
            [DispId(8)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Getter and setter share DispId 94, so both reach the same Word property.
        /// </summary>
        [DispId(94)]
        WdAlertLevel DisplayAlerts {
            [DispId(94)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            
            [DispId(94)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Each ref object argument is marshaled as a VARIANT; pass System.Reflection.Missing.Value
        /// for an argument that should be left out.
        /// </summary>
        [DispId(1105)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Quit([In(), Optional()] [MarshalAs(UnmanagedType.Struct)] ref object SaveChanges, [In(), Optional()] [MarshalAs(UnmanagedType.Struct)] 
                       ref object OriginalFormat, [In(), Optional()] [MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [Guid("0002096B-0000-0000-C000-000000000046")]
    [TypeIdentifierAttribute()]
    [DefaultMemberAttribute("Name")]
    public interface _Document {
        [DispId(0)]
        string Name {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Shares DispId 1105 with Quit, since a dispatch id only has to be unique within one
        /// interface.
        /// </summary>
        [DispId(1105)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close([In(), Optional()] [MarshalAs(UnmanagedType.Struct)] ref object SaveChanges, [In(), Optional()] [MarshalAs(UnmanagedType.Struct)] 
                        ref object OriginalFormat, [In(), Optional()] [MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);
        
        /// <summary>
        /// With the declared defaults the whole document's content is exported optimized for print,
        /// without bookmarks, with structure tags and IRM kept, missing fonts bitmapped and no ISO
        /// 19005-1 (PDF/A-1) output; From and To both default to 1.
        /// </summary>
        [DispId(552)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ExportAsFixedFormat([In()] [MarshalAs(UnmanagedType.BStr)] string OutputFileName, [In()] WdExportFormat ExportFormat, 
                                 [In(), Optional(), DefaultParameterValue(false)] bool OpenAfterExport, [In(), Optional(), DefaultParameterValue(Microsoft.Office.Interop.Word.WdExportOptimizeFor.wdExportOptimizeForPrint)] 
                                      WdExportOptimizeFor OptimizeFor, [In(), Optional(), DefaultParameterValue(Microsoft.Office.Interop.Word.WdExportRange.wdExportAllDocument)] WdExportRange Range, 
                                 [In(), Optional(), DefaultParameterValue(1)] int From, [In(), Optional(), DefaultParameterValue(1)] int To, [In(), Optional(), DefaultParameterValue(Microsoft.Office.Interop.Word.WdExportItem.wdExportDocumentContent)] WdExportItem Item, 
                                 [In(), Optional(), DefaultParameterValue(false)] bool IncludeDocProps, [In(), Optional(), DefaultParameterValue(true)] bool KeepIRM, 
                                 [In(), Optional(), DefaultParameterValue(Microsoft.Office.Interop.Word.WdExportCreateBookmarks.wdExportCreateNoBookmarks)] WdExportCreateBookmarks CreateBookmarks, 
                                 [In(), Optional(), DefaultParameterValue(true)] bool DocStructureTags, [In(), Optional(), DefaultParameterValue(true)] bool BitmapMissingFonts, 
                                 [In(), Optional(), DefaultParameterValue(false)] bool UseISO19005_1, [In(), Optional()] [MarshalAs(UnmanagedType.Struct)] ref object FixedFormatExtClassPtr);
    }
}
