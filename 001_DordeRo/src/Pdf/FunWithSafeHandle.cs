/*
 * PDF permission flags and encryption algorithm levels; each algorithm alias shares its Acrobat
 * level's value.
 */
using System;
using DordeRo.Configuration;
using DordeRo.Imaging.Plumbing;
using DordeRo.Interop;

namespace DordeRo.Pdf
{
    /// <summary>
    /// Permissions that can be granted to the user.
    /// </summary>
    [FlagsAttribute]
    public enum AccessPermissions
    {
        None = 0,
        LimitedPrinting = 4,
        ContentEditing = 8,
        Extracting = 16, 
        FormFieldEditing = 32,
        ExistingFormFieldFilling = 256,
        AccessForDisabilities = 512,
        DocumentAssemblying = 1024,
        HighQualityPrinting = (1 << 11),
        /// <summary>
        /// All is the sum of every single flag: 4+8+16+32+256+512+1024+2048 = 3900.
        /// </summary>
        All = 3900,
        Printing = LimitedPrinting | HighQualityPrinting,
        /// <summary>
        /// 65535 sets all sixteen low bits, so it includes every flag above.
        /// </summary>
        Owner = 65535,
    }

    public enum EncryptionAlgorithm
    {
        Undefined,
        /// <summary>
        /// Each RC4 or AES alias equals the Acrobat value just before it, which run from 2 to 6.
        /// </summary>
        Acrobat3 = 2,
        RC440Bit = Acrobat3,
        Acrobat5,
        RC4128Bit = Acrobat5,
        Acrobat7,
        Aes128Bits = Acrobat7,
        Acrobat9,
        Aes256Bits = Acrobat9,
        AcrobatX,
        Aes256BitsX = AcrobatX,
    };
}
