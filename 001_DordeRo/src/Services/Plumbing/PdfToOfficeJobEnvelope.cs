using System;
using System.Collections.Generic;
using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Imaging;
using DordeRo.Plumbing;

namespace DordeRo.Services.Plumbing
{
    /// <summary>
    /// Provides the means to convert a PDF document to a Microsoft Office document.
    /// </summary>
    /// <example>
    /// For example code, refer to the documentation on the respective subclasses, such as <see cref="PdfToPowerPointJobEnvelope"/> and <see cref="PdfToWordJobEnvelope"/>.
    /// </example>
    public abstract class PdfToOfficeJobEnvelope : PdfToJobEnvelope
    {
        /// <summary>
        /// Holds the TessDataLocation value read from job options. ApplyOptions copies it into the
        /// shared Ocr setting.
        /// </summary>
        private string tesseractDataDirectoryLocation;

        /// <summary>
        /// Specifies areas of a PDF document with which to work when using text recovery (OCR).
        /// </summary>
        /// <value>The selected areas of the document.</value>
        /// <example>
        /// <code>
        /// env.SelectedAreas = SelectedAreas.Parse("KEEP_RASTERIZE(0.000,0.196,1.000,0.228);KEEP_VECTOR(0.000,0.317,1.000,0.363);KEEP_IMAGE(0.418,0.218,0.503,0.255)");
		/// </code>
        /// </example>
        public SelectedAreas SelectedAreas { get; set; }

        /// <summary>
        /// Determines whether to automatically rotate an image or not based on its page orientation or text skew.
        /// </summary>
        /// <value><c>true</c> to enable automatic image rotation; otherwise, <c>false</c>.</value>
        public bool AutoRotate { get; set; }

        /// <summary>
        /// Three letter language code that the converter will use for text recovery qualification outcomes.
        /// </summary>
        /// <value>The text recovery language.</value>
        /// <example>
        /// <code>
        /// env.TextRecoveryLanguage = "eng";
        /// </code>
        /// </example>
        /// <remarks>
        /// The table below provides all the supported language locales in the current release. To support additional TextRecoveryLanguage both the TextRecovery Accuracy Dictionary plus Tesseract OCR Language pack are required to accurately extract text.<p/>
        /// 
		/// | AfrikaansAF | afr |
		/// | BelarusianBE | bel |
		/// | BulgarianBG | bul |
		/// | CatalanCA | cat |
		/// | CroatianHR | hrv |
		/// | CzechCS | ces |
		/// | DanishDA | dan |
		/// | DutchNL | nld |
		/// | EnglishEN | eng |
		/// | EnglishUS | eng |
		/// | EstonianET | est |
		/// | FilipinoPH | fik |
		/// | French (Canada) FrenchFRC | fra |
		/// | FinnishFI | fin |
		/// | FrenchFR | fra |
		/// | FrenchCH | fra |
		/// | FrenchLU | fra |
		/// | GermanDE | deu |
		/// | GermanCH | deu |
		/// | GreekEL | ell |
		/// | HungarianHU | hun |
		/// | IrishGA | gle |
		/// | IndonesianID | ind |
		/// | ItalianIT | ita |
		/// | IcelandicIS | isl |
		/// | LatvianLV | lav |
		/// | LithuanianLT | lit |
		/// | MalayMY | mal |
		/// | NorwegianNO | nor |
		/// | North EuropeanSE | sve |
		/// | Ancient GreekGRC | grc |
		/// | PortugueseBR | por |
		/// | PolishPL | pol |
		/// | SlovakSK | slk |
		/// | SlovenianSL | slv |
		/// | SpanishCO | spa |
		/// | SpanishES | spa |
		/// | SwedishSV | swe |
		/// | TurkishTR | tur |
		/// | VietnameseVI | vie |
		/// | ChineseZH | chi |
		/// | BasqueEU | eus |
		/// | JapaneseJA | jpn |
		/// | Spanish (Latin America)SPAQ | spa |
		/// | Finnish (old sorting)FIO | fin |
		/// | NorwegianNON | nor |
		/// | Swedish (old sorting)SVO | swe | 
        /// </remarks>
        public string TextRecoveryLanguage { get; set; }

