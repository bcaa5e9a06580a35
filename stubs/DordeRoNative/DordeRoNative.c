/* Stand-in for the native engine's libraries (libDordeRoNative and the others the Installer loads:
 * libSpal/libSPal, libFramework, libSecurePdfSDK, libConverterCoreLight, libsdkwrp, ...). The build
 * compiles this one file into each of those names. It exports the entry points that 001's own
 * DllImport lines name, each doing the plainest thing: callbacks are kept, setters store and getters
 * return, status calls answer Success (0) with outputs left as given, and the licence unlock refuses.
 * The engine's objects themselves live in the managed store (Store.cs), which raises its errors
 * through DordeRoNative_Raise and the callbacks registered here. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <wchar.h>

typedef void (*msg_cb)(const void *);
typedef void (*arg_cb)(const char *, const char *);
typedef void *fn;

/* ---- SWIG and Solid helper registration (DordeRoNativePINVOKE.Helpers.cs / .Exceptions.cs) ---- */
static msg_cb solid[5]; /* unknown, invalid operation, framework, file not found (wide), not implemented */
static msg_cb swig_app;
static arg_cb swig_arg;
static fn string_cb, iwriter[3];

void RegisterSolidExceptionsCallbacks(msg_cb a, msg_cb b, msg_cb c, msg_cb d, msg_cb e) {
  solid[0] = a; solid[1] = b; solid[2] = c; solid[3] = d; solid[4] = e;
}
void SWIGRegisterExceptionCallbacks_DordeRo(msg_cb app, arg_cb arg) { swig_app = app; swig_arg = arg; }
void SWIGRegisterStringCallback_DordeRo(fn f) { string_cb = f; }
void SWIGRegisterStringCallback_DordeRoNative(fn f) { string_cb = f; }
void RegisterIWriterCallbacks(fn a, fn b, fn c) { iwriter[0] = a; iwriter[1] = b; iwriter[2] = c; }

/* The store's way to raise an engine error: kind 0-4 Solid callbacks, 5 SWIG application, 6 SWIG argument. */
void DordeRoNative_Raise(int kind, const void *msg, const char *param) {
  if (kind >= 0 && kind < 5 && solid[kind]) solid[kind](msg);
  else if (kind == 5 && swig_app) swig_app(msg);
  else if (kind == 6 && swig_arg) swig_arg((const char *)msg, param);
}

/* Buffers for TempStringMarshaler: a copy of the wide (wchar_t) string. */
void *SWIG_CreateWBuffer(const wchar_t *s) { return s ? wcsdup(s) : NULL; }
void SWIG_DeleteWBuffer(void *p) { free(p); }

/* ---- DllImports of DordeRoNativePINVOKE.Exceptions.cs (TabStop, TabStopCollection, TextBox) ---- */
#define H const void *
void *CSharp_DordeRo_Model_Plumbing_TextBox_SWIGSmartPtrUpcast(void *p) { return p; }
void *CSharp_DordeRo_Model_Plumbing_TextBox_DynamicCast(void *p) { return p; }
int CSharp_DordeRo_Model_Plumbing_TabStop_IsEqual(H a, H b) { return a == b; }
int CSharp_DordeRo_Model_Plumbing_TabStop_GetNativeHashCode(H a) { return (int)(intptr_t)a; }
int CSharp_DordeRo_Model_Plumbing_TabStop_GetMemorySize(H a) { return 0; }
void CSharp_DordeRo_Model_Plumbing_TabStop_OnMemorySizeChanged(H a) {}
double CSharp_DordeRo_Model_Plumbing_TabStop_TabPosition_get(H a) { return 0; }
int CSharp_DordeRo_Model_Plumbing_TabStop_Alignment_get(H a) { return 0; }
int CSharp_DordeRo_Model_Plumbing_TabStop_Leader_get(H a) { return 0; }
void CSharp_delete_DordeRo_Model_Plumbing_TabStop(H a) {}
void CSharp_delete_DordeRo_Model_Plumbing_TabStopCollection(H a) {}
void CSharp_delete_DordeRo_Model_Plumbing_TextBox(H a) {}
void *CSharp_new_DordeRo_Model_Plumbing_TabStopCollection__SWIG_2(int n) { return NULL; }
void *CSharp_DordeRo_Model_Plumbing_TabStopCollection_getitemcopy(H a, int i) { return NULL; }
void *CSharp_DordeRo_Model_Plumbing_TabStopCollection_getitem(H a, int i) { return NULL; }
void CSharp_DordeRo_Model_Plumbing_TabStopCollection_setitem(H a, int i, H v) {}
void CSharp_DordeRo_Model_Plumbing_TabStopCollection_AddRange(H a, H b) {}
void *CSharp_DordeRo_Model_Plumbing_TabStopCollection_GetRange(H a, int i, int n) { return NULL; }
void CSharp_DordeRo_Model_Plumbing_TabStopCollection_Insert(H a, int i, H v) {}
void CSharp_DordeRo_Model_Plumbing_TabStopCollection_InsertRange(H a, int i, H b) {}
void CSharp_DordeRo_Model_Plumbing_TabStopCollection_RemoveAt(H a, int i) {}
void CSharp_DordeRo_Model_Plumbing_TabStopCollection_RemoveRange(H a, int i, int n) {}
void *CSharp_DordeRo_Model_Plumbing_TabStopCollection_Repeat(H v, int n) { return NULL; }
void CSharp_DordeRo_Model_Plumbing_TabStopCollection_Reverse__SWIG_0(H a) {}
void CSharp_DordeRo_Model_Plumbing_TabStopCollection_Reverse__SWIG_1(H a, int i, int n) {}
void CSharp_DordeRo_Model_Plumbing_TabStopCollection_SetRange(H a, int i, H b) {}
int CSharp_DordeRo_Model_Plumbing_TabStopCollection_Contains(H a, H v) { return 0; }
int CSharp_DordeRo_Model_Plumbing_TabStopCollection_IndexOf(H a, H v) { return -1; }
int CSharp_DordeRo_Model_Plumbing_TabStopCollection_LastIndexOf(H a, H v) { return -1; }
int CSharp_DordeRo_Model_Plumbing_TabStopCollection_Remove(H a, H v) { return 0; }
void *CSharp_DordeRo_Model_Plumbing_TextBox_GetSolidObjects(H a) { return NULL; }
void *CSharp_DordeRo_Model_Plumbing_TextBox_GetMargins(H a) { return NULL; }
int CSharp_DordeRo_Model_Plumbing_TextBox_IsAnnotation_get(H a) { return 0; }
int CSharp_DordeRo_Model_Plumbing_TextBox_TextDirection_get(H a) { return 0; }
int CSharp_DordeRo_Model_Plumbing_TextBox_Rotation_get(H a) { return 0; }
int CSharp_DordeRo_Model_Plumbing_TextBox_Count_get(H a) { return 0; }

