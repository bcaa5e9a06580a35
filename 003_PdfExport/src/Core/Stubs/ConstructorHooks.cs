// The constructor hooks that the classes below call with `this` after their initializer. Their
// bodies are not in the sources; like Placeholder.Initialize they do nothing.
namespace LicenseApplier { internal partial class LicenseSetup { internal static void OjLWssHIefSTNCOttkp(object instance) { } } }
namespace Md5Hashing { internal partial class Md5Hasher { internal static void TLQwnoH6WarrvgfvDfo(object instance) { } } }
namespace CryptoHelpers { internal partial class CoreWrappers { internal static void kTfWwkHaPIhWYJykLbQ(object instance) { } } }
namespace EpubToPdf { internal partial class EpubConverter { internal static void InitializeInstance(object instance) { } } }
namespace MhtToPdf { internal partial class MhtConverter { internal static void InitializeInstance(object instance) { } } }
namespace PdfOptimizer { internal partial class PdfOptimizer2 { internal static void InitializeInstance(object instance) { } } }
namespace PdfCompliance { internal partial class PdfComplianceConverter { internal static void InitializeInstance(object instance) { } } }
namespace DocumentConversion { internal partial class DocumentConverter { internal static void InitializeInstance(object instance) { } } }
namespace PdfPageConversion { internal partial class PdfPageExporter { internal static void InitializeInstance(object instance) { } } }
namespace PdfTextExtraction { internal partial class PdfTextExtractor { internal static void InitializeInstance(object instance) { } } }
namespace PdfToolkit2 { internal partial class PdfBatchProcessor { internal static void RegisterInstance(object instance) { } } }