        /// <summary>
        /// Specifies custom document meta data to apply when converting.
        /// </summary>
        /// <value>The user properties.</value>
        /// <remarks>Note: Use the PropertiesHelper class to assist in the formatting this data.</remarks>
        public string UserProperties { get; set; }

        /// <summary>
        /// Specifies the optical character recognition to use when converting.
        /// </summary>
        /// <value>The text recovery type.</value>
        /// <example>
        /// <code>
        /// env.TextRecoveryType = TextRecovery.OverrideWithOrientationAndClockwise;
        /// </code>
        /// </example>
        public TextRecovery TextRecoveryType { get; set; }

        /// <summary>
        /// Specifies the NSE text recovery mode.
        /// </summary>
        /// <value>The text recovery NSE type.</value>
        /// <example>
        /// <code>
        /// env.TextRecoveryNseType = TextRecoveryNSE.NoImages;
        /// </code>
        /// </example>
        public TextRecoveryNSE TextRecoveryNseType { get; set; }

        /// <summary>
        /// Specifies which text recovery engine to use.
        /// </summary>
        /// <value>The text recovery engine.</value>
        /// <example>
        /// <code>
        /// env.TextRecoveryEngineNse = TextRecoveryEngineNse.Auto;
        /// </code>
        /// </example>
        public TextRecoveryEngineNse TextRecoveryEngineNse { get; set; }

        /// <summary>
        /// Sets or returns result file user property (name=value pair).
        /// </summary>
        /// <value>The output user properties.</value>
        /// <remarks>Obsolete: Use the <see cref="TextRecoveryLanguage"/> property instead.</remarks>
        [Obsolete("Use TextRecoveryLanguage instead.")]
        public string OcrLanguage
        {
            // Write-only alias: reading the value back is only possible through
            // TextRecoveryLanguage.
            set { TextRecoveryLanguage = value; }
        }

        /// <summary>
        /// Sets or returns the optical character recognition to use when converting.
        /// </summary>
        /// <value>The OCR mode.</value>
        /// <remarks>Obsolete: Use the <see cref="TextRecoveryType"/> property instead.</remarks>
        [Obsolete("Use TextRecoveryType instead.")]
        public TextRecovery OcrMode
        {
            set { TextRecoveryType = value; }
        }

        /// <summary>
        /// Sets or returns the processing mode for NSE.
        /// </summary>
        /// <value>The NSE mode.</value>
        /// <remarks>Obsolete: Use the <see cref="TextRecoveryNseType"/> property instead.</remarks>
        [Obsolete("Use TextRecoveryNseType instead.")]
        public TextRecoveryNSE NseMode
        {
            set { TextRecoveryNseType = value; }
        }

        /// <summary>
        /// Text recovery defaults to Never and becomes Automatic only when the license allows
        /// professional OCR. A job restored from options without a TextRecoveryType key keeps
        /// whichever of these defaults applies.
        /// </summary>
        protected PdfToOfficeJobEnvelope(LicensePermissions permissionsRequired)
            : base(permissionsRequired)
        {
            TextRecoveryType = TextRecovery.Never;
            if (License.ProfessionalOcrOk())
                TextRecoveryType = TextRecovery.Automatic;
            TextRecoveryNseType = TextRecoveryNSE.Automatic;
            TextRecoveryEngineNse = TextRecoveryEngineNse.Automatic;
            // Left null so that ApplyOptions leaves the shared Ocr directory alone unless a
            // TessDataLocation option was read.
            tesseractDataDirectoryLocation = null;
            AutoRotate = true;
        }

