/*
 * Declares the managed bindings for two native libraries: an imaging library that splits a picture
 * into components, and an OCR engine that reads text from bitmaps. The imaging functions are bound
 * statically to the "Framework" library through DllImport. The OCR functions are looked up by
 * export name in the library handle held by Platform each time they are called, and then invoked
 * through Cdecl delegate types. The OCR signatures form a chain of handles: an engine is created
 * for a language code, processing a bitmap fills in a results handle, and that handle is walked
 * region by region, line by line and word by word with count and index getters. Every call reports
 * its outcome as a NativeError.
 */
using System;
using System.Runtime.InteropServices;
using DordeRo.Converters.Interop;
using DordeRo.Imaging.Plumbing;
using DordeRo.Interop;

namespace DordeRo.Imaging.Interop
{
    // Platform alone would name the DordeRo.Platform namespace here.
    using Platform = DordeRo.Converters.Interop.Platform;

    /// <summary>
    /// Each delegate below mirrors the signature of one OCR export.
    /// Marshal.GetDelegateForFunctionPointer reads the UnmanagedFunctionPointer attribute to pick
    /// the calling convention, so a wrong convention or parameter list would corrupt the arguments
    /// or the stack on the native side. customWord is marshalled as a wide UTF-16 string.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrEngineAddWord(IntPtr hEngine, [MarshalAs(UnmanagedType.LPWStr)] string customWord);

    /// <summary>
    /// languageCode is marshalled as a narrow ANSI string (LPStr), unlike the wide strings used by
    /// AddWord and SetName. Changing either attribute changes the bytes the native code receives.
    /// hEngine is passed by ref so the export can write the new engine handle into it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrEngineCreate([MarshalAs(UnmanagedType.LPStr)] string languageCode, ref IntPtr hEngine);

    /// <summary>
    /// showSuspects and fromVectors are plain ints rather than bools, so the caller chooses the
    /// integer values itself. phResults receives a results handle, which is later released through
    /// _OcrResultsRelease together with the engine handle.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrEngineProcessImage(IntPtr hEngine, IntPtr hBitmap, int showSuspects, int fromVectors, ref IntPtr phResults);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrEngineRelease(IntPtr hEngine);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrEngineSetName(IntPtr hEngine, [MarshalAs(UnmanagedType.LPWStr)] string name);

    /// <summary>
    /// The language code comes back as a raw pointer plus a length rather than as a marshalled
    /// string, so the caller has to build the managed string from them.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrGetLanguagesCode(int index, ref IntPtr wordString, ref int length);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrGetLanguagesCount(ref int count);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrGraphicGetColor(IntPtr hGraphic, ref int red, ref int green, ref int blue);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrGraphicGetLineWidth(IntPtr hGraphic, ref int lineWidth);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrGraphicGetType(IntPtr hGraphic, ref int type);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrRegionGetBounds(IntPtr hRegion, ref int pLeft, ref int pTop, ref int pRight, ref int pBottom);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrRegionGetType(IntPtr hRegion, ref int pRegionType);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrResultsGetRegion(IntPtr hResults, int region, ref IntPtr piRegion);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrResultsGetRegionCount(IntPtr hResults, ref int regions);

    /// <summary>
    /// Releasing a results handle takes the engine handle as well as the results handle, so the
    /// engine has to stay alive until its results are released.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrResultsRelease(IntPtr hEngine, IntPtr hResults);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrTextLineGetWord(IntPtr hLine, int word, ref IntPtr piWord);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrTextLineGetWordCount(IntPtr hLine, ref int pWords);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrTextRegionGetLine(IntPtr hRegion, int line, ref IntPtr piLine);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrTextRegionGetLineCount(IntPtr hRegion, ref int pLines);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrWordGetAttributes(IntPtr hWord, ref int attributes);

    /// <summary>
    /// The fourth out value, reserved, has to stay in the signature even if callers ignore it;
    /// dropping it would shift the native arguments.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrWordGetBackgroundColor(IntPtr hWord, ref int red, ref int green, ref int blue, ref int reserved);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrWordGetBaseLine(IntPtr hRegion, ref int baseLine);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrWordGetBounds(IntPtr hRegion, ref int pLeft, ref int pTop, ref int pRight, ref int pBottom);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrWordGetColor(IntPtr hWord, ref int red, ref int green, ref int blue);

