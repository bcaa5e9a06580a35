// Stands in for Microsoft.Office.Core (office.dll): the tri-state enum the interop calls take.
namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTrue = -1, msoFalse = 0, msoCTrue = 1, msoTriStateMixed = -2, msoTriStateToggle = -3 }
}
