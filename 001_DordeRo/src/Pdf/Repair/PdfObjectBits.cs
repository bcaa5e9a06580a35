/*
 * Records where one indirect object sits in a byte buffer owned by a RepairXRef, and turns those
 * bytes into a tree of Repair objects. DetectStream uses only Start and Length to find the payload
 * between the stream and endstream keywords. Parse(List) fetches the buffer, stores the caller's
 * reference list and runs a recursive descent. The descent dispatches on the first significant
 * byte to array, dictionary, name, string, keyword or number handlers, which advance a shared
 * offset by ref and treat moving past last as failure. Each indirect reference met is appended to
 * the stored list, and one StringBuilder field serves as scratch for the name, string and number
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DordeRo.Pdf.Repair
{
    public class PdfObjectBits
    {
        /// <summary>
        /// Source of the byte buffer and of the whitespace, keyword and character lookups that
        /// DetectStream relies on.
        /// </summary>
        RepairXRef repairXRef;
        /// <summary>
        /// Set by Parse(List) and appended to by ParseNumberOrReference, so the three-argument
        /// Parse needs it set first whenever the input contains a reference.
        /// </summary>
        List<RepairReference> references;
        /// <summary>
        /// Scratch buffer shared by the name, string and number handlers. Each resets Length on
        /// entry and copies the text out with ToString before returning, and none of them recurses,
        /// so nested arrays and dictionaries never see partial text from another value.
        /// </summary>
        StringBuilder tempString = new StringBuilder();

        public PdfObjectBits(RepairXRef repairXRef)
        {
            this.repairXRef = repairXRef;
        }

        public bool Parsed { get; set; }
        public int ID { get; set; }
        public int Generation { get; set; }
        /// <summary>
        /// Start and Length give the object's byte span in the RepairXRef buffer. DetectStream
        /// writes StreamStart and StreamLength only when it finds both keywords.
        /// </summary>
        public int Start { get; set; }
        public int Length { get; set; }
        public int StreamStart { get; set; }
        public int StreamLength { get; set; }
        public string DebugString { get; set; }

        /// <summary>
        /// Example: for a span ending "stream\r\nABC\nendstream", the backward walk lands on the
        /// first 'e' of endstream and steps back over the '\n', so streamEnd is the 'C'. The
        /// forward search finds stream and skips CR LF to land on 'A', giving StreamLength = 3. If
        /// the span does not end with endstream, or stream is not found before Start + Length,
        /// nothing is written.
        /// </summary>
        internal void DetectStream()
        {
            int end = this.Start + this.Length;
            // Trailing whitespace after endstream is skipped, so the keyword test below looks at
            // the last token of the span.
            while (repairXRef.IsWhiteSpace(end))
            {
                end--;
            }
            // Moves back by the keyword length minus one: if the last non-blank byte is the final
            // 'm', end now points at the leading 'e'.
            end = end - "endstream".Length + 1;
            if (repairXRef.IsKeyWord(end, "endstream"))
            {
                // One end-of-line (LF, CR or CR LF) in front of endstream belongs to the syntax,
                // not the data, so it is excluded from the payload.
                end--;
                char ch = repairXRef.GetChar(end);
                if (ch == '\n')
                {
                    end--;
                    ch = repairXRef.GetChar(end);
                }
                if (ch == '\r')
                {
                    end--;
                }
                // Inclusive index of the last payload byte, hence the + 1 when the length is
                // computed below.
                int streamEnd = end;
                end = this.Start;
                // Scans forward from the object start for the first stream keyword, giving up once
                // it passes the end of the span.
                while (!repairXRef.IsKeyWord(end, "stream"))
                {
                    end++;
                    if (end > this.Start + this.Length)
                    {
                        return;
                    }
                }
                end += "stream".Length;
                // After the keyword, a CR LF, a lone LF or a lone CR is skipped before the data
                // begins.
                ch = repairXRef.GetChar(end);
                if (ch == '\r')
                {
                    end++;
                    ch = repairXRef.GetChar(end);
                    if (ch == '\n')
                    {
                        end++;
                    }
                }
                else if (ch == '\n')
                {
                    end++;
                }

                this.StreamStart = end;
                this.StreamLength = streamEnd - end + 1;
            }
        }

        /// <summary>
        /// Set true by Parse(List) and cleared by any handler that meets bad data. A non-null
        /// ParsedObject does not by itself mean the parse succeeded.
        /// </summary>
        public bool ParseSuccess { get; set; }
        internal RepairObject ParsedObject { get; set; }

        #region Parsing
        /// <summary>
        /// Clamps the inclusive end index so last never exceeds bits.Length - 1, and marks Parsed
        /// whether or not parsing worked. ParseSuccess starts true and is cleared either by a
        /// handler or by a null result. A partial array or dictionary can therefore come back as
        /// ParsedObject with ParseSuccess false.
        /// </summary>
        internal void Parse(List<RepairReference> references)
        {
            byte[] bits = this.repairXRef.GetBytes();
            this.references = references;

            int index = this.Start;
            int last = Math.Min(this.Start + this.Length, bits.Length - 1);
            this.ParseSuccess = true;
            ParsedObject = this.Parse(bits, ref index, last);

            if (ParsedObject == null)
            {
                this.ParseSuccess = false;
            }

            this.Parsed = true;
        }

        /// <summary>
        /// Skips blanks and % comments, repeating until neither follows. It returns false as soon
        /// as offset would pass last, which callers treat as a failed match. On true, offset rests
        /// on a byte that is neither whitespace nor '%'.
        /// </summary>
        private bool ConsumeCommentsAndWhiteSpace(byte[] bits, ref int offset, int last)
        {
            if (offset > last)
            {
                // Out of bounds exception means match failure.
                return false;
            }

            while (true)
            {
                // Consume whitespace
                while (Character.IsWhiteSpace(bits[offset]))
                {
                    offset++;

                    // Out of bounds exception means match failure.
                    if (offset > last)
                    {
                        return false;
                    }
                }

                // Detect comments
                if (bits[offset] == '%')
                {
                    // A comment runs to the next CR or LF. Offset is left on that line-end byte,
                    // and the outer loop resumes its whitespace skipping from there.
                    do
                    {
                        offset++;

                        // Out of bounds exception means match failure.
                        if (offset > last)
                        {
                            return false;
                        }
                        if (bits[offset] == '\r')
                        {
                            // Next line, start from scratch
                            break;
                        }
                    }
                    while (bits[offset] != '\n');
                }
                else
                {
                    // No whitespace, no comments.
                    break;
                }
            }

            // Matched previous whitespace or lack thereof
            return true;
        }

        /// <summary>
        /// Dispatches on the first significant byte: '[' array, '&lt;&lt;' dictionary, '/' name,
        /// '(' or a single '&lt;' string, 't', 'f' and 'n' keywords, and anything else a number or
        /// reference. It returns null on failure with offset where parsing stopped. On success,
        /// offset is just past the value.
        /// </summary>
        internal RepairObject Parse(byte[] bits, ref int offset, int last)
        {
            if (!this.ConsumeCommentsAndWhiteSpace(bits, ref offset, last))
            {
                return null;
            }

            // Array?
            if (bits[offset] == '[')
            {
                offset++;
                if (offset > last)
                {
                    return null;
                }

                // Elements are parsed until the loop test sees ']'. Whitespace before and after
                // each element is consumed so the test sees the next real byte. For example, [1 /A
                // (x)] gives an array of a number, a name and a text string.
                RepairArray array = new RepairArray();
                while (bits[offset] != ']')
                {
                    if (!this.ConsumeCommentsAndWhiteSpace(bits, ref offset, last))
                    {
                        return null;
                    }

                    RepairObject arrayObj = this.Parse(bits, ref offset, last);
                    if (arrayObj == null)
                    {
                        // A bad element stops the loop and ParseSuccess is cleared, but the
                        // elements collected so far are still returned after the offset++ below.
                        // That offset++ skips one byte whether or not it is ']'.
                        this.ParseSuccess = false;
                        break;
                    }

                    array.Add(arrayObj);

                    if (!this.ConsumeCommentsAndWhiteSpace(bits, ref offset, last))
                    {
                        return null;
                    }
                }

                offset++;
                return array;
            }

            // Dictionary?
            if (offset < last && bits[offset] == '<' && bits[offset + 1] == '<')
            {
                offset += 2;
                if (offset > last)
                {
                    return null;
                }

                RepairDictionary dictionary = new RepairDictionary();
                // When fewer than two bytes remain, the first test keeps the loop running without
                // reading bits[offset + 1], and ending the loop is left to the bounds checks in
                // the body.
                while (offset >= last || bits[offset] != '>' || bits[offset + 1] != '>')
                {
                    if (!this.ConsumeCommentsAndWhiteSpace(bits, ref offset, last))
                    {
                        return null;
                    }

                    // Keys must be names. Any other object, or running past last, ends the
                    // dictionary with ParseSuccess cleared, and the pairs read so far are kept.
                    RepairName key = this.Parse(bits, ref offset, last) as RepairName;
                    if (offset > last || key == null)
                    {
                        this.ParseSuccess = false;
                        break;
                    }

                    if (!this.ConsumeCommentsAndWhiteSpace(bits, ref offset, last))
                    {
                        return null;
                    }

                    RepairObject value = this.Parse(bits, ref offset, last);
                    if (value == null)
                    {
                        this.ParseSuccess = false;
                        break;
                    }

                    // Example: << /A 1 /A 2 >> ends with A mapped to the number 2, since a later
                    // value overwrites an earlier one.
                    if (!dictionary.ContainsKey(key.Value))
                    {
                        dictionary.Add(key.Value, value);
                    }
                    else
                    {
                        // Replace duplicate key (spec'd behavior)
                        dictionary[key.Value] = value;
                    }

                    if (!this.ConsumeCommentsAndWhiteSpace(bits, ref offset, last))
                    {
                        return null;
                    }
                }

                // Skips the closing '>>'. On the break paths above this still advances two bytes
                // from wherever parsing stopped.
                offset += 2;
                return dictionary;
            }

            // Name?
            if (bits[offset] == '/')
            {
                // The '/' itself is not part of the stored name.
                offset++;
                if (offset > last)
                {
                    return null;
                }

                return this.ParseName(bits, ref offset, last);
            }

            // Text string?
            if (bits[offset] == '(')
            {
                return this.ParseString(bits, ref offset, last);
            }

            // Multi-line text string?
            if (bits[offset] == '<')
            {
                // Reached only for a single '<', because the '<<' case has already returned.
                // ParseString reads it as hex digits.
                return this.ParseString(bits, ref offset, last);
            }

            // Bool? (true)
            if (bits[offset] == 't')
            {
                // Only the leading 't' is checked. The offset jumps over the four bytes of the
                // keyword, and the value fails only when that passes last.
                offset += 4;
                if (offset > last)
                {
                    return null;
                }
                return new RepairBoolean(true);
            }

            // Bool? (false)
            if (bits[offset] == 'f')
            {
                // Same rule as for true, with the five bytes of false.
                offset += 5;
                if (offset > last)
                {
                    return null;
                }
                return new RepairBoolean(false);
            }

            // Null
            if (bits[offset] == 'n')
            {
                // Same rule, with the four bytes of null.
                offset += 4;
                if (offset > last)
                {
                    return null;
                }
                return new RepairNull();
            }

            // Number or object reference
            return this.ParseNumberOrReference(bits, ref offset, last);
        }

        /// <summary>
        /// Reads one number and, for a non-negative integer, looks ahead for a generation number
        /// and R. The first byte is taken unconditionally, so a leading sign or '.' is kept. The
        /// number must end at whitespace or a delimiter, or null is returned. Example: '12 0 R'
        /// yields the reference (12, 0) and moves offset past the R. For '12 0 obj' no R is found,
        /// so offset goes back to just after '12', 12 is returned, and 0 is left for the next call.
        /// </summary>
        private RepairObject ParseNumberOrReference(byte[] bits, ref int offset, int last)
        {
            bool real = false;
            this.tempString.Length = 0;

            // Dot must mean it is a Real
            if (bits[offset] == '.')
            {
                real = true;
            }

            // Collect digits of number until delimiter
            this.tempString.Append((char)bits[offset++]);
            // If the first byte is the last one in range, the number fails, since a terminator
            // must follow it.
            if (offset > last)
            {
                return null;
            }

            // A dot anywhere marks the value as real, as in '-3.5' or '4.'. Extra dots are
            // collected too and then rejected by double.TryParse.
            while (Character.IsDigit(bits[offset]) || bits[offset] == '.')
            {
                if (bits[offset] == '.')
                {
                    real = true;
                }

                this.tempString.Append((char)bits[offset++]);
                if (offset > last)
                {
                    return null;
                }
            }

            // Start indirect reference?
            if (bits[offset] == '(' && Character.IsWhiteSpace(bits[offset]))
            {
                return null;
            }

            // End of number
            if (Character.IsNotWhiteSpaceOrDelimiter(bits[offset]))
            {
                // A number glued to a regular character, such as '12abc', is rejected rather than
                // split.
                return null;
            }

            if (!real)
            {
                int num = -1;

                // Try to parse the number
                if (!int.TryParse(this.tempString.ToString(), out num))
                {
                    // Integers too large for int but within long, e.g. 3000000000, come back as a
                    // real RepairNumber. Anything beyond long fails.
                    long longNum = 0;
                    if (!long.TryParse(this.tempString.ToString(), out longNum))
                    {
                        return null;
                    }

                    // Store as a real
                    double realNum1 = longNum;
                    return new RepairNumber(realNum1);
                }

                // Test for reference
                int newnum = -1;
                // The lookahead uses its own index i, so offset can be restored when no reference
                // follows.
                int oldOffset = offset;
                // Only spaces and tabs may separate the two numbers and the R. With a line break
                // in between, the first value stays a plain integer.
                int i = offset;

                // Eat whitespace until next number
                while (bits[i] == ' ' || bits[i] == '\t')
                {
                    i++;
                    if (i > last)
                    {
                        return null;
                    }
                }

                this.tempString.Length = 0;

                // Fetch number
                while (Character.IsDigit(bits[i]))
                {
                    this.tempString.Append((char)bits[i++]);
                    if (i > last)
                    {
                        return null;
                    }
                }

                // Handle numbers
                if (this.tempString.Length > 0)
                {
                    // The generation must parse as an int, and both numbers must be non-negative,
                    // so '-1 0 R' is returned as the integer -1.
                    if (int.TryParse(this.tempString.ToString(), out newnum))
                    {
                        // We have 2 valid numbers, can we have 2 whitespaces with 1 delimiter between?
                        if (num >= 0 && newnum >= 0)
                        {
                            while (bits[i] == ' ' || bits[i] == '\t')
                            {
                                i++;
                                if (i > last)
                                {
                                    return null;
                                }
                            }

                            // Test for reference literal
                            if (bits[i] == 'R')
                            {
                                // Found reference
                                offset = i + 1;
                                // Even a found reference fails if the R is the last byte within
                                // range, because offset would then exceed last.
                                if (offset > last)
                                {
                                    return null;
                                }

                                // Create returns the existing instance for the same pair from its
                                // static list, so repeats share one object. The local list may
                                // then hold that instance more than once.
                                RepairReference reference = RepairReference.Create(num, newnum);
                                this.references.Add(reference);
                                return reference;
                            }
                        }
                    }
                }

                // Restore offset
                offset = oldOffset;

                // Store as an integer
                return new RepairNumber(num);
            }

            // Must be a real number
            if (this.tempString[this.tempString.Length - 1] == '.')
            {
                // A trailing dot gets a zero, so '4.' is parsed as '4.0'. A leading dot such as
                // '.5' parses as it stands.
                this.tempString.Append("0");
            }
            double realNum2 = -1;
            // Invariant culture keeps '.' as the decimal separator whatever the current culture
            // is.
            if (double.TryParse(this.tempString.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out realNum2))
            {
                return new RepairNumber(realNum2);
            }

            return null;
        }

        /// <summary>
        /// Reads name characters up to whitespace, a delimiter or last, decoding #XX escapes.
        /// Example: after the '/', 'A#20B' becomes 'A B', because '#20' gives (2 &lt;&lt; 4) + 0 =
        /// 32. A delimiter right after the '/' gives an empty name.
        /// </summary>
        private RepairObject ParseName(byte[] bits, ref int offset, int last)
        {
            this.tempString.Length = 0;

            while (offset <= last && Character.IsNotWhiteSpaceOrDelimiter(bits[offset]))
            {
                // Test for hex escaped character
                if (bits[offset] == '#')
                {
                    offset++;
                    // Both hex digits must lie at or before last before either is read.
                    if (offset + 1 > last)
                    {
                        return null;
                    }

                    byte high = Character.HexToByte(bits[offset++]);
                    byte low = Character.HexToByte(bits[offset++]);

                    char c = (char)((high << 4) + low);
                    this.tempString.Append(c);
                }
                else
                {
                    this.tempString.Append((char)bits[offset++]);
                }
            }

            return new RepairName(this.tempString.ToString());
        }

        /// <summary>
        /// Called with offset on '(' or '&lt;'. It returns a RepairHexString for '&lt;...&gt;'
        /// input, or for a literal whose bytes fit no text form, and a RepairTextString otherwise.
        /// On failure it returns null, in some cases also clearing ParseSuccess.
        /// </summary>
        private RepairObject ParseString(byte[] bits, ref int offset, int last)
        {
            this.tempString.Length = 0;

            StringType type = StringType.Literal;

            // Fetch first character
            byte ch = bits[offset++];
            if (offset > last)
            {
                return null;
            }

            // Multi-line text string?
            if (ch == '<')
            {
                // Hex digits are consumed in pairs, with whitespace between them ignored. A lone
                // final digit is paired with '0', so '<ABC>' yields the bytes 0xAB and 0xC0. A
                // non-hex byte fails the whole string.
                do
                {
                    // Fetch first character
                    ch = bits[offset++];
                    if (offset > last)
                    {
                        return null;
                    }

                    // Eat whitespace if any
                    while (Character.IsWhiteSpace(ch))
                    {
                        ch = bits[offset++];
                        if (offset > last)
                        {
                            return null;
                        }
                    }

                    if (ch != '>')
                    {
                        // Fetch the second digit
                        byte high = ch;
                        byte low = (byte)'0'; // If we don't find the second digit.
                        ch = bits[offset++];
                        if (offset > last)
                        {
                            return null;
                        }

                        // Eat whitespace if any
                        while (Character.IsWhiteSpace(ch))
                        {
                            ch = bits[offset++];
                            if (offset > last)
                            {
                                return null;
                            }
                        }

                        if (ch != '>')
                        {
                            low = ch;
                        }

                        if (!Character.IsHexDigit(high) || !Character.IsHexDigit(low))
                        {
                            this.ParseSuccess = false;
                            return null;
                        }

                        int value = (Character.HexToByte(high) * 16) + Character.HexToByte(low);
                        this.tempString.Append((char)value);
                    }

                    // Check for UTF16 UTF16_LE or normal
                    if (this.tempString.Length == 2 && this.tempString[0] == (char)0xFF && this.tempString[1] == (char)0xFE)
                    {
                        type = StringType.UTF16_LE;
                    }
                    else if (this.tempString.Length == 2 && this.tempString[0] == (char)0xFE && this.tempString[1] == (char)0xFF)
                    {
                        type = StringType.UTF16_BE;
                    }
                }
                while (ch != '>');
                return new RepairHexString(this.tempString.ToString());
            }

            // Text string?
            if (ch == '(')
            {
                // For identifying which characters are in the string.
                // Note that we could determine the encoding as well if
                // it were necessary.
                int parenCount = 1;
                // Unescaped parentheses nest, so '(a(b)c)' yields 'a(b)c' with the inner pair
                // kept. The count is tested on the raw byte before escapes are resolved, so '\)'
                // adds a ')' without closing the string.
                do
                {
                    // Check for end of string before fetching a character
                    if (offset == bits.Length)
                    {
                        this.ParseSuccess = false;
                        return null;
                    }

                    char next = (char)bits[offset++];
                    if (offset > last)
                    {
                        return null;
                    }

                    // Decisions based on next character.
                    if (next == ')')
                    {
                        // End of string reached
                        parenCount--;
                        if (parenCount <= 0)
                        {
                            break;
                        }
                    }
                    else if (next == '\r')
                    {
                        // Normalize new lines to '\n'
                        next = '\n';
                        // A CR LF or a lone CR becomes a single '\n'. The peek reads a byte
                        // already checked to be at or before last.
                        char peek = (char)bits[offset];
                        if (peek == '\n')
                        {
                            offset++;
                            if (offset > last)
                            {
                                return null;
                            }
                        }
                    }
                    else if (next == '\n')
                    {
                        // Normalize new lines to '\n'
                        next = '\n';
                        // LF CR is likewise collapsed into one '\n'.
                        char peek = (char)bits[offset];
                        if (peek == '\r')
                        {
                            offset++;
                            if (offset > last)
                            {
                                return null;
                            }
                        }
                    }
                    else if (next == '(')
                    {
                        // Nested parens? OK, but keep track of it
                        parenCount++;
                    }

                    // Escaped character?
                    if (next == '\\')
                    {
                        // Next character no matter what
                        ch = bits[offset++];
                        if (offset > last)
                        {
                            return null;
                        }

                        // Tranlate escaped character to real character
                        switch ((char)ch)
                        {
                            case 'b': // Backspace
                                next = (char)'\b';
                                break;

                            case 'f': // Formfeed
                                next = (char)'\f';
                                break;

                            case ')': // Escaped closing paren
                                next = (char)')';
                                break;

                            case '(': // Escaped opening paren
                                next = (char)'(';
                                break;

                            case '\\':
                                next = (char)'\\';
                                break;

                            case '\n':
                                // Line continuation, nothing is added
                                continue;

                            case '\r':
                                // Line continuation, also skip a following '\n'
                                byte peek = bits[offset];
                                if (peek == '\n')
                                {
                                    offset++;
                                    if (offset > last)
                                    {
                                        return null;
                                    }
                                }
                                continue;

                            case 'n': // Newline
                                next = '\n';
                                break;

                            case 'r': // Carriage return
                                next = '\r';
                                break;

                            case 't': // Tab
                                next = '\t';
                                break;

                            default: // Test for 8 bit octal values
                                // Up to three octal digits form one byte, masked to 8 bits: '\101'
                                // gives 65 ('A'), '\053' gives 43, and '\777' (511) wraps to 255.
                                // With fewer digits, the byte that ended the escape is given back
                                // by offset--, so '\12x' gives 10 followed by 'x'.
                                if (Character.IsOctalDigit(ch))
                                {
                                    byte second = bits[offset++];
                                    if (offset > last)
                                    {
                                        return null;
                                    }
                                    if (Character.IsOctalDigit(second))
                                    {
                                        byte third = bits[offset++];
                                        if (offset > last)
                                        {
                                            return null;
                                        }
                                        if (Character.IsOctalDigit(third))
                                        {
                                            next = (char)((((ch - '0') * 8 * 8) + ((second - '0') * 8) + (third - '0')) & 0xff);
                                        }
                                        else
                                        {
                                            next = (char)(((ch - '0') * 8) + (second - '0'));
                                            offset--;
                                        }
                                    }
                                    else
                                    {
                                        next = (char)((int)(ch - '0'));
                                        offset--;
                                    }
                                }
                                break;
                        }
                    }

                    // Set (potentially real) character
                    this.tempString.Append(next);
                }
                while (true);

                // Check for UTF16 or UTF16_LE or normal
                if (this.tempString.Length >= 2 && this.tempString[0] == (char)0xFF && this.tempString[1] == (char)0xFE)
                {
                    type = StringType.UTF16_LE;
                }
                else if (this.tempString.Length >= 2 && this.tempString[0] == (char)0xFE && this.tempString[1] == (char)0xFF)
                {
                    type = StringType.UTF16_BE;
                }
                else
                {
                    // Determine type of string
                    bool foundDelim = false;
                    // foundOctal stays true only while every character is printable ASCII, one of
                    // \b \t \n \f \r, or 0x7F. foundDelim marks other characters that
                    // PDFDocEncoding can carry. foundInvalid marks 0x7F, 0x9F and 0xAD.
                    // foundEscape marks characters a hex string would carry.
                    bool foundInvalid = false;
                    bool foundEscape = false;
                    bool foundOctal = true;
                    for (int i = 0; i < this.tempString.Length; i++)
                    {
                        char c = this.tempString[i];
                        switch (c)
                        {
                            case (char)0x08: // '\b' Backspace
                            case (char)0x09: // '\t' Horizontal tab
                            case '\n': // Line feed
                            case (char)0x0c: // '\f' Form feed
                            case '\r': // Carriage return
                                break;

                            case (char)0x18: // Breve
                            case (char)0x19: // Caron
                            case (char)0x1A: // Circumflex
                            case (char)0x1B: // Dot Accent
                            case (char)0x1C: // Hungarian Accent
                            case (char)0x1D: // Ogonek
                            case (char)0x1E: // Ring accent
                            case (char)0x1F: // Dash
                                foundDelim = true; // Text encoding described as PDFDocEncoding
                                foundEscape = true;
                                foundOctal = false;
                                break;

                            case (char)0x7F: // delete
                                foundInvalid = true; // Invalid in PDFDocEncoding
                                foundEscape = true;
                                break;

                            case (char)0x9F: // Reserved
                                foundInvalid = true; // Not usable as PDFDocEncoding
                                foundEscape = true;
                                foundOctal = false;
                                break;

                            case (char)0xAD: // - hyphen-minus
                                foundInvalid = true; // Only in WinAnsiEncoding
                                foundEscape = true;
                                foundOctal = false;
                                break;

                            default:
                                if (c < ' ' || c > 0x7F)
                                {
                                    foundOctal = false; // Text encoding shall be octal described
                                    if (c <= 0xFF)
                                    {
                                        foundEscape = true; // Text encoding shall be hex described
                                    }

                                    // Text encoding described as pure ASCII or PDFDocEncoding or WinAnsiEncoding
                                    foundDelim = true;
                                }
                                break;
                        }
                    }

                    // Examples: 'Hello\n' stays Literal, and 'Caf' followed by 0xE9 becomes
                    // PDFDocEncoding. A string with 0x9F or 0xAD, or with 0x7F alongside any other
                    // non-ASCII byte, becomes a hex string.
                    if (foundOctal)
                    { // Use literal string
                        type = StringType.Literal;
                    }
                    else if (foundDelim && !foundInvalid)
                    { // Use PDFDocEncoding, avoid WinAnsiEncoding
                        type = StringType.PDFDocEncoding;
                    }
                    else if (foundEscape)
                    { // Use hex string
                        type = StringType.Hexidecimal;
                    }
                    else
                    { // No optional string type supports the characters
                        this.ParseSuccess = false;
                        return null; // Failed to parse
                    }
                }
            }

            // Hex string?
            if (type == StringType.Hexidecimal)
            {
                // Literal bytes that fit no text form are kept as raw values in a hex string
                // object.
                return new RepairHexString(this.tempString.ToString());
            }

            // If encoding is already PDFDocEncoding or WinAnsiEncoding or UTF-8, 
            // the string can stay the same. If it is UTF-16 our UTF-16 then we
            // need to convert it based on the BOM.
            if (type != StringType.Literal)
            {
                if (type == StringType.PDFDocEncoding)
                {
                    // Do any conversions as appropriate for the encoding
                    for (int i = 0; i < this.tempString.Length; i++)
                    {
                        char c = (char)this.tempString[i];

                        switch (c)
                        {
                            case (char)0x7f: // Invalid in PDFDocEncoding
                            case (char)0x9f: // Reserved (not in WinAnsiEncoding)
                            case (char)0xad: // - hyphen-minus (only in WinAnsiEncoding)
                                this.ParseSuccess = false;
                                return null;

                            default:
                                // Each byte is passed to Character.FromPdfDocEncoding and replaced
                                // in place by the character it returns.
                                char conv = Character.FromPdfDocEncoding((byte)c);
                                this.tempString[i] = conv;
                                break;
                        }
                    }
                }
                else
                {
                    // Drops the two BOM characters; the rest must pair into 16-bit units, so an
                    // odd count fails. Example: FE FF 00 41 00 42 becomes 'AB' (0x0041, 0x0042),
                    // while little-endian FF FE 41 00 gives 'A'.
                    this.tempString.Remove(0, 2);
                    if (this.tempString.Length % 2 != 0)
                    {
                        this.ParseSuccess = false;
                        return null;
                    }

                    int len = this.tempString.Length;
                    // Each pair is written to index i / 2, which is never ahead of the read
                    // position, so the buffer is converted in place and then cut to half its
                    // length.
                    for (int i = 0; i < len; i += 2)
                    {
                        // Get first two bytes as a value and store it back
                        int first = this.tempString[i];
                        int second = this.tempString[i + 1];
                        if (type == StringType.UTF16_BE)
                        {
                            this.tempString[i / 2] = (char)((first << 8) + second);
                        }
                        else
                        {
                            this.tempString[i / 2] = (char)(first + (second << 8));
                        }
                    }

                    this.tempString.Length /= 2;
                }
            }

            // Literal strings keep their bytes unchanged, one char per byte.
            return new RepairTextString(this.tempString.ToString());
        }
        #endregion
    }
}
