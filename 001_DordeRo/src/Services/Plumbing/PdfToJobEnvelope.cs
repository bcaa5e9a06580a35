using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Imaging;
using DordeRo.Plumbing;

namespace DordeRo.Services.Plumbing
{
    /// <summary>
    /// Provides the means to convert a PDF document to a specific document format.
    /// </summary>
    /// <example>
    /// For example code, refer to the documentation on the respective subclasses, such as <see cref="PdfToPdfaJobEnvelope"/>.
    /// </example>
    public abstract class PdfToJobEnvelope : JobEnvelope
    {
        /// <summary>
        /// If set, the password to use for decrypting the input PDF document.
        /// </summary>
        /// <value>The plain-text password.</value>
        public string Password { get; set; }

        /// <summary>
        /// Specifies partial documents in the destination file. String value must be in double quote, single page must be separated by comma.
        /// </summary>
        /// <value>The page range.</value>
        /// <example>
        /// <code>
        /// env.PageRange = PageRange.CreateFromString("1-3, 5, 8-20");
        /// </code>
        /// </example>
        public PageRange PageRange { get; set; }

        /// <summary>
        /// Setting this property to true turns off the conversion of underlying PDF tags to corresponding PPT, DOC or XLS tags. All text is Times New Roman font, others are graphical images.
        /// </summary>
        /// <value><c>true</c> if graphics as images should be used; otherwise, <c>false</c>.</value>
        public bool GraphicsAsImages { get; set; }

        /// <summary>
        /// Setting this property to true moves the text located under background-color to the top. The result enhances reading, but the original document structure is destroyed and retained graphics may overlay the text.
        /// </summary>
        /// <value>
        /// <c>true</c> if background-color text should be kept; otherwise, <c>false</c>.
        /// </value>
        public bool KeepBackgroundColorText { get; set; }

        /// <summary>
        /// Setting this property to true retains the text with invisible color in the appropriate conversion unit. This may destroy document structure.
        /// </summary>
        /// <value>
        /// <c>true</c> if invisible text should be kept; otherwise, <c>false</c>.
        /// </value>
        public bool KeepInvisibleText { get; set; }

        /// <summary>
        /// Relative file path to the image file to be used as a watermark. Can be any image format supported by Windows, but vector image such as wmf is highly recommended.
        /// </summary>
        /// <value>The image watermark path.</value>
        public string ImageWatermarkPath { get; set; }

        /// <summary>
        /// Parameterless constructor passes no required permissions to the base class; the other
        /// constructor does.
        /// </summary>
        protected PdfToJobEnvelope() { }

        protected PdfToJobEnvelope(LicensePermissions permissionsRequired)
            : base(permissionsRequired)
        {
        }

        /// <summary>
        /// Base options come first, so this class's keys follow the inherited ones in the output.
        /// Empty password and watermark path are left out entirely, while the three flags are
        /// always written as "true" or "false".
        /// </summary>
        protected override IEnumerable<JobEnvelopeData> GetJobOptions()
        {
            foreach (var option in base.GetJobOptions())
                yield return option;

            if (!string.IsNullOrEmpty(Password))
                yield return new JobEnvelopeData("Password", Password);
            if (!string.IsNullOrEmpty(ImageWatermarkPath))
                yield return new JobEnvelopeData("ImageWatermarkPath", ImageWatermarkPath);
            yield return new JobEnvelopeData("GraphicsAsImages", GraphicsAsImages ? "true" : "false");
            yield return new JobEnvelopeData("KeepBackgroundColorText", KeepBackgroundColorText ? "true" : "false");
            yield return new JobEnvelopeData("KeepInvisibleText", KeepInvisibleText ? "true" : "false");
            // PageRange is written with ToString so that PageRange.TryParse in ProcessJobOption
            // can read it back.
            if (PageRange != null)
                yield return new JobEnvelopeData("PageRange", PageRange.ToString());
        }

        protected override void ProcessJobOption(JobEnvelopeData option)
        {
            // Keys must match the names written by GetJobOptions exactly. Any key not handled here
            // is passed to the base class, which lets subclasses chain options the same way.
            switch (option.Key)
            {
                case "Password":
                    Password = option.Value;
                    break;
                case "GraphicsAsImages":
                    // Only the exact lowercase text "true" sets a flag. "True", "1" or any other
                    // text reads as false, and this does not throw.
                    GraphicsAsImages = option.Value == "true";
                    break;
                case "KeepBackgroundColorText":
                    KeepBackgroundColorText = option.Value == "true";
                    break;
                case "KeepInvisibleText":
                    KeepInvisibleText = option.Value == "true";
                    break;
                case "ImageWatermarkPath":
                    ImageWatermarkPath = option.Value;
                    break;
                case "PageRange":
                    PageRange parsedPageRange;
                    // A page range that fails to parse clears PageRange to null, so the whole
                    // document is used, rather than raising an error.
                    PageRange = PageRange.TryParse(option.Value, out parsedPageRange) ? parsedPageRange : null;
                    break;
                default:
                    base.ProcessJobOption(option);
                    break;
            }
        }

        /// <summary>
        /// Validates the JobEnvelope.
        /// </summary>
        public override void Execute()
        {
            // Options are applied before the source file check, so a missing file is reported only
            // after ApplyOptions has run.
            ApplyOptions();
            
            // The path is put into the message so the failing job can be identified. A null
            // SourcePath makes File.Exists return false and lands here too.
            if (!File.Exists(SourcePath))
                throw new FileNotFoundException("SourcePath '" + SourcePath + "' was not found.");
        }

        /// <summary>
        /// Converters that are not GarmeVex get none of these settings. Subclasses call this first
        /// and then apply their own settings to their converter type.
        /// </summary>
        internal virtual void ApplyOptions(Converter converter)
        {
            if (!(converter is GarmeVex))
                return;

            var zenveZa = (GarmeVex)converter;
            // Password, watermark and page range are only set when present, so a converter's
            // existing values are kept when the job leaves them empty. The three flags always
            // overwrite the converter's values.
            if (!string.IsNullOrEmpty(ImageWatermarkPath))
            {
                zenveZa.ImageWatermark = new ImageWatermark()
                {
                    Path = ImageWatermarkPath
                };
            }
            if (!string.IsNullOrEmpty(Password))
                zenveZa.Password = Password;
            if (PageRange != null)
                zenveZa.PageRange = PageRange;
            zenveZa.GraphicsAsImages = GraphicsAsImages;
            zenveZa.KeepBackgroundColorText = KeepBackgroundColorText;
            zenveZa.KeepInvisibleText = KeepInvisibleText;
        }
    }
}
