/*
 * Maps each bit view model to a named DataTemplate fetched through MonitorResourceHelper; items
 * that are not UIntXViewModel fall through to the base selector.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Alrinia.FX.App.CDT2.Ui.Monitors.Common;
using Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels.Selector
{
    public class FieldbusTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is UIntXViewModel)
            {
                string template;
                // The checks are first-match, so if any listed type derives from one checked
                // earlier, the earlier template wins. Constant16BitViewModel maps to
                // ConstantZeroTemplate, and a UIntXViewModel subtype that is not listed throws
                // with its type name instead of returning null.
                if (item is UInt8ViewModel) template = "UInt8BitTemplate";
                else if (item is UInt16ViewModel) template = "UInt16BitTemplate";
                else if (item is RotationalSpeed8BitAndBool8BitViewModel) template = "RotationalSpeed8BitAndBool8BitTemplate";
                else if (item is RotationalSpeed16BitViewModel) template = "RotationalSpeed16BitTemplate";
                else if (item is RotationalSpeed8BitViewModel) template = "RotationalSpeed8BitTemplate";
                else if (item is TorqueViewModel) template = "TorqueTemplate";
                else if (item is SliderViewModel) template = "SliderTemplate";
                else if (item is Mpv16BitViewModel) template = "Mpv16BitTemplate";
                else if (item is Mpv8BitViewModel) template = "Mpv8BitTemplate";
                else if (item is Constant16BitViewModel) template = "ConstantZeroTemplate";
                else throw new InvalidOperationException(string.Format("Template undefined for {0}", item.GetType()));
                // The "as" cast yields null when the resource exists but is not a DataTemplate.
                return MonitorResourceHelper.GetResource(template) as DataTemplate;
            }
            return base.SelectTemplate(item, container);
        }
    }
}
