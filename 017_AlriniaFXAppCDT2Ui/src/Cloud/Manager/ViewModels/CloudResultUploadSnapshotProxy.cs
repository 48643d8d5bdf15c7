/*
 * Pairs an upload snapshot result with its display text. GetText computes that text once at
 * construction, so later changes to the result do not update ResultText.
 */
using Alrinia.Common.Cloud.Provider.Results;
using Alrinia.Client.Modules.Cloud.Common.Logic.Coralink.Extensions;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.Manager.ViewModels;

public class CloudResultUploadSnapshotProxy
{
    public CloudResultUploadSnapshot CloudResultUploadResult { get; }

    public string ResultText { get; }

    public CloudResultUploadSnapshotProxy(CloudResultUploadSnapshot result)
    {
        CloudResultUploadResult = result;
        ResultText = result.GetText();
    }
}
