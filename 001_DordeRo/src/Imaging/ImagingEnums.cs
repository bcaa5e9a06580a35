using System;
using System.Windows.Forms;
using System.Drawing;
using DordeRo.Imaging;
using DordeRo.Converters.Plumbing;
using DordeRo.Configuration;

namespace DordeRo.Imaging
{
    /// <summary>
    /// The Automatic values leave codec choice to the converter, weighting either output size or
    /// speed.
    /// </summary>
    public enum ImageEncoder
    {
        None,
        ASCIIHexEncode,
        LZWEncode,
        FlateEncode,
        ASCII85Encode,
        RunLengthEncode,
        JBIG2Encode,
        DCTEncode,
        J2KEncode,
        CCITTFaxEncodeGroup3,
        CCITTFaxEncodeGroup4,
        AutomaticSizeOptimize, // Compress image for smallest resulting size
        AutomaticSpeedOptimize, // Compress image for fastest conversion speed
        Automatic
    };

    /// <summary>
    /// The Image Type.
    /// </summary>
    public enum ImageType {
        /// <summary>
        /// Differs from the ImageType declared in DordeRo.Interop; the namespace decides which is
        /// meant.
        /// </summary>
        None,
        Color,
        Grayscale,
        Monochrome
    }

    /// <summary>
    /// Specifies the <see cref="OcrGraphicRegionType"/>
    /// </summary>
    public enum OcrGraphicRegionType {
        Unknown, // = 0
        Rectangle,
        FilledRectangle,
        Line,
    }

    /// <summary>
    /// The zero value names the region interface itself rather than a concrete region.
    /// </summary>
    public enum OcrRegionType {
        IOcrRegion, // = 0
        OcrImageRegion,
        OcrTextRegion,
        OcrGraphicRegion,
    };

    /// <summary>
    /// Defin paper sizes supported by the converter and UI.
    /// </summary>
    public enum PaperSize {
        /// <summary>
        /// US Letter 8.5 x 11in.
        /// </summary>
        Letter, 

        /// <summary>
        /// US Legal 8.5 x 14in.
        /// </summary>
        Legal, 
        
        /// <summary>
        /// A4, 210 x 297 mm.
        /// </summary>
        A4 
    }

    /// <summary>
    /// Paper source of the scanner.
    /// </summary>
    public enum PaperSource {
        FeederSimplex,
        FeederDuplex,
        Flatbed
    }

    /// <summary>
    /// Sent when a page has been scanned.
    /// </summary>
    public enum ScanAction {
        /// <summary>
        /// Scanning completed for all pages.
        /// </summary>
        Completed, 
        
        /// <summary>
        /// Image acquired by scanner and can now be displayed in the preview window.
        /// </summary>
        Image, 
        
        /// <summary>
        /// Scan errored.
        /// </summary>
        Error 
    }

    /// <summary>
    /// Filter error detail.
    /// </summary>
    public enum ScanEventResult {
        /// <summary>
        /// Nothing is wrong.
        /// </summary>
        Successful,

        /// <summary>
        /// Failure reasons follow Successful in declaration order; values are implicit.
        /// </summary>
        TwainNotLoaded,
        ScannerOffline,
        BadAqcuire,
        BadScannerSelection,
        NoImage,

        /// <summary>
        /// User choose Cancel after some pages has been scanned.
        /// </summary>
        UserCancelled,

        /// <summary>
        /// User choose Cancel before any page has been scanned.
        /// </summary>
        Cancelled,
        /// <summary>
        /// Saving or advancing to the next image failed after acquisition.
        /// </summary>
        BadImageSave,
        NextImageFailed
    }
    
    /// <summary>
    /// Backed by short, so values must fit in 16 bits.
    /// </summary>
    public enum ScannerDuplexTypes : short {
        None            = 0,
        OnePassDuplex   = 1,
        TwoPassDuplex   = 2
    }

    public enum ScannerProtocol {
        Twain,
        /// <summary>
        /// This term (stands for Windows Image Acquisition) references a new model for transferring data to and from scannerand digital cameras under Windows. A WIA device driver exposes the device
        /// capabilities via a set of interfaces. 
        /// </summary>
        WIA
    };
}
