/*
 * Defines the leaf value types of the repair object model and how each prints itself as PDF
 * syntax. Names escape characters outside the printable set as #XX. Numbers hold an int or a
 * double and print in a compact, sign-aware format. Text strings choose PDFDocEncoding or a
 * UTF-16BE form before escaping. References are reused from one static list keyed by object and
 * generation or by target, and the Write overrides report through lastWasDelimiter whether the
 * next token needs a leading space.
 */
using System.IO;
using System.Text;

namespace DordeRo.Pdf.Repair
{
    internal class RepairName : RepairObject
    {
        private string value;

        // Creator
        public RepairName(string value)
        {
            this.value = value;
        }

        // Members
        public override string ToString()
        {
            // Copies characters from '!' to '~' that are neither delimiters nor '#', and writes
            // every other character as '#' plus two uppercase hex digits. Example: 'A B#' prints
            // as '/A#20B#23'. A character above 255 throws InvalidDataException.
            StringBuilder sb = new StringBuilder(1024);

            foreach (char c in this.value)
            {
                if (c > 255)
                {
                    throw new InvalidDataException("Name cannot include characters outside 0..255");
                }
                else if (c >= '!' && c <= '~' && Character.IsNotWhiteSpaceOrDelimiter((byte)c) && c != '#')
                {
                    sb.Append(c);
                }
                else
                {
                    int i = (int)c;
                    sb.Append("#");
                    sb.Append(i.ToString("X2"));
                }
            }

            return "/" + sb.ToString();
        }

        // Internal functions
        internal static void Validate(string value)
        {
            // Applies only the 0..255 range rule of ToString, throwing on the first character
            // above it.
            foreach (char c in value)
            {
                if (c > 255)
                {
                    throw new InvalidDataException("Name cannot include characters outside 0..255");
                }
            }
        }

        // Properties
        public string Value { get { return this.value; } set { this.value = value; } }

        public override void Write(BinaryWriter writer, ref bool lastWasDelimiter)
        {
            // The false flag makes a following RepairReference.Write insert a space, since the
            // name ends on a regular character.
            writer.Write(RepairXRef.ToBytes(ToString()));
            lastWasDelimiter = false;
        }
    }

    internal class RepairNull : RepairObject
    {
        public override string ToString()
        {
            return "null";
        }
    }

    internal class RepairBoolean : RepairObject
    {
        private bool value;

        public RepairBoolean(bool value)
        {
            this.value = value;
        }

        public bool Value { get { return this.value; } }

        public override string ToString()
        {
            return this.value ? "true" : "false";
        }
    }

    /// <summary>
    /// Holds either an int in i (isInt true) or a double in d. Only the field that isInt selects is
    /// meaningful.
    /// </summary>
    internal class RepairNumber : RepairObject
    {
        internal int i;
        internal double d;
        internal bool isInt;

        // Creator
        public RepairNumber(int i)
        {
            this.i = i;
            this.isInt = true;
        }

        public RepairNumber(double d)
        {
            this.d = d;
            this.isInt = false;
        }

        // Properties
        public double Value
        {
            get
            {
                if (this.isInt)
                {
                    return this.i;
                }
                else
                {
                    return this.d;
                }
            }
        }

        /// <summary>
        /// Throws for a real. The setter turns the number into an int whatever it held before.
        /// </summary>
        public int IntegerValue
        {
            get
            {
                if (!this.isInt)
                {
                    throw new System.InvalidOperationException("Attempted to fetch real number as integer");
                }
                return this.i;
            }

            set
            {
                this.i = value;
                this.isInt = true;
            }
        }

