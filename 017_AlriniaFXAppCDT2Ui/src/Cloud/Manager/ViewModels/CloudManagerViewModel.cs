/*
 * Lists the results of snapshot uploads, each wrapped in a proxy. Double-clicking an item opens
 * that device's page on a web portal.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Common.Cloud.Provider.Results;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.Manager.ViewModels;

public class CloudManagerViewModel : BaseWindowViewModel
{
    private RelayCommand<CloudResultUploadSnapshotProxy> _itemDoubleClickedCmd;

    public ObservableCollection<CloudResultUploadSnapshotProxy> SnapshotResultList { get; }

    public string Title => SoftwareTexts.T_Ribbon_UploadSnapshot + " - " + SoftwareTexts.T_ProgressDialog_Result_400;

    public RelayCommand<CloudResultUploadSnapshotProxy> ItemDoubleClickedCmd => _itemDoubleClickedCmd ??= new RelayCommand<CloudResultUploadSnapshotProxy>((CloudResultUploadSnapshotProxy item) =>
    {
        // A result with a null or empty DeviceId opens nothing.
        if (string.IsNullOrEmpty(item.CloudResultUploadResult.DeviceId))
        {
            return;
        }
        // UseShellExecute is set so the URL is passed to the shell's default handler instead of
        // being run as an executable.
        Process.Start(new ProcessStartInfo("https://portal.example/devices/" + item.CloudResultUploadResult.DeviceId) { UseShellExecute = true });
    });

    /// <summary>
    /// The given list is copied once, so later changes to it are not reflected in the view.
    /// </summary>
    public CloudManagerViewModel(List<CloudResultUploadSnapshot> snapshotResultList)
    {
        SnapshotResultList = new ObservableCollection<CloudResultUploadSnapshotProxy>();
        foreach (CloudResultUploadSnapshot snapshotResult in snapshotResultList)
        {
            SnapshotResultList.Add(new CloudResultUploadSnapshotProxy(snapshotResult));
        }
    }
}