    /// <summary>
    /// A ref bool in a delegate is marshalled by default as a 4-byte Win32 BOOL, so the native side
    /// writes a 32-bit value here.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrWordGetConfidence(IntPtr hWord, ref int confidence, ref bool hasSuspectCharacter);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrWordGetFontName(IntPtr hWord, ref IntPtr fontName, ref int length);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrWordGetFontSize(IntPtr hWord, ref int pts10);

    /// <summary>
    /// Like the font name and language code getters, this hands back a native pointer and a
    /// character count instead of a managed string.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate NativeError _OcrWordGetTextString(IntPtr hWord, ref IntPtr wordString, ref int length);

    /// <summary>
    /// The imaging externs are resolved by the runtime on their first call, and a missing
    /// "Framework" library raises DllNotFoundException. The OCR wrappers instead return
    /// NativeError.Fail when an export cannot be found, so a missing or partial OCR library shows
    /// up as an error code and not as an exception.
    /// </summary>
    internal static class SafeNativeMethods
    {
        /// <summary>
        /// ImagingCreateSolidCGMImage fills cgm with a new handle built from image and the
        /// compression, component and order options. That handle is the hCGM argument of the
        /// processing, count and getter functions below, and ImagingReleaseSolidCGMImage frees it.
        /// </summary>
        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingCreateSolidCGMImage(IntPtr image, ImageCompression compressionOption, ImageComponents ocrOption, ImageComponentOrder imageOrder, ref IntPtr cgm);

        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingReleaseSolidCGMImage(IntPtr cgm);

        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingProcessSolidCGMImage(IntPtr hCGM);

        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingProcessAnglesSolidCGMImage(IntPtr hCGM);

        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingReleaseImage(IntPtr image);

        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingCountSolidCGMImage(IntPtr hCGM, ref int count);

        /// <summary>
        /// Dimensions and dpi come back as ints, while the rotation and deskew values come back as
        /// doubles.
        /// </summary>
        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingFinalDimensionsSolidCGMImage(IntPtr hCGM, ref int width, ref int height, ref int dpi, ref double autoRotated, ref double deskewed);

        /// <summary>
        /// This and the component getters that follow take an int index to pick one component of
        /// the hCGM handle. Each writes only through its ref parameters.
        /// </summary>
        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingGetCGMBitmap(IntPtr hCGM, int index, ref IntPtr hCGMBitmap);

        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingGetComponentSolidCGMImage(IntPtr hCGM, int index, ref IntPtr hImage, ref int dpix, ref int dpiy, ref int dx, ref int dy);

        /// <summary>
        /// The ref bool parameters in these DllImport declarations are marshalled by default as
        /// 4-byte BOOL values.
        /// </summary>
        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingGetMustOCRSolidCGMImage(IntPtr hCGM, int index, ref bool ocr);

        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingGetIsTextBackgroundSolidCGMImage(IntPtr hCGM, int index, ref bool background);

        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingGetIsVectorComponentSolidCGMImage(IntPtr hCGM, int index, ref bool vectors);

        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingGetIsUnderlineComponentSolidCGMImage(IntPtr hCGM, int index, ref bool underline);

        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingGetIsInverseComponentSolidCGMImage(IntPtr hCGM, int index, ref bool inverse);

        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingGetUsesDCTSolidCGMImage(IntPtr hCGM, int index, ref bool usesDCT);

        /// <summary>
        /// The DCT quality comes back as a single byte, unlike the int and bool outputs around it.
        /// </summary>
        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingGetDCTQualitySolidCGMImage(IntPtr hCGM, int index, ref byte dctQuality);

        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingGetIsRectangleComponentSolidCGMImage(IntPtr hCGM, int index, ref bool rectangle);