        // Methods
        public override string ToString()
        {
            string s = string.Empty;

            if (!this.isInt)
            {
                // Formats with five decimals, then trims trailing zeros, a leading sign, leading
                // zeros and a trailing dot. So 2.5 gives '2.5', 0.25 gives '.25', -0.5 gives
                // '-.5', 3.0 gives '+3' and 0.0 gives '+0'. 1e12 gives '1000000000000' with no
                // sign, because it exceeds int.MaxValue.
                s = d.ToString("F5", System.Globalization.CultureInfo.InvariantCulture);
                if (s.Contains("."))
                {
                    while (s.EndsWith("0"))
                    {
                        s = s.Substring(0, s.Length - 1);
                    }
                }

                string sign = "";
                if (s.StartsWith("-"))
                {
                    sign = "-";
                    s = s.Substring(1);
                }

                while (s.StartsWith("0"))
                {
                    s = s.Substring(1);
                }

                if (s.EndsWith("."))
                {
                    s = s.Substring(0, s.Length - 1);
                    if (this.d >= 0.00000 && this.d <= int.MaxValue)
                    {
                        sign = "+";
                    }
                }

                if (s.Length == 0)
                {
                    s = "0";
                    sign = "+";
                }

                s = sign + s;
            }
            else
            {
                // A non-negative int gets a '+' in front, so 7 prints as '+7' while -3 prints as
                // '-3'.
                s = this.i.ToString();
                if (this.i >= 0 && this.i <= int.MaxValue)
                {
                    s = "+" + s;
                }
            }

            return s;
        }
    }

    /// <summary>
    /// An indirect reference identified either by object and generation numbers or by the object it
    /// points to. Instances come only from the Create factories, which reuse matching entries in
    /// the static List.
    /// </summary>
    internal class RepairReference : RepairObject
    {
        internal RepairObject target;
        internal int objectID;
        internal int generation;

        /// <summary>
        /// Created lazily by List under a lock with a second null check. volatile makes the
        /// assignment visible to threads that skip the lock.
        /// </summary>
        static private volatile System.Collections.Generic.List<RepairReference> _list;

        // Creator
        private RepairReference()
        {
        }

        public static RepairReference Create(RepairObject target)
        {
            // Returns the first listed reference whose Instance equals target under ==, otherwise
            // adds a new one. Its objectID stays 0 unless assigned later, so Write prints 'null'
            // for it. A null target throws.
            if (target == null)
            {
                throw new System.InvalidOperationException();
            }

            foreach (RepairReference r in RepairReference.List)
            {
                if (r.Instance == target)
                {
                    return r;
                }
            }

            RepairReference reference = new RepairReference();
            reference.target = target;
            RepairReference.List.Add(reference);

            return reference;
        }

        public static RepairReference Create(int objectID, int generation)
        {
            // The lookup is a linear scan over every reference created so far. Because the list is
            // static, the same pair returns the same instance, with whatever Instance it carries,
            // across all parses in the process.
            foreach (RepairReference r in RepairReference.List)
            {
                if (r.objectID == objectID && r.generation == generation)
                {
                    return r;
                }
            }

            RepairReference reference = new RepairReference();
            reference.objectID = objectID;
            reference.generation = generation;
            RepairReference.List.Add(reference);

            return reference;
        }

        // Properties
        public static System.Collections.Generic.List<RepairReference> List
        {
            get
            {
                if (_list == null)
                {
                    lock (typeof(RepairReference))
                    {
                        if (_list == null)
                        {
                            _list = new System.Collections.Generic.List<RepairReference>();
                        }
                    }
                }

                return RepairReference._list;
            }
        }

        internal int ObjectID { get { return this.objectID; } }

        internal int Generation { get { return this.generation; } }

        public RepairObject Instance { get { return this.target; } set { this.target = value; } }

        // Methods
        public static RepairObject GetDereferenced(RepairObject current)
        {
            // Follows Instance through any chain of references and returns the first non-reference
            // object. It returns null when the input is null or a reference in the chain has no
            // target.
            if (current == null)
            {
                return null;
            }

            RepairReference r = current as RepairReference;
            if (r != null)
            {
                return GetDereferenced(r.Instance);
            }

            return current;
        }

        public override string ToString()
        {
            // Gives only 'R' or 'null'. The numbered form is produced by Write.
            if (this.target == null)
            {
                return "null";
            }
            else
            {
                return "R";
            }
        }