        protected override IEnumerable<JobEnvelopeData> GetJobOptions()
        {
            // The three enum settings are written with ToString and read back through the
            // JobEnvelopeHelper parse methods, so enum member names form part of the stored
            // format.
            foreach (var option in base.GetJobOptions())
                yield return option;

            if (!string.IsNullOrEmpty(TextRecoveryLanguage))
                yield return new JobEnvelopeData("TextRecoveryLanguage", TextRecoveryLanguage);
            yield return new JobEnvelopeData("TextRecoveryType", TextRecoveryType.ToString());
            // UserProperties is checked only for null, so an empty string is still written.
            // ApplyOptions, in contrast, skips it when it is empty.
            if (UserProperties != null)
                yield return new JobEnvelopeData("UserProperties", UserProperties);
            yield return new JobEnvelopeData("TextRecoveryNseType", TextRecoveryNseType.ToString());
            yield return new JobEnvelopeData("TextRecoveryEngineNse", TextRecoveryEngineNse.ToString());
            yield return new JobEnvelopeData("AutoRotate", AutoRotate ? "true" : "false");
            if (SelectedAreas != null)
                yield return new JobEnvelopeData("SelectedAreas", SelectedAreas.ToString());
            // This writes the shared Ocr.TesseractDataDirectoryLocation, not the field read in
            // ProcessJobOption. A saved job therefore records the directory that is currently set,
            // whichever job set it.
            if (!string.IsNullOrEmpty(Ocr.TesseractDataDirectoryLocation))
                yield return new JobEnvelopeData("TessDataLocation", Ocr.TesseractDataDirectoryLocation);
        }

        protected override void ProcessJobOption(JobEnvelopeData option)
        {
            switch (option.Key)
            {
                case "TextRecoveryLanguage":
                    // The language is normalized as it is read in, so the stored value may differ
                    // from the text found in the option.
                    TextRecoveryLanguage = Ocr.NormalizeOcrLanguage(option.Value);
                    break;
                case "UserProperties":
                    UserProperties = option.Value;
                    break;
                case "TextRecoveryType":
                    TextRecoveryType = JobEnvelopeHelper.ParseTextRecovery(option.Value);
                    break;
                case "TextRecoveryNseType":
                    TextRecoveryNseType = JobEnvelopeHelper.ParseTextRecoveryNSE(option.Value);
                    break;
                case "TextRecoveryEngineNse":
                    TextRecoveryEngineNse = JobEnvelopeHelper.ParseTextRecoveryEngineNse(option.Value);
                    break;
                case "AutoRotate":
                    // Same rule as the other flags: only "true" counts. A missing key keeps the
                    // constructor's default, which is true.
                    AutoRotate = option.Value == "true";
                    break;
                case "SelectedAreas":
                    SelectedAreas = SelectedAreas.Parse(option.Value);
                    break;
                // The option name TessDataLocation differs from the field name. It is kept here
                // and only takes effect once ApplyOptions runs.
                case "TessDataLocation":
                    tesseractDataDirectoryLocation = option.Value;
                    break;
                default:
                    base.ProcessJobOption(option);
                    break;
            }
        }

        internal override void ApplyOptions(Converter converter)
        {
            // Base settings are applied first, and then only PdfToOfficeDocumentConverter gets the
            // settings below.
            base.ApplyOptions(converter);
            
            if (!(converter is PdfToOfficeDocumentConverter))
                return;

            var zenveZa = (PdfToOfficeDocumentConverter)converter;
            // Always set to false. No job option controls it.
            zenveZa.TextRecoverySuspects = false;
            zenveZa.AutoRotate = AutoRotate;
            zenveZa.TextRecoveryType = TextRecoveryType;
            // An engine is chosen only when text recovery is enabled. With Never, the converter's
            // engine is left as it was.
            if (TextRecoveryType != TextRecovery.Never)
                zenveZa.TextRecoveryEngine = TextRecoveryEngine.SolidOCR;
            if (!string.IsNullOrEmpty(TextRecoveryLanguage))
                zenveZa.TextRecoveryLanguage = TextRecoveryLanguage;
            if (!string.IsNullOrEmpty(UserProperties))
                zenveZa.UserProperties = UserProperties;
            zenveZa.TextRecoveryEngineNse = TextRecoveryEngineNse;
            zenveZa.TextRecoveryNseType = TextRecoveryNseType;
            if (SelectedAreas != null)
                zenveZa.SelectedAreas = SelectedAreas;
            // This sets a shared static location, so it affects all later OCR work in the process,
            // not only this converter.
            if (!string.IsNullOrEmpty(tesseractDataDirectoryLocation))
                Ocr.TesseractDataDirectoryLocation = tesseractDataDirectoryLocation;
        }
    }
}
