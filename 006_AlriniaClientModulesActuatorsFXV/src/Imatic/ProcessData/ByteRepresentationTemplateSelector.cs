/*
 * Picks the data template for a byte representation item by its runtime type. It returns one of
 * three templates that are supplied through settable properties.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ProcessData;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.ProcessData
{
  public class ByteRepresentationTemplateSelector : DataTemplateSelector
  {
    public DataTemplate EightBitsRepresentationTemplate { get; set; }
    public DataTemplate HighLowByteRepresentationTemplate { get; set; }
    public DataTemplate SingleByteRepresentationTemplate { get; set; }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
      // A null item, or any type other than the three listed, throws InvalidOperationException
      // instead of falling back to a default template.
      if (item is null)
      {
        throw new System.InvalidOperationException("invalid item type. item is NULL");
      }

      // The checks run in this order, so an item that matches several of these types gets the
      // first matching template.
      if (item is EightBitsRepresentation)
      {
        return EightBitsRepresentationTemplate;
      }

      if (item is HighLowByteRepresentation)
      {
        return HighLowByteRepresentationTemplate;
      }

      if (item is SingleByteRepresentation)
      {
        return SingleByteRepresentationTemplate;
      }

      throw new System.InvalidOperationException($"invalid item type {item.GetType()}");
    }
  }
}