        /// <summary>
        /// A single call returns several image properties at once: alpha and palette flags, bits
        /// per pixel, encoder, type and transparent index.
        /// </summary>
        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingGetImageInformation(IntPtr hImage, ref bool alphaIsUsed, ref bool paletteIsUsed, ref int bpp, ref int encoder, ref int type, ref int transparentIndex);

        /// <summary>
        /// The palette size returned here sets the range of index values to pass to
        /// ImagingGetPaletteColor.
        /// </summary>
        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingGetPaletteSize(IntPtr hImage, ref int paletteSize);

        /// <summary>
        /// Each palette entry comes back as four separate byte channels: r, g, b and a.
        /// </summary>
        [DllImport("Framework", CallingConvention = CallingConvention.Cdecl)]
        internal static extern NativeError ImagingGetPaletteColor(IntPtr hImage, int index, ref byte r, ref byte g, ref byte b, ref byte a);

        /// <summary>
        /// Resolves an OCR export by name in Platform.OcrLibraryHandle and wraps it in a delegate
        /// of type D. The class constraint lets default(D) be null and lets the 'as' cast be used.
        /// Nothing is cached, so every wrapper call repeats the lookup and builds a fresh delegate.
        /// For example, if "OcrEngineAddWord" is not exported, pa is IntPtr.Zero, null is returned,
        /// and OcrEngineAddWord returns NativeError.Fail.
        /// </summary>
        private static D _GetOcrNativeMethod<D>(string name) where D : class
        {
            var pa = Platform.GetProcAddress(Platform.OcrLibraryHandle, name);
            // The function pointer is turned into a delegate only when it is non-zero. Its calling
            // convention comes from the attribute on D.
            return pa == IntPtr.Zero ? default(D) : Marshal.GetDelegateForFunctionPointer(pa, typeof (D)) as D;
        }

        /// <summary>
        /// Each wrapper in this class follows the same pattern: resolve the export, return
        /// NativeError.Fail when it is missing, and otherwise forward every argument and return the
        /// native result unchanged. hEngine keeps its incoming value when the export is missing.
        /// </summary>
        internal static NativeError OcrEngineCreate(string languageCode, ref IntPtr hEngine)
        {
            var nm = _GetOcrNativeMethod<_OcrEngineCreate>("OcrEngineCreate");
            if (nm == null)
            {
                // Fail is returned instead of throwing, so callers have to check the result before
                // using hEngine.
                return NativeError.Fail;
            }
            // The delegate is used at once and held in a local for the whole call, so it stays
            // reachable while native code runs.
            return nm(languageCode, ref hEngine);
        }

        internal static NativeError OcrEngineRelease(IntPtr hEngine)
        {
            var nm = _GetOcrNativeMethod<_OcrEngineRelease>("OcrEngineRelease");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hEngine);
        }

