/*
 * Lets a type-descriptor client such as a property grid show a PagesModel as an expandable node
 * whose collapsed text is the model's ToString, and hands every other conversion to
 * ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace DordeRo.Model.Pdf.Pages
{
  internal class PagesModelConverter : ExpandableObjectConverter
  {
    #region Methods

    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
      if (destinationType == typeof(PagesModel))
        return true;

      return base.CanConvertTo(context, destinationType);
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      if (destinationType == typeof(string))
      {
        PagesModel model = value as PagesModel;
        // A value that is not a PagesModel, including null, falls through to the base conversion.
        if (model != null)
          return model.ToString();
      }

      return base.ConvertTo(context, culture, value, destinationType);
    }

    #endregion
  }
}
