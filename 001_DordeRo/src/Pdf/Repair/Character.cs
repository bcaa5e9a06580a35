/*
 * Classifies bytes by their lexical role in PDF syntax and converts between chars and single-byte
 * codes. The static constructor fills a 256-entry table of CharacterClass flags, and every Is*
 * test masks a byte's entry against one or more flags. A char table for the document encoding and
 * its reverse dictionary are built lazily by whichever conversion method runs first. HexToByte
 * turns one hex digit into its value.
 */
using System.Collections.Generic;

namespace DordeRo.Pdf.Repair
{
    internal class Character
    {
        /// <summary>
        /// Indexed by byte value; each entry is a flag set, so one byte can be a digit, an octal
        /// digit, a hex digit and a number prefix at once.
        /// </summary>
        private static CharacterClass[] map;
        /// <summary>
        /// Byte-to-char table; null until InitPDFDocEncoding runs.
        /// </summary>
        private static char[] pdfDocEncoding;
        /// <summary>
        /// Char-to-byte reverse of pdfDocEncoding, filled in the same call.
        /// </summary>
        private static Dictionary<char, byte> pdfDocDecoding;

        /// <summary>
        /// Hands out the shared array itself, so writing through it changes the result of every Is*
        /// test.
        /// </summary>
        public static CharacterClass[] Map
        {
            get
            {
                return map;
            }
        }

        /// <summary>
        /// Chars above 255 lie outside the 256-entry table, so they are reported as not white space
        /// instead of indexing past its end.
        /// </summary>
        public static bool IsWhiteSpace(char iCharacter)
        {
            if (iCharacter > 255)
            {
                return false;
            }
            return ((Character.map[(int)iCharacter] & CharacterClass.WhiteSpace) != CharacterClass.None);
        }
        /// <summary>
        /// True for bytes in neither class, such as letters and digits. The byte overloads need no
        /// range check because a byte is always 0 to 255.
        /// </summary>
        public static bool IsNotWhiteSpaceOrDelimiter(byte character)
        {
            return (Character.map[(int)character] & (CharacterClass.Delimiter | CharacterClass.WhiteSpace)) == CharacterClass.None;
        }
        public static bool IsWhiteSpace(byte character)
        {
            return ((Character.map[(int)character] & CharacterClass.WhiteSpace) != CharacterClass.None);
        }
        public static bool IsNotWhiteSpace(byte character)
        {
            return ((Character.map[(int)character] & CharacterClass.WhiteSpace) == CharacterClass.None);
        }

        public static bool IsDelimiter(byte character)
        {
            return ((Character.map[(int)character] & CharacterClass.Delimiter) != CharacterClass.None);
        }
        public static bool IsDigit(byte character)
        {
            return ((Character.map[(int)character] & CharacterClass.Digit) != CharacterClass.None);
        }
        /// <summary>
        /// Besides '+', '-' and '.', every decimal digit also carries NumberPrefix, so this is true
        /// for any byte that can begin a number.
        /// </summary>
        public static bool IsNumberPrefix(byte character)
        {
            return ((Character.map[(int)character] & CharacterClass.NumberPrefix) != CharacterClass.None);
        }
        /// <summary>
        /// Same range guard as IsWhiteSpace(char): chars above 255 are never octal digits.
        /// </summary>
        public static bool IsOctalDigit(char iCharacter)
        {
            if (iCharacter > 255)
            {
                return false;
            }
            return ((Character.map[(int)iCharacter] & CharacterClass.OctalDigit) != CharacterClass.None);
        }
        public static bool IsOctalDigit(byte character)
        {
            return ((Character.map[(int)character] & CharacterClass.OctalDigit) != CharacterClass.None);
        }
        public static bool IsHexDigit(byte character)
        {
            return ((Character.map[(int)character] & CharacterClass.HexDigit) != CharacterClass.None);
        }
        /// <summary>
        /// Maps '0'-'9' to 0-9 and 'a'-'f' or 'A'-'F' to 10-15; for example 'c' gives 12. Any other
        /// byte also gives 0, the same result as '0', so a non-hex byte cannot be told apart from a
        /// real zero digit here.
        /// </summary>
        public static byte HexToByte(byte character)
        {
            char c = (char)character;
            switch (c)
            {
                case '0':
                    {
                        return 0;
                    }
                case '1':
                    {
                        return 1;
                    }
                case '2':
                    {
                        return 2;
                    }
                case '3':
                    {
                        return 3;
                    }
                case '4':
                    {
                        return 4;
                    }
                case '5':
                    {
                        return 5;
                    }
                case '6':
                    {
                        return 6;
                    }
                case '7':
                    {
                        return 7;
                    }
                case '8':
                    {
                        return 8;
                    }
                case '9':
                    {
                        return 9;
                    }
                // Letters are matched in a nested switch; a byte that matches none of them falls
                // out to the final return 0.
                default:
                    {
                        switch (c)
                        {
                            case 'a':
                            case 'A':
                                {
                                    return 10;
                                }
                            case 'b':
                            case 'B':
                                {
                                    return 11;
                                }
                            case 'c':
                            case 'C':
                                {
                                    return 12;
                                }
                            case 'd':
                            case 'D':
                                {
                                    return 13;
                                }
                            case 'e':
                            case 'E':
                                {
                                    return 14;
                                }
                            case 'f':
                            case 'F':
                                {
                                    return 15;
                                }
                        }
                        return 0;
                    }
            }

        }