/* ---- SPal ---- */
static char app_data[4096];
static fn temp_file_cb;
static int put_dir(char *buf, int size, const char *dir) {
  if (!buf || size <= 0 || strlen(dir) >= (size_t)size) return 0;
  strcpy(buf, dir);
  return 1;
}
int spal_Directory_GetAppDataDirectory(char *buf, int size) {
  char def[4096] = "";
  const char *x = getenv("XDG_DATA_HOME"), *h = getenv("HOME");
  if (!app_data[0] && !x && h && strlen(h) < 4000) { strcpy(def, h); strcat(def, "/.local/share"); }
  return put_dir(buf, size, app_data[0] ? app_data : x ? x : def);
}
int spal_Directory_SetAppDataDirectory(const uint16_t *path) { /* UTF-16 in, kept as UTF-8 */
  size_t n = 0;
  for (; path && *path && n < sizeof app_data - 4; path++) {
    unsigned c = *path;
    if (c < 0x80) app_data[n++] = (char)c;
    else if (c < 0x800) { app_data[n++] = (char)(0xC0 | c >> 6); app_data[n++] = (char)(0x80 | (c & 0x3F)); }
    else { app_data[n++] = (char)(0xE0 | c >> 12); app_data[n++] = (char)(0x80 | (c >> 6 & 0x3F)); app_data[n++] = (char)(0x80 | (c & 0x3F)); }
  }
  app_data[n] = 0;
  return 1;
}
int spal_Directory_GetSolidTempDirectory(char *buf, int size) {
  const char *t = getenv("TMPDIR");
  return put_dir(buf, size, t && *t ? t : "/tmp");
}
int spal_SetTempFileIsAboutToBeCreated(fn cb) { temp_file_cb = cb; return 1; }
int spal_DoMD5(const void *in, void *out) { return 0; }
int PdfServerSessionUnlock(const void *a, const void *b, const void *c, const void *d, const void *e) { return 36; /* InvalidLicense */ }
int PdfServerSessionType(void) { return 0; /* LicenseType.Invalid */ }

/* ---- SecurePdfSDK ---- */
static int graphics_mode;
int PdfGetGraphicsMode(int *mode) { if (mode) *mode = graphics_mode; return 0; }
int PdfSetGraphicsMode(int mode) { graphics_mode = mode; return 0; }
int SetupOCREngine(int engine) { return 0; }

/* ---- ConverterCoreLight ---- */
int PdfConverterSetLogFileName(const void *path) { return 0; }
int PdfConverterWriteLogFile(const void *path) { return 0; }

