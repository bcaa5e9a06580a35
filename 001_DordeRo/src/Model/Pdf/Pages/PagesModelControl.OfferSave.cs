/*
 * Event data that pairs a PagesModel and a path with a DialogResult that either side can set.
 */
using System;
using System.Windows.Forms;

namespace DordeRo.Model.Pdf.Pages
{
  public class OfferSaveEventArgs : EventArgs
  {
    #region Properties

    public PagesModel Model { get; set; }

    public string Path { get; set; }

    public DialogResult Result { get; set; }

    #endregion
  }
}
