namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration
{
    /// <summary>
    /// A view model whose selected tabs (write commands, read indications, proxy) the device
    /// definition view keeps in step with its tab controls.
    /// </summary>
    public interface IThirdPartyDeviceIntegrationTabIndexViewModel
    {
        int SelectedWriteCommandsTabIndex { get; set; }
        int SelectedReadIndicationsTabIndex { get; set; }
        int SelectedProxyTabIndex { get; set; }
    }
}