        public override void Write(BinaryWriter writer, ref bool lastWasDelimiter)
        {
            // Adds a space unless the previous token ended on a delimiter, then writes the object
            // number, generation and R separated by tabs, e.g. '12\t0\tR'. An objectID of 0 is
            // written as null.
            if (!lastWasDelimiter)
            {
                writer.Write(RepairXRef.ToBytes(" "));
            }

            int objectID = this.objectID;
            if (objectID != 0)
            {
                writer.Write(RepairXRef.ToBytes(objectID.ToString() + "\t" + this.generation + "\tR"));
            }
            else
            {
                writer.Write(RepairXRef.ToBytes("null"));
            }

            lastWasDelimiter = false;
        }
    }

    internal class RepairTextString : RepairString
    {
        // Creater
        public RepairTextString(string value)
        {
            this.value = value;
        }

        // Members
        public override string ToString()
        {
            // If any character above 255 has no PDFDocEncoding mapping (UnicodeToPdfDocEncoding
            // returns 0), the whole value is written as UTF-16BE bytes behind an FE FF mark, so
            // U+4E2D becomes FE FF 4E 2D. Otherwise each character is replaced by its
            // PDFDocEncoding value.
            StringBuilder sb = new StringBuilder(1024);

            bool useUtf16 = false;
            foreach (char c in this.value)
            {
                if (c > 255 && Character.UnicodeToPdfDocEncoding(c, EncodingType.PDFDocEncoding) == 0)
                {
                    useUtf16 = true;
                    break;
                }
            }
            string result = this.value;
            if (useUtf16)
            {
                // Convert string to a UTF-16 format with 0xFE 0XFF BOM. 
                sb.Append('\u00FE');
                sb.Append('\u00FF');
                foreach (char c in this.value)
                {
                    sb.Append((char)(c >> 8));
                    sb.Append((char)(c & 0xff));
                }

                // Use the string builder contents as the input string
                result = sb.ToString();
                sb.Length = 0;
            }
            else
            {
                foreach (char c in this.value)
                {
                    sb.Append((char)(Character.UnicodeToPdfDocEncoding(c, EncodingType.PDFDocEncoding)));
                }

                // Use the string builder contents as the input string
                result = sb.ToString();
                sb.Length = 0;
            }

            // Escape all escaped characters
            int len = result.Length;
            // \b \t \n \f \r get their letter escapes, and '(' ')' and '\\' get a backslash. Other
            // control characters are copied raw in UTF-16 output and written in octal otherwise.
            for (int i = 0; i < len; i++)
            {
                char c = (result)[i];
                if (c < ' ')
                {
                    switch ((int)c)
                    {
                        case (int)'\b':
                            sb.Append("\\b");
                            break;
                        case (int)'\t':
                            sb.Append("\\t");
                            break;
                        case (int)'\n':
                            sb.Append("\\n");
                            break;
                        case (int)'\f':
                            sb.Append("\\f");
                            break;
                        case (int)'\r':
                            sb.Append("\\r");
                            break;
                        default:
                            if (useUtf16)
                            {
                                sb.Append(c);
                            }
                            else
                            {
                                // Do we need to escape the next digit as well?
                                bool useSecondDigit = (i + 1) != len && Character.IsDigit((byte)(result)[i + 1]);

                                sb.Append("\\");
                                if (useSecondDigit)
                                {
                                    sb.Append("0");
                                }
                                int ic = (int)c;

                                // Test all 3 octal digits to see if we have a 2 or 3 digit value.
                                if (ic > 0x7)
                                {
                                    sb.Append((ic >> 3).ToString());
                                }
                                else if (useSecondDigit)
                                {
                                    sb.Append("0");
                                }
                                sb.Append((ic & 0x7).ToString());
                            }

                            break;
                    }
                }
                else
                {
                    switch (c)
                    {
                        case '(':
                            sb.Append("\\(");
                            break;
                        case ')':
                            sb.Append("\\)");
                            break;
                        case '\\':
                            sb.Append("\\\\");
                            break;
                        default:
                            sb.Append(c);
                            break;
                    }
                }
            }

            return "(" + sb.ToString() + ")";
        }

        public override void Write(BinaryWriter writer, ref bool lastWasDelimiter)
        {
            writer.Write(RepairXRef.ToBytes(ToString()));
            // True because the output ends with ')', so RepairReference.Write adds no space before
            // a reference that follows.
            lastWasDelimiter = true;
        }
    }
}
