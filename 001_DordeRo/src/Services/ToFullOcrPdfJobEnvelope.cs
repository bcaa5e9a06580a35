/*
 * A searchable-PDF job variant that reports its own name and asks the base for OcrType.FullOcr.
 */
using DordeRo.Converters.Plumbing;
using DordeRo.Services.Plumbing;


namespace DordeRo.Services
{
    public class ToFullOcrPdfJobEnvelope : ToSearchablePdfJobEnvelope
    {
        public override string Name { get { return "ToFullOcrPdfJobEnvelope"; } }

        protected override OcrType OcrType { get { return OcrType.FullOcr; } }
    }
}