/* ---- Framework: imaging and the PDF creator's print providers ---- */
int ImagingCreateSolidCGMImage(void *image, int compression, int components, int order, void **cgm) { return 0; }
int ImagingReleaseSolidCGMImage(void *cgm) { return 0; }
int ImagingProcessSolidCGMImage(void *cgm) { return 0; }
int ImagingProcessAnglesSolidCGMImage(void *cgm) { return 0; }
int ImagingReleaseImage(void *image) { return 0; }
int ImagingCountSolidCGMImage(void *cgm, int *count) { return 0; }
int ImagingFinalDimensionsSolidCGMImage(void *cgm, int *w, int *h, int *dpi, double *rotated, double *deskewed) { return 0; }
int ImagingGetCGMBitmap(void *cgm, int index, void **bitmap) { return 0; }
int ImagingGetComponentSolidCGMImage(void *cgm, int index, void **image, int *dpix, int *dpiy, int *dx, int *dy) { return 0; }
int ImagingGetMustOCRSolidCGMImage(void *cgm, int index, int *ocr) { return 0; }
int ImagingGetIsTextBackgroundSolidCGMImage(void *cgm, int index, int *v) { return 0; }
int ImagingGetIsVectorComponentSolidCGMImage(void *cgm, int index, int *v) { return 0; }
int ImagingGetIsUnderlineComponentSolidCGMImage(void *cgm, int index, int *v) { return 0; }
int ImagingGetIsInverseComponentSolidCGMImage(void *cgm, int index, int *v) { return 0; }
int ImagingGetUsesDCTSolidCGMImage(void *cgm, int index, int *v) { return 0; }
int ImagingGetDCTQualitySolidCGMImage(void *cgm, int index, unsigned char *q) { return 0; }
int ImagingGetIsRectangleComponentSolidCGMImage(void *cgm, int index, int *v) { return 0; }
int ImagingGetImageInformation(void *image, int *alpha, int *palette, int *bpp, int *encoder, int *type, int *transparent) { return 0; }
int ImagingGetPaletteSize(void *image, int *size) { return 0; }
int ImagingGetPaletteColor(void *image, int index, unsigned char *r, unsigned char *g, unsigned char *b, unsigned char *a) { return 0; }
int PDFCreatorCreatePrintProvider(const void *file, void **provider) { return 0; }
int PDFCreatorCreateTypedPrintProvider(const void *file, unsigned type, void **provider) { return 0; }
int PDFCreatorCreateExcelPrintProviderFromFile(const void *file, void **provider) { return 0; }
int PDFCreatorCreateImagePrintProviderFromFile(const void *file, void **provider) { return 0; }
int PDFCreatorCreateMSWordPrintProviderFromFile(const void *file, void **provider) { return 0; }
int PDFCreatorCreatePowerPointPrintProviderFromFile(const void *file, void **provider) { return 0; }
int PDFCreatorCreatePublisherPrintProviderFromFile(const void *file, void **provider) { return 0; }
int PDFCreatorClosePrintProvider(void *provider) { return 0; }
int PDFCreatorPrint(void *provider) { return 0; }
int PDFCreatorGetCreationResult(void *provider, unsigned *result) { return 0; }
int PDFCreatorGetPrintProviderType(void *provider, unsigned *result) { return 0; }
int PDFCreatorGetOption(void *provider, const void *name, void *value) { return 0; }
int PDFCreatorSetOption(void *provider, const void *name, void *value) { return 0; }
int PDFCreatorSetProgressCallback(void *provider, fn progress) { return 0; }
int PDFCreatorSetTargetPrinter(const void *printer) { return 0; }

/* ---- sdkwrp (SecurePdfSDKWrapPINVOKE) ---- */
void CSharp_DordeRo_Pdf_SWIGPendingException_Set(fn a, fn b, fn c, fn d, fn e, fn f, fn g, fn h, fn i, fn j, fn k) {}
void CSharp_DordeRo_Pdf_SWIGStringHelper_CreateStringCallback(fn f) {}
void CSharp_DordeRo_Pdf_SWIGWStringHelper_CreateWStringCallback(fn f) {}
void CSharp_SolidExceptionHelper_RegisterHandler(fn f) {}
void CSharp_SolidIWiterHelper_RegisterHandler(fn f) {}

/* The store's way to write an object tree (Emit): op 0 start element, 1 attribute, 2 end element,
 * through the IWriter callbacks registered above; a and b are wide strings. */
typedef void (*w_str)(void *, const void *);
typedef void (*w_str2)(void *, const void *, const void *);
typedef void (*w_end)(void *);
void DordeRoNative_Write(int op, void *h, const void *a, const void *b) {
  if (op == 0 && iwriter[0]) ((w_str)iwriter[0])(h, a);
  else if (op == 1 && iwriter[1]) ((w_str2)iwriter[1])(h, a, b);
  else if (op == 2 && iwriter[2]) ((w_end)iwriter[2])(h);
}