        /// <summary>
        /// Starts from the identity map, where byte b stands for char b (0x41 gives 'A'), then
        /// overrides a set of entries. The reverse dictionary is then filled from byte 0 up to 255,
        /// so where several bytes map to one char the highest byte wins. For example, char 0 comes
        /// from 0x00, 0x7F, 0x9F and 0xAD and decodes to 0xAD. Char 0x17 comes from both 0x16 and
        /// 0x17 and decodes to 0x17, while char 0x16 gets no entry at all.
        /// </summary>
        private static void InitPDFDocEncoding()
        {
            pdfDocEncoding = new char[256];
            for (int i = 0; i < 256; i++)
            {
                pdfDocEncoding[i] = (char)i;
            }
            pdfDocEncoding[0x16] = (char)0x17;
            pdfDocEncoding[0x18] = (char)0x02d8;
            pdfDocEncoding[0x19] = (char)0x02c7;
            pdfDocEncoding[0x1A] = (char)0x02c6;
            pdfDocEncoding[0x1B] = (char)0x02d9;
            pdfDocEncoding[0x1C] = (char)0x02dd;
            pdfDocEncoding[0x1D] = (char)0x02db;
            pdfDocEncoding[0x1E] = (char)0x02da;
            pdfDocEncoding[0x1F] = (char)0x02dc;
            pdfDocEncoding[0x7F] = (char)0x0000;
            pdfDocEncoding[0x80] = (char)0x2022;
            pdfDocEncoding[0x81] = (char)0x2020;
            pdfDocEncoding[0x82] = (char)0x2021;
            pdfDocEncoding[0x83] = (char)0x2026;
            pdfDocEncoding[0x84] = (char)0x2014;
            pdfDocEncoding[0x85] = (char)0x2013;
            pdfDocEncoding[0x86] = (char)0x0192;
            pdfDocEncoding[0x87] = (char)0x2044;
            pdfDocEncoding[0x88] = (char)0x2039;
            pdfDocEncoding[0x89] = (char)0x203A;
            pdfDocEncoding[0x8A] = (char)0x2212;
            pdfDocEncoding[0x8B] = (char)0x2030;
            pdfDocEncoding[0x8C] = (char)0x201E;
            pdfDocEncoding[0x8D] = (char)0x201C;
            pdfDocEncoding[0x8E] = (char)0x201D;
            pdfDocEncoding[0x8F] = (char)0x2018;
            pdfDocEncoding[0x90] = (char)0x2019;
            pdfDocEncoding[0x91] = (char)0x201A;
            pdfDocEncoding[0x92] = (char)0x2122;
            pdfDocEncoding[0x93] = (char)0xfB01;
            pdfDocEncoding[0x94] = (char)0xfB02;
            pdfDocEncoding[0x95] = (char)0x0141;
            pdfDocEncoding[0x96] = (char)0x0152;
            pdfDocEncoding[0x97] = (char)0x0160;
            pdfDocEncoding[0x98] = (char)0x0178;
            pdfDocEncoding[0x99] = (char)0x017D;
            pdfDocEncoding[0x9A] = (char)0x0131;
            pdfDocEncoding[0x9B] = (char)0x0142;
            pdfDocEncoding[0x9C] = (char)0x0153;
            pdfDocEncoding[0x9D] = (char)0x0161;
            pdfDocEncoding[0x9E] = (char)0x017E;
            pdfDocEncoding[0x9F] = (char)0x0000;
            pdfDocEncoding[0xA0] = (char)0x20AC;
            pdfDocEncoding[0xAD] = (char)0x0000;
            pdfDocDecoding = new Dictionary<char, byte>();
            // Assigning through the indexer instead of calling Add lets later bytes overwrite
            // earlier ones rather than throwing on a duplicate char.
            for (int bit = 0; bit < 256; bit++)
            {
                pdfDocDecoding[pdfDocEncoding[bit]] = (byte)bit;
            }
        }

        /// <summary>
        /// Builds the tables on first use; any byte is a valid index, so every byte yields some
        /// char.
        /// </summary>
        public static char FromPdfDocEncoding(byte b)
        {
            if (pdfDocEncoding == null)
            {
                InitPDFDocEncoding();
            }
            return pdfDocEncoding[b];
        }

