using System.Collections.Generic;
using System.Linq;

namespace WordPageExtraction
{
    internal static class WordPageCopier
    {
        /// <summary>
        /// Appends the selected pages (1-based, in ascending order) of the source document to the
        /// target document. Numbers outside the source's page range are skipped.
        /// </summary>
        public static void CopyPages(object source, Aspose.Words.Document target, HashSet<int> pages)
        {
            var document = (Aspose.Words.Document)source;
            foreach (int page in pages.Where(p => p >= 1 && p <= document.PageCount).OrderBy(p => p))
                target.AppendDocument(document.ExtractPages(page - 1, 1), Aspose.Words.ImportFormatMode.KeepSourceFormatting);
        }
    }
}
