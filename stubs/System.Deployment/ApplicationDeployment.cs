// Stand-in for the .NET Framework ClickOnce API (System.Deployment.Application): no application is network deployed.
using System;
using System.ComponentModel;

namespace System.Deployment.Application
{
    // ClickOnce does not exist on .NET 10, so the application is
    // never network deployed: CurrentDeployment throws as it does for an app not started through
    // ClickOnce, and the update check ends in its "no result" path. No instance is ever created.
    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        public static ApplicationDeployment CurrentDeployment =>
            throw new InvalidOperationException("Application identity is not set: the application is not network deployed (ClickOnce is not available).");

        public string UpdatedApplicationFullName { get; }

        public Uri UpdateLocation { get; }

        public Version CurrentVersion { get; }

        public event AsyncCompletedEventHandler UpdateCompleted;

        public event EventHandler<DeploymentProgressChangedEventArgs> UpdateProgressChanged;

        public UpdateCheckInfo CheckForDetailedUpdate(bool persistUpdateCheckResult) => throw new InvalidOperationException();

        public void UpdateAsync() => throw new InvalidOperationException();

        public void UpdateAsyncCancel()
        {
        }
    }

    public class UpdateCheckInfo
    {
        public bool UpdateAvailable { get; }

        public Version AvailableVersion { get; }
    }

    public enum DeploymentProgressState
    {
        DownloadingDeploymentInformation,
        DownloadingApplicationInformation,
        DownloadingApplicationFiles,
    }

    public class DeploymentProgressChangedEventArgs : EventArgs
    {
        public long BytesTotal { get; }

        public long BytesCompleted { get; }

        public DeploymentProgressState State { get; }

        public string Group { get; }
    }
}
