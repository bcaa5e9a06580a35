// Stands in for Microsoft.Office.Core (office.dll): the tri-state enum the interop calls take,
// and the host's file version, which 001's converters read to learn the Office version.
[assembly: System.Reflection.AssemblyFileVersion("16.0.0.0")]

namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTrue = -1, msoFalse = 0, msoCTrue = 1, msoTriStateMixed = -2, msoTriStateToggle = -3 }
}
