/*
 * Picks a WPF data template from the runtime type of the bound item. Segment bytes and segment
 * words get their configured templates, and any other item falls back to the base selector. If the
 * matching template property was never set, that item gets null.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.Visualization;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration
{
    public class SegmentTemplateSelector : DataTemplateSelector
    {
        public DataTemplate SegmentByteTemplate { get; set; }
        public DataTemplate SegmentWordTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return item switch
            {
                SegmentByte => SegmentByteTemplate,
                SegmentWord => SegmentWordTemplate,
                _ => base.SelectTemplate(item, container)
            };
        }
    }
}
