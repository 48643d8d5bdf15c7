/*
 * Backs the device type selection window: it builds the product variant list once and preselects
 * the first entry, so the window never opens with no selection.
 */
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Common.General.Actuator;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

public class DeviceTypeSelectionViewModel : BaseWindowViewModel
{
    public IList<ValueDisplayItem<ProductVariant>> DeviceTypes { get; }

    private ProductVariant _selectedProductType;
    public ProductVariant SelectedProductType
    {
        get => _selectedProductType;
        set => Set(() => SelectedProductType, ref _selectedProductType, value);
    }

    public DeviceTypeSelectionViewModel()
    {
        // The variant list depends on whether the application is a release build.
        DeviceTypes = ProductVariantsFactory.CreateRenlanixVariants(isOfficialVersion: ApplicationInfo.IsReleaseVersion);

        // First() throws if the factory returns an empty list.
        SelectedProductType = DeviceTypes.First().Value;
    }
}
