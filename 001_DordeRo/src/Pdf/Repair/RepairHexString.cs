/*
 * Renders the stored value as a PDF literal string in parentheses. ToString first chooses between
 * a two-byte form and the single-byte document encoding, then escapes the encoded chars one at a
 * time. Write is inherited, so RepairObject.Write emits this ToString text.
 */
using System;
using System.Text;
using DordeRo.Pdf.Repair;

namespace DordeRo.Pdf.Repair
{
    class RepairHexString : RepairString
    {
        public RepairHexString(string value)
        {
            this.value = value;
        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder(1024);
            
            // The two-byte form is needed only when some char above 0xFF has no entry in the
            // document encoding (a result of 0); one such char is enough to stop the scan.
            bool requiresUnicode = false;
            foreach (char c in value)
            {
                if (c > 0xff && Character.UnicodeToPdfDocEncoding(c, EncodingType.PDFDocEncoding) == 0)
                {
                    requiresUnicode = true;
                    break;
                }
            }
            string s = value;
            if (requiresUnicode)
            {
                // Writes the marker 0xFE 0xFF, then splits each char into its high byte and low
                // byte, in that order; char 0x0100 becomes 0x01 followed by 0x00.
                builder.Append((char)0xfe);
                builder.Append((char)0xff);

                foreach (char c in value)
                {
                    builder.Append((char)(c >> 8));
                    builder.Append((char)(c & (int)0xff));
                }
                s = builder.ToString();
                builder.Length = 0;
            }
            else
            {
                // Convert to PDF Doc Encoding
                foreach (char c in value)
                {
                    // Each char becomes its single-byte code; chars with no entry, such as 0x16,
                    // become 0 and are octal-escaped below.
                    builder.Append((char)Character.UnicodeToPdfDocEncoding(c, EncodingType.PDFDocEncoding));
                }
                s = builder.ToString();
                builder.Length = 0;
            }
            int count = s.Length;
            for (int index = 0; index < count; index++)
            {
                char character = s[index];
                
                // Illegal characters are escaped using backslash followed by one or three octal digits
                if (character < ' ')
                {
                    // Bytes below space that have a named escape get it in both forms, so in the
                    // two-byte form a high or low byte of 0x0A is also written as "\n".
                    switch (character)
                    {
                        case (char)0x08:
                            builder.Append("\\b");
                            break;
                        case (char)0x09:
                            builder.Append("\\t");
                            break;
                        case (char)0x0a:
                            builder.Append("\\n");
                            break;
                        case (char)0x0c:
                            builder.Append("\\f");
                            break;
                        case (char)0x0d:
                            builder.Append("\\r");
                            break;
                        default:
                            // In the two-byte form the remaining control bytes are appended raw;
                            // only the single-byte form octal-escapes them.
                            if (requiresUnicode)
                            {
                                builder.Append(character);
                            }
                            else
                            {
                        
                                // In the single-byte form every char is at most 0xFF, so the byte
                                // cast keeps its value for the IsDigit test.
                                bool followedByDigit = (index + 1 != count && Character.IsDigit((byte)s[index + 1]));
                                builder.Append("\\");
                                if (followedByDigit)
                                {
                                    // To avoid the interpretation of x \ 2 0 as x followed by \20
                                    // the 2 is encoded as \002
                                    builder.Append("0");
                                }
                                int i = (int)character;
                                // Because the char is below 0x20, i >> 3 is at most 3, so the
                                // value needs at most two octal digits. For example, 0x1B gives
                                // "\33", or "\033" when a digit follows, and 0x01 followed by a
                                // digit gives "\001".
                                if (i > 0x7)
                                {
                                    builder.Append((i >> 3).ToString());
                                }
                                else if (followedByDigit)
                                {
                                    // See comment above
                                    builder.Append("0");
                                }
                                builder.Append((i & 0x7).ToString());
                            }
                            break;
                    }
                }
                else
                {
                    // Backslash and both parentheses are escaped because they would otherwise end
                    // or change the literal; every other char, including those above 0x7F, passes
                    // through unchanged.
                    switch (character)
                    {
                        // Escape reverse solidus
                        case '\\':
                            builder.Append("\\\\");
                            break;
                        // Escape round parenthesis
                        case '(':
                            builder.Append("\\(");
                            break;
                        case ')':
                            builder.Append("\\)");
                            break;
                        default:
                            builder.Append(character);
                            break;
                    }
                }

            }

            return "(" + builder.ToString() + ")";
        }

    }
}
