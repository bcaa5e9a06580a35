using System;
using System.Windows.Forms;
using DordeRo.Imaging;
using DordeRo.Imaging.Plumbing;
using DordeRo.Interop;

namespace DordeRo.Model.Pdf.Pages
{
    /// <summary>
    /// Changed event types.
    /// </summary>
    public enum ModelChangedEvent
    {
        /// <summary>
        /// Values are raised in change notifications; StartImport and EndImport bracket an import,
        /// with changes in between.
        /// </summary>
        Clear,
        Rotation,
        StartImport,
        EndImport,
        /// <summary>
        /// Reset excludes view changes, so listeners keep their view state.
        /// </summary>
        Reset, // model reset (excluding view changes)
        GenericChange
    }
    
    /// <summary>
    /// Model operation type used in checkpoint model.
    /// </summary>
    public enum ModelOperation {
        /// <summary>
        /// Undo and Redo are recorded as operations in their own right, so checkpoints can replay
        /// them.
        /// </summary>
        Undefined,
        Insert,
        Move,
        Copy,
        Rotate,
        Delete,
        Undo,
        Redo,
        AddComment,
        DeleteComment,
        ModifyComment,
    }

    /// <summary>
    /// Types of PageHolder objects
    /// </summary>
    public enum PageHolderType {
        /// <summary>
        /// The zero value names the interface itself, meaning no concrete holder kind.
        /// </summary>
        IPageHolder,// = 0,
        PdfPageHolder,
        ImagePageHolder
    }

    /// <summary>
    /// Types of PageSource objects
    /// </summary>
    public enum PageSourceType {
        /// <summary>
        /// The zero value names the interface itself, meaning no concrete source kind.
        /// </summary>
        IPageSource, // = 0,
        PdfPageSource,
        ImagePageSource
    }

    /// <summary>
    /// Types of checkpoint parameters.
    /// </summary>
    public enum ParameterType {
        /// <summary>
        /// Undefined is the zero value for an unset checkpoint parameter.
        /// </summary>
        Undefined,// = 0,
        AddComment,
        DeleteComment,
        ModifyComment,
        Insert,
        Int,
    }

    /// <summary>
    /// Describes the part of a progress indicator that is in charge.
    /// </summary>
    public enum ProgressPhase {
        /// <summary>
        /// None is the zero value, used before any phase starts.
        /// </summary>
        None,// = 0,
        Pages,
        Segments,
        Complete,
    }
}

namespace DordeRo.Model.Pdf.Pages.Plumbing
{
    /// <summary>
    /// Type of annotation.
    /// </summary>
    public enum AnnotationType {
        /// <summary>
        /// The zero value names the base annotation kind; link and comment kinds follow.
        /// </summary>
        Annotation,// = 0,
        Link,
        URILink,
        GoToLink,
        Comment,
        HighlightComment,
        StrikeOutComment,
        UnderlineComment,
        TextComment,
    }

    /// <summary>
    /// Border style of a link.
    /// </summary>
    public enum BorderStyle {
        None,// = 0,
        Box,
        Underline,
    };

    /// <summary>
    /// Specifies the tab view mode in document preview window.
    /// </summary>
    public enum NavigationTab {
        PageOnly,// = 0,
        BookmarksAndPage,
        ThumbnailsAndPage,
        AttachmentsAndPage,
        LayersAndPage,
    }

    /// <summary>
    /// Specifies the page layout mode.
    /// </summary>
    public enum PageLayout {
        /// <summary>
        /// The Continuous variants scroll pages in one strip rather than one screen at a time.
        /// </summary>
        SinglePage,// = 0,
        SinglePageContinuous,
        TwoUpFacing,
        TwoUpFacingContinuous,
        TwoUpCoverPage,
        TwoUpCoverPageContinuous,
    }

    /// <summary>
    /// Specifies the page zoom mode.
    /// </summary>
    public enum PageMagnification {
        /// <summary>
        /// Default is the zero value and leaves zoom to the viewer.
        /// </summary>
        Default,// = 0,
        Scaled,
        FitPage,
        FitWidth,
        FitHeight,
        FitVisible,
    }
}
