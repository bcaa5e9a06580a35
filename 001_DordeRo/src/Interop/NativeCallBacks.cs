/*
 * Cdecl delegate types for native callbacks: progress and warning handlers that return an int to
 * the native caller, and a font-loading progress handler that returns nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Interop
{
    /// <summary>
    /// statusText is marshaled from a wide (UTF-16) native string.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate int ProgressEventDelegate(
        int progress,
        int progressMax,
        int statusCode,
        [MarshalAs(UnmanagedType.LPWStr)]string statusText,
        IntPtr pCustomData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void LoadingFontsProgressDelegate(
        int progress,
        int progressMax,
        int newEpisode);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate int WarningEventDelegate(
        [MarshalAs(UnmanagedType.LPWStr)]string message,
        IntPtr pCustomData);
}
