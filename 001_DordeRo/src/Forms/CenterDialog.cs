using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DordeRo.Forms
{
	/// <summary>
	/// While it lives, every form that opens (a message box or common dialog) is centred over the
	/// owner. It watches Application.OpenForms from the idle events of the modal loop, so it needs
	/// no window hook.
	/// </summary>
	public sealed class CenterDialog : IDisposable
	{
		readonly Control owner;
		readonly List<Form> seen = new List<Form>();

		public CenterDialog(IWin32Window owner)
		{
			this.owner = owner as Control ?? (owner == null ? null : Control.FromHandle(owner.Handle));
			foreach (Form f in Application.OpenForms)
				seen.Add(f);
			Application.Idle += OnIdle;
		}

		void OnIdle(object sender, EventArgs e)
		{
			if (owner == null || owner.IsDisposed)
				return;
			Rectangle r = owner.RectangleToScreen(owner.ClientRectangle);
			foreach (Form f in Application.OpenForms)
			{
				if (seen.Contains(f) || f == owner)
					continue;
				seen.Add(f);
				f.StartPosition = FormStartPosition.Manual;
				f.Location = new Point(r.Left + (r.Width - f.Width) / 2, r.Top + (r.Height - f.Height) / 2);
			}
		}

		public void Dispose()
		{
			Application.Idle -= OnIdle;
		}
	}
}
