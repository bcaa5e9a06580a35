using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace RangeParsing
{
	internal class IntSequenceParser
	{
		/// <summary>
		/// Convert Visiable pages to List of Int. The Visiable page support comma and dash style. such as "1-5,8,9,12,1,5,9" or "1-1,23-56,78,89-90,150-200".  
		/// if the pages string is empty or cannot be parsed ,function will return null.
		/// </summary>
		/// <param name="pageSequence"></param>
		/// <param name="maxPageNumber">highest page to keep, -1 for no limit</param>
		/// <returns></returns>
		public static List<int> ParsePageList(Object pageSequence, int maxPageNumber)
		{
			if (string.IsNullOrEmpty((string)pageSequence))
				return null;
			
			List<int> pages = new List<int>();
			
			try
			{
				char[] split = { ',' };

				string[] segments = ((string)pageSequence).Split(split);
				
				for (int i = 0; i < segments.Length; i++)
				{
					int intValue = 0;

					#region Single Number
					if (!segments[i].Contains(LocalizedStrings.StringTable.iG7R3X4dwu(2684)) && int.TryParse(segments[i].Trim(), out intValue))
					{
						if ((maxPageNumber == -1) || intValue <= maxPageNumber)
							pages.Add(intValue);
					}
					#endregion
					#region Dash Show
					else
					{
						int start = 0, end = 0;

						char[] splitDash = { '-' };

						string[] strPSegments = segments[i].Split(splitDash);

						int.TryParse(strPSegments[0], out start);

						// A segment without a second part throws here, and the catch turns the
						// whole result into null. A side that fails to parse stays 0, so "5-"
						// gives 1 to 5.
						int.TryParse(strPSegments[1], out end);

						// Swapping lets "10-1" give the same pages as "1-10".
						if (start >= end)
						{
							int temp = start;

							start = end;

							end = temp;
						}

						for (int j = start; j <= end; j++)
						{
							// Drops 0 and negatives, which come from a missing or unparsable side.
							if (j > 0)
							{
								if ((j <= maxPageNumber || maxPageNumber == -1) && !pages.Contains(j))
								{
									pages.Add(j);
								}
							}
						}
					}
					#endregion
				}
			}
			catch
			{
				// Any failure discards every page parsed so far.
				return null;
			}

			return pages;
		}

		/// <summary>
		/// Convert Visiable pages to Array of Int. The Visiable page support comma and dash style. such as "1-5,8,9,12,1,5,9" or "10-1,23-56,78".  
		/// A descending range is listed in descending order. A range with only one side, such as "-5" or "5-", gives that single number.
		/// </summary>
		/// <param name="pageSequence">page range</param>
		/// <returns></returns>
		public static int[] ParseIntArray(Object pageSequence)
		{
			ArrayList list = new ArrayList();

			#region Split ,
			char[] split = { ',' };

			// There is no empty check, and int.Parse errors below are not caught.
			string[] segments = ((string)pageSequence).Split(split);
			#endregion

			#region Loop Section
			for (int i = 0; i < segments.Length; i++)
			{
				string segment = segments[i];

				if (segment == "")
				{
					continue;
				}

				#region Split -
				char[] splitDash = { '-' };

				string[] strPSegments = segment.Split(splitDash);
				#endregion

				#region Single Number
				if (strPSegments.Length == 1)
				{
					if (strPSegments[0] != "")
					{
						list.Add(int.Parse(strPSegments[0]));
					}
				}
				#endregion
				#region Dash Show
				else
				{
					int before = 0;

					if (strPSegments[0] != "")
					{
						before = int.Parse(strPSegments[0]);
					}

					int end = 0;

					if (strPSegments[1] != "")
					{
						end = int.Parse(strPSegments[1]);
					}

					#region One side without another side value
					// A 0 counts as a missing side. "0-5" gives only 5, and "0-0" adds nothing.
					if (before == 0 || end == 0)
					{
						if (before != end)
						{
							list.Add(before != 0 ? before : end);
						}
					}
					#endregion
					#region Same value on both sides
					else if (before == end)
					{
						list.Add(before);
					}
					#endregion
					#region Ascending range
					else if (before < end)
					{
						for (int j = before; j <= end; j++)
						{
							list.Add(j);
						}
					}
					#endregion
					#region Descending range
					else
					{
						for (int j = before; j >= end; j--)
						{
							list.Add(j);
						}
					}
					#endregion
				}
				#endregion
			}
			#endregion

			return (int[])list.ToArray(typeof(int));
		}
	}
}
