/*
 * Writes a space unless the previous token was a delimiter, then writes the ToString text, then
 * clears lastWasDelimiter.
 */
using System.IO;
namespace DordeRo.Pdf.Repair
{
    class RepairObject
    {
        public virtual void Write(BinaryWriter writer, ref bool lastWasDelimiter)
        {
            if (!lastWasDelimiter)
            {
                writer.Write(RepairXRef.ToBytes(" "));
            }
            writer.Write(RepairXRef.ToBytes(ToString()));
            lastWasDelimiter = false;
        }
    }
}
