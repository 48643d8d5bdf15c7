/*
 * Tree node for one device, named by its serial number. The single detail row keeps the
 * constructor's value even if SerialNumber is changed afterwards.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;

namespace Alrinia.FX.App.CDT2.Ui.ChartViewer.Models
{
    public class TreeViewItemDevice : TreeViewItemDetailsBase
    {
        public string SerialNumber { get; set; }

        public override string Name
        {
            get { return SerialNumber; }
            set { base.Name = value; }
        }

        public TreeViewItemDevice(string serialNumber)
        {
            SerialNumber = serialNumber;
            Details = new ObservableCollectionEx<TreeViewItemDetails>
            {
                new TreeViewItemDetails(SoftwareTexts.T_Global_SerialNumber_3919, serialNumber),
            };
        }
    }
}
