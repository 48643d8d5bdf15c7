/*
 * Picks one of three templates by firmware status. The item may be a FirmwareDescriptionWrapper,
 * whose StatusItem value is used, or a FirmwareDescriptionStatus itself. Any other item, or a
 * status without a matching case, gets null.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.Utils.Common.Logic.Firmware;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Download
{
    /// <summary>
    /// Datatemplateselector for the firmware download window.
    /// </summary>
    public class GroupIconDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Any of these may be left null, in which case SelectTemplate returns null for that
        /// status.
        /// </summary>
        public DataTemplate BlockedTemplate { get; set; }
        public DataTemplate ReleaseForServiceTemplate { get; set; }
        public DataTemplate ReleaseForProductionTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            FirmwareDescriptionStatus status;
            if (item is FirmwareDescriptionWrapper iconType)
            {
                status = iconType.StatusItem.Value;
            }
            else if (item is FirmwareDescriptionStatus fwDescStatus)
            {
                status = fwDescStatus;
            }
            else
            {
                return null;
            }

            switch (status)
            {
                case FirmwareDescriptionStatus.Blocked:
                    return BlockedTemplate;
                case FirmwareDescriptionStatus.ReleaseForProduction:
                    return ReleaseForProductionTemplate;
                case FirmwareDescriptionStatus.ReleaseForService:
                    return ReleaseForServiceTemplate;
                default:
                    return null;
            }
        }
    }
}