        /// <summary>
        /// phResults is written only when the export exists. It is left untouched on the Fail path.
        /// </summary>
        internal static NativeError OcrEngineProcessImage(IntPtr hEngine, IntPtr hBitmap, int showSuspects, int fromVectors, ref IntPtr phResults)
        {
            var nm = _GetOcrNativeMethod<_OcrEngineProcessImage>("OcrEngineProcessImage");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hEngine, hBitmap, showSuspects, fromVectors, ref phResults);
        }

        /// <summary>
        /// Needs both the engine handle and the results handle, which matches the
        /// _OcrResultsRelease signature.
        /// </summary>
        internal static NativeError OcrResultsRelease(IntPtr hEngine, IntPtr hResults)
        {
            var nm = _GetOcrNativeMethod<_OcrResultsRelease>("OcrResultsRelease");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hEngine, hResults);
        }

        internal static NativeError OcrEngineAddWord(IntPtr hEngine, string customWord)
        {
            var nm = _GetOcrNativeMethod<_OcrEngineAddWord>("OcrEngineAddWord");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hEngine, customWord);
        }

        internal static NativeError OcrEngineSetName(IntPtr hEngine, string name)
        {
            var nm = _GetOcrNativeMethod<_OcrEngineSetName>("OcrEngineSetName");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hEngine, name);
        }

        /// <summary>
        /// The region count obtained here bounds the region index passed to OcrResultsGetRegion.
        /// </summary>
        internal static NativeError OcrResultsGetRegionCount(IntPtr hResults, ref int regions)
        {
            var nm = _GetOcrNativeMethod<_OcrResultsGetRegionCount>("OcrResultsGetRegionCount");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hResults, ref regions);
        }

        /// <summary>
        /// Writes the handle of one region into piRegion. The region type and bounds getters below
        /// then take that handle.
        /// </summary>
        internal static NativeError OcrResultsGetRegion(IntPtr hResults, int region, ref IntPtr piRegion)
        {
            var nm = _GetOcrNativeMethod<_OcrResultsGetRegion>("OcrResultsGetRegion");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hResults, region, ref piRegion);
        }

        internal static NativeError OcrRegionGetType(IntPtr hRegion, ref int pRegionType)
        {
            var nm = _GetOcrNativeMethod<_OcrRegionGetType>("OcrRegionGetType");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hRegion, ref pRegionType);
        }

        /// <summary>
        /// Fills all four edges through ref parameters; on Fail they keep whatever the caller
        /// passed in.
        /// </summary>
        internal static NativeError OcrRegionGetBounds(IntPtr hRegion, ref int pLeft, ref int pTop, ref int pRight, ref int pBottom)
        {
            var nm = _GetOcrNativeMethod<_OcrRegionGetBounds>("OcrRegionGetBounds");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hRegion, ref pLeft, ref pTop, ref pRight, ref pBottom);
        }

        /// <summary>
        /// Has the same four-edge shape as OcrRegionGetBounds but calls the word export.
        /// </summary>
        internal static NativeError OcrWordGetBounds(IntPtr hRegion, ref int pLeft, ref int pTop, ref int pRight, ref int pBottom)
        {
            var nm = _GetOcrNativeMethod<_OcrWordGetBounds>("OcrWordGetBounds");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hRegion, ref pLeft, ref pTop, ref pRight, ref pBottom);
        }
        internal static NativeError OcrWordGetBaseLine(IntPtr hRegion, ref int baseLine)
        {
            var nm = _GetOcrNativeMethod<_OcrWordGetBaseLine>("OcrWordGetBaseLine");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hRegion, ref baseLine);
        }

        /// <summary>
        /// Line count and line lookup work the same way as the region pair: get a count, then fetch
        /// handles by index.
        /// </summary>
        internal static NativeError OcrTextRegionGetLineCount(IntPtr hRegion, ref int pLines)
        {
            var nm = _GetOcrNativeMethod<_OcrTextRegionGetLineCount>("OcrTextRegionGetLineCount");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hRegion, ref pLines);
        }

        internal static NativeError OcrTextRegionGetLine(IntPtr hRegion, int line, ref IntPtr piLine)
        {
            var nm = _GetOcrNativeMethod<_OcrTextRegionGetLine>("OcrTextRegionGetLine");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hRegion, line, ref piLine);
        }

        /// <summary>
        /// The word count of a line bounds the word index passed to OcrTextLineGetWord.
        /// </summary>
        internal static NativeError OcrTextLineGetWordCount(IntPtr hLine, ref int pWords)
        {
            var nm = _GetOcrNativeMethod<_OcrTextLineGetWordCount>("OcrTextLineGetWordCount");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hLine, ref pWords);
        }

        internal static NativeError OcrTextLineGetWord(IntPtr hLine, int word, ref IntPtr piWord)
        {
            var nm = _GetOcrNativeMethod<_OcrTextLineGetWord>("OcrTextLineGetWord");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hLine, word, ref piWord);
        }

        /// <summary>
        /// Returns the word text as a native pointer plus a length, which the caller has to read
        /// itself.
        /// </summary>
        internal static NativeError OcrWordGetTextString(IntPtr hWord, ref IntPtr wordString, ref int length)
        {
            var nm = _GetOcrNativeMethod<_OcrWordGetTextString>("OcrWordGetTextString");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hWord, ref wordString, ref length);
        }

        /// <summary>
        /// Returns the font name through the same pointer-and-length pair as the word text.
        /// </summary>
        internal static NativeError OcrWordGetFontName(IntPtr hWord, ref IntPtr fontName, ref int length)
        {
            var nm = _GetOcrNativeMethod<_OcrWordGetFontName>("OcrWordGetFontName");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hWord, ref fontName, ref length);
        }


        internal static NativeError OcrWordGetAttributes(IntPtr hWord, ref int attributes)
        {
            var nm = _GetOcrNativeMethod<_OcrWordGetAttributes>("OcrWordGetAttributes");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hWord, ref attributes);
        }

        /// <summary>
        /// hasSuspectCharacter crosses the boundary as a 4-byte BOOL, following the delegate's
        /// default bool marshalling.
        /// </summary>
        internal static NativeError OcrWordGetConfidence(IntPtr hWord, ref int confidence, ref bool hasSuspectCharacter)
        {
            var nm = _GetOcrNativeMethod<_OcrWordGetConfidence>("OcrWordGetConfidence");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hWord, ref confidence, ref hasSuspectCharacter);
        }

        /// <summary>
        /// The size is passed through unchanged in the int pts10, with no scaling applied here.
        /// </summary>
        internal static NativeError OcrWordGetFontSize(IntPtr hWord, ref int pts10)
        {
            var nm = _GetOcrNativeMethod<_OcrWordGetFontSize>("OcrWordGetFontSize");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hWord, ref pts10);
        }

        internal static NativeError OcrWordGetColor(IntPtr hWord, ref int red, ref int green, ref int blue)
        {
            var nm = _GetOcrNativeMethod<_OcrWordGetColor>("OcrWordGetColor");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hWord, ref red, ref green, ref blue);
        }

        /// <summary>
        /// reserved is passed through like the colour channels, and the caller has to supply a
        /// variable for it.
        /// </summary>
        internal static NativeError OcrWordGetBackgroundColor(IntPtr hWord, ref int red, ref int green, ref int blue, ref int reserved)
        {
            var nm = _GetOcrNativeMethod<_OcrWordGetBackgroundColor>("OcrWordGetBackgroundColor");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hWord, ref red, ref green, ref blue, ref reserved);
        }

        /// <summary>
        /// The graphic getters take a graphic handle and follow the same resolve-then-forward
        /// pattern as the word getters.
        /// </summary>
        internal static NativeError OcrGraphicGetLineWidth(IntPtr hGraphic, ref int lineWidth)
        {
            var nm = _GetOcrNativeMethod<_OcrGraphicGetLineWidth>("OcrGraphicGetLineWidth");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hGraphic, ref lineWidth);
        }

        internal static NativeError OcrGraphicGetType(IntPtr hGraphic, ref int type)
        {
            var nm = _GetOcrNativeMethod<_OcrGraphicGetType>("OcrGraphicGetType");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hGraphic, ref type);
        }

        /// <summary>
        /// The colour comes back as three separate ints instead of one packed value.
        /// </summary>
        internal static NativeError OcrGraphicGetColor(IntPtr hGraphic, ref int red, ref int green, ref int blue)
        {
            var nm = _GetOcrNativeMethod<_OcrGraphicGetColor>("OcrGraphicGetColor");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(hGraphic, ref red, ref green, ref blue);
        }

        /// <summary>
        /// Needs no engine handle, so it can be called before any engine is created. The count
        /// bounds the index passed to OcrGetLanguagesCode.
        /// </summary>
        internal static NativeError OcrGetLanguagesCount(ref int count)
        {
            var nm = _GetOcrNativeMethod<_OcrGetLanguagesCount>("OcrGetLanguagesCount");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(ref count);

        }

        /// <summary>
        /// Returns the language code at index as a pointer and length, which pairs with the ANSI
        /// string that OcrEngineCreate takes.
        /// </summary>
        internal static NativeError OcrGetLanguagesCode(int index, ref IntPtr wordString, ref int length)
        {
            var nm = _GetOcrNativeMethod<_OcrGetLanguagesCode>("OcrGetLanguagesCode");
            if (nm == null)
            {
                return NativeError.Fail;
            }
            return nm(index, ref wordString, ref length);
        }
    }
}
