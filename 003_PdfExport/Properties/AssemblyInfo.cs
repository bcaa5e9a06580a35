[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("PdfExport.Tests")]
