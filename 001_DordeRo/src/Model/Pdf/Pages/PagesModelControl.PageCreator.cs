/*
 * Event data through which handlers can supply or read an OfficeToPdfConverter.
 */
using System;
using DordeRo.Pdf.Converters.Plumbing;

namespace DordeRo.Model.Pdf.Pages
{
  public class CreatorOptionsRequestArgs : EventArgs
  {
    #region Properties

    public OfficeToPdfConverter Converter { get; set; }

    #endregion
  }
}
