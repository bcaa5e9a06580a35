/*
 * Event data carrying a PagesModel and a WasUntitled flag, both settable.
 */
using System;

namespace DordeRo.Model.Pdf.Pages
{
  public class PostSaveProcessingEventArgs : EventArgs
  {
    #region Properties

    public PagesModel Model { get; set; }

    public bool WasUntitled { get; set; }

    #endregion
  }
}
