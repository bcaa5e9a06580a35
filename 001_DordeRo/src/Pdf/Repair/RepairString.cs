/*
 * Base for string objects, holding their text in value; Create always returns a RepairTextString
 * built from the given value.
 */
namespace DordeRo.Pdf.Repair
{
	abstract class RepairString : RepairObject
	{
		internal string value;

		public RepairString()
		{
		}

		public static RepairString Create(string value, bool content)
		{
            return new RepairTextString(value);
		}

		public string Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}
	}
}
