/*
 * Native platform kinds by operating system and bitness; Unknown is the zero default.
 */
using DordeRo.Interop;
using DordeRo.Model.Pdf;
using DordeRo.Model.Pdf.Pages;
using DordeRo.Imaging.Plumbing;

namespace DordeRo.Configuration
{
    public enum NativePlatform
    {
        Unknown,// = 0,
        Win32,
        Win64,
        Linux32,
        Linux64,
        LinuxARM,
        OSX
    }
}
