using System;

namespace DordeRo.Forms
{
	/// <summary>
	/// Event data for a recent-items list update, carrying the item's path and whether to drop it.
	/// </summary>
	public class MRUListUpdateArgs : EventArgs
	{
		/// <summary>
		/// Path to the archive or file added to the MRU list
		/// </summary>
		public string Path { get; set; }
		/// <summary>
		/// Return true if the item should be removed from the MRU list
		/// </summary>
		public bool Remove { get; set; }
	}
}