        /// <summary>
        /// For WinAnsi the tables are skipped and the char is cast straight to a byte. Otherwise
        /// the char is looked up in the reverse dictionary.
        /// </summary>
        public static byte UnicodeToPdfDocEncoding(char c, EncodingType encodingType)
        {
            if (encodingType == EncodingType.WinAnsi)
            {
                return (byte)c;
            }

            if (pdfDocEncoding == null)
            {
                InitPDFDocEncoding();
            }
            // No char's entry holds 0, because char 0 was overwritten with 0xAD, so a 0 result
            // here always means the char has no entry; RepairHexString relies on exactly this
            // test.
            return pdfDocDecoding.ContainsKey(c) ? pdfDocDecoding[c] : (byte)0;
        }

        /// <summary>
        /// Runs once before the class is first used; bytes not assigned here hold zero and so carry
        /// none of the flags.
        /// </summary>
        static Character()
        {
            map = new CharacterClass[256];

            // NUL counts as white space together with tab, line feed, form feed, carriage return
            // and space.
            map[0x00] = CharacterClass.WhiteSpace;
            map[0x09] = CharacterClass.WhiteSpace;
            map[0x0a] = CharacterClass.WhiteSpace;
            map[0x0c] = CharacterClass.WhiteSpace;
            map[0x0d] = CharacterClass.WhiteSpace;
            map[0x20] = CharacterClass.WhiteSpace;
            map[0x25] = CharacterClass.Delimiter;
            map[0x28] = CharacterClass.Delimiter;
            map[0x29] = CharacterClass.Delimiter;
            map[0x2b] = CharacterClass.NumberPrefix;
            map[0x2d] = CharacterClass.NumberPrefix;
            map[0x2e] = CharacterClass.NumberPrefix;
            map[0x2f] = CharacterClass.Delimiter;
            // '0' to '7' carry OctalDigit; '8' and '9' below do not, so IsOctalDigit rejects them
            // while IsDigit accepts them.
            map[0x30] = CharacterClass.Digit | CharacterClass.OctalDigit | CharacterClass.HexDigit | CharacterClass.NumberPrefix;
            map[0x31] = CharacterClass.Digit | CharacterClass.OctalDigit | CharacterClass.HexDigit | CharacterClass.NumberPrefix;
            map[0x32] = CharacterClass.Digit | CharacterClass.OctalDigit | CharacterClass.HexDigit | CharacterClass.NumberPrefix;
            map[0x33] = CharacterClass.Digit | CharacterClass.OctalDigit | CharacterClass.HexDigit | CharacterClass.NumberPrefix;
            map[0x34] = CharacterClass.Digit | CharacterClass.OctalDigit | CharacterClass.HexDigit | CharacterClass.NumberPrefix;
            map[0x35] = CharacterClass.Digit | CharacterClass.OctalDigit | CharacterClass.HexDigit | CharacterClass.NumberPrefix;
            map[0x36] = CharacterClass.Digit | CharacterClass.OctalDigit | CharacterClass.HexDigit | CharacterClass.NumberPrefix;
            map[0x37] = CharacterClass.Digit | CharacterClass.OctalDigit | CharacterClass.HexDigit | CharacterClass.NumberPrefix;
            map[0x38] = CharacterClass.Digit | CharacterClass.HexDigit | CharacterClass.NumberPrefix;
            map[0x39] = CharacterClass.Digit | CharacterClass.HexDigit | CharacterClass.NumberPrefix;
            map[0x3c] = CharacterClass.Delimiter;
            map[0x3e] = CharacterClass.Delimiter;
            // Upper-case 'A'-'F' are hex digits only; the lower-case letters below also carry
            // LowerHexLetter.
            map[0x41] = CharacterClass.HexDigit;
            map[0x42] = CharacterClass.HexDigit;
            map[0x43] = CharacterClass.HexDigit;
            map[0x44] = CharacterClass.HexDigit;
            map[0x45] = CharacterClass.HexDigit;
            map[0x46] = CharacterClass.HexDigit;
            map[0x5b] = CharacterClass.Delimiter;
            map[0x5d] = CharacterClass.Delimiter;
            map[0x61] = CharacterClass.HexDigit | CharacterClass.LowerHexLetter;
            map[0x62] = CharacterClass.HexDigit | CharacterClass.LowerHexLetter;
            map[0x63] = CharacterClass.HexDigit | CharacterClass.LowerHexLetter;
            map[0x64] = CharacterClass.HexDigit | CharacterClass.LowerHexLetter;
            map[0x65] = CharacterClass.HexDigit | CharacterClass.LowerHexLetter;
            map[0x66] = CharacterClass.HexDigit | CharacterClass.LowerHexLetter;
            map[0x7b] = CharacterClass.Delimiter;
            map[0x7d] = CharacterClass.Delimiter;
        }
    }
}
