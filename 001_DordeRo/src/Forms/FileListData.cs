using System;

namespace DordeRo.Forms
{
	/// <summary>
	/// Information about an item in the FileList
	/// </summary>
	public class FileListData
	{
		/// <summary>
		/// Path to the item
		/// </summary>
		public string Path
		{
			get
			{
				return path;
			}
			set
			{
				// Empty paths are rejected too, though the exception type says null.
				if (String.IsNullOrEmpty(value))
				{
					throw new ArgumentNullException("Path");
				}
				path = value;
			}
		}
		/// <summary>
		/// Password of the current item
		/// </summary>
		public string Password
		{
			get
			{
				return password;
			}
			set
			{
				// Empty string is allowed and is the default; only null is rejected.
				if (value == null)
				{
					throw new ArgumentNullException("Password");
				}
				password = value;
			}
		}
		/// <summary>
		/// Should this item be unpacked?
		/// </summary>
		public bool Checked { get; set; }
		/// <summary>
		/// Was an error encountered with this item?
		/// </summary>
		public bool BadItem { get; set; }
		/// <summary>
		/// Path to the item
		/// </summary>
		private string path = String.Empty;
		/// <summary>
		/// Password of the item
		/// </summary>
		private string password = String.Empty;
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="path">Path to the archive or unpacked file.</param>
		/// <param name="password">Password used for the item.</param>
		/// <param name="isChecked">True if item should be unpacked.</param>
		public FileListData(string path, string password, bool isChecked)
		{
			// Checks are repeated here so the parameter name in the exception matches the
			// constructor argument.
			if (String.IsNullOrEmpty(path))
			{
				throw new ArgumentNullException("path");
			}
			if (password == null)
			{
				throw new ArgumentNullException("password");
			}
			// Assigning through the properties keeps their validation in force.
			this.Path = path;
			this.Checked = isChecked;
			this.Password = password;
		}
		#endregion
	}
}
