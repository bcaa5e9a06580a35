// Stands in for Aspose.Slides: a presentation is the slide text of a pptx (DocumentFormat.OpenXml);
// saving writes one PDF page (or more) per slide (StandInText.cs). The licence refuses every licence.
using System.Collections;
using System.IO;
using System.Linq;
using StandIn;

namespace Aspose.Slides
{
    public class License { public void SetLicense(Stream stream) { } }
    public class LoadOptions { public string Password { get; set; } }
    public interface ISlide { }
    public interface ISlideCollection
    {
        ISlide this[int index] { get; }
        ISlide AddClone(ISlide sourceSlide);
        void RemoveAt(int index);
    }

    internal class Slide : ISlide { internal string Text = ""; }

    public class SlideCollection : CollectionBase, ISlideCollection
    {
        public ISlide this[int index] => (ISlide)List[index];
        public ISlide AddClone(ISlide sourceSlide) { var s = new Slide { Text = ((Slide)sourceSlide).Text }; List.Add(s); return s; }
    }

    public class Presentation
    {
        readonly SlideCollection slides = new SlideCollection();
        public Presentation() { slides.AddClone(new Slide()); }
        public Presentation(string file) { foreach (var t in TextDoc.Read(file)) slides.AddClone(new Slide { Text = t }); }
        public Presentation(string file, LoadOptions loadOptions) : this(file) { }
        public ISlideCollection Slides => slides;
        public void Save(string fname, Export.SaveFormat format) => TextDoc.WritePdf(fname, slides.Cast<Slide>().Select(s => s.Text));
        public void Save(string fname, Export.SaveFormat format, Export.ISaveOptions options) => Save(fname, format);
        // Slide numbers are 1-based.
        public void Save(string fname, int[] slides, Export.SaveFormat format) => TextDoc.WritePdf(fname, slides.Select(i => ((Slide)this.slides[i - 1]).Text));
    }
}

namespace Aspose.Slides.Export
{
    public enum SaveFormat { Pdf = 1 }
    public interface ISaveOptions { }
    public class PdfOptions : ISaveOptions { public byte JpegQuality { get; set; } }
}
