/*
 * Checks the ClickOnce deployment for a newer version and, if the user agrees, runs the download
 * in a modal progress window. CheckForUpdates queries the deployment on a worker thread and
 * returns the UpdateCheckInfo, or null after logging a failure. EvaluateUpdateCheckResult takes
 * that result, shows its dialogs over the main window, and opens ClickOnceUpdateProgress with a
 * new ClickOnceUpdateProgressViewModel. The update itself starts only once that window has loaded.
 */
using System;
using System.Deployment.Application;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.ClickOnceUpdate
{
    public class ClickOnceUpdateCheck
    {
        /// <summary>
        /// When true, a failed check shows the exception message and a check with no update shows
        /// an info box. When false, both stay silent, but failures are still logged.
        /// </summary>
        private readonly bool _showNegativeCheckResult;
        public ClickOnceUpdateCheck(bool showNegativeCheckResult)
        {
            _showNegativeCheckResult = showNegativeCheckResult;
        }

        /// <summary>
        /// For an application that opens files of its own types: fileExtensions (such as ".im2")
        /// are the extensions its deployment associates with it.
        /// </summary>
        public ClickOnceUpdateCheck(bool showNegativeCheckResult, string[] fileExtensions) : this(showNegativeCheckResult)
        {
            FileExtensions = fileExtensions;
        }

        /// <summary>
        /// The file extensions the deployment associates with the application; null when none
        /// were given.
        /// </summary>
        public string[] FileExtensions { get; }

        /// <summary>
        /// The deployment is queried inside Task.Run and the result is passed back through a
        /// captured local. Any exception thrown inside, including from
        /// ApplicationDeployment.CurrentDeployment, surfaces at the await and is caught below, so
        /// callers get null instead of an exception.
        /// </summary>
        public async Task<UpdateCheckInfo> CheckForUpdates()
        {
            UpdateCheckInfo checkUpdateResult = null;
            try
            {
                await Task.Run(() =>
                {
                    var deployment = ApplicationDeployment.CurrentDeployment;
                    var appFullname = deployment.UpdatedApplicationFullName;
                    // Only identities that start with "file:" and are longer than that prefix are
                    // rewritten and given trust. Any other name goes straight to the update check.
                    if (!string.IsNullOrEmpty(appFullname) && (appFullname).Length > ("file:").Length && appFullname.StartsWith("file:"))
                    {
                        appFullname = ReplaceDeploymentIdentityIfInstalledFromDrive(appFullname, deployment.UpdateLocation);

                        // The rewritten identity is added to the user's application trusts with an
                        // unrestricted permission set, marked as trusted to run and persisted.
                        // This happens before CheckForDetailedUpdate runs.
                        var appIdentity = new ApplicationIdentity(appFullname);
                        var appPermissions = new System.Security.PermissionSet(System.Security.Permissions.PermissionState.Unrestricted);
                        var appTrust = new System.Security.Policy.ApplicationTrust(appIdentity) { DefaultGrantSet = new System.Security.Policy.PolicyStatement(appPermissions), IsApplicationTrustedToRun = true, Persist = true };
                        System.Security.Policy.ApplicationSecurityManager.UserApplicationTrusts.Add(appTrust);
                    }
                    
                    // Passing false asks the deployment not to persist the result of this check.
                    checkUpdateResult = deployment.CheckForDetailedUpdate(false);
                });
            }
            catch (Exception exception)
            {
                Log.Error(exception);
                if (_showNegativeCheckResult)
                {
                    MessageBoxEx.Show(Application.Current.MainWindow, exception.Message, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                // Null makes EvaluateUpdateCheckResult do nothing, so a failed check never also
                // produces the no-update message.
                return null;
            }

            return checkUpdateResult;
        }

        public void EvaluateUpdateCheckResult(UpdateCheckInfo updateCheckInfo)
        {
            if (updateCheckInfo == null)
            {
                return;
            }

            if (updateCheckInfo.UpdateAvailable)
            {
                // A missing available version falls back to a localized placeholder. A missing
                // current version or update location becomes an empty string.
                string availableVersion = updateCheckInfo.AvailableVersion != null
                    ? updateCheckInfo.AvailableVersion.ToString()
                    : SoftwareTexts.T_ClickOnceUpdateCheck_NoVersion;

                string currentVersion = ApplicationDeployment.CurrentDeployment.CurrentVersion != null
                    ? ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString()
                    : string.Empty;

                string source = ApplicationDeployment.CurrentDeployment.UpdateLocation != null
                    ? ApplicationDeployment.CurrentDeployment.UpdateLocation.Host
                    : string.Empty;

                // The message has five lines joined with "\n": a heading, the installed version,
                // the available version, the host of the update location, and the question. Only
                // OK goes on to the download.
                var message = SoftwareTexts.T_ClickOnceUpdateCheck_EvaluateUpdateCheckResult_NewVersionFound + "\n" +
                              SoftwareTexts.T_ClickOnceUpdateCheck_CurrentInstalledVersion + ": " + currentVersion + "\n" +
                              SoftwareTexts.T_ClickOnceUpdateCheck_AvailableVersion + ": " + availableVersion + "\n" +
                              SoftwareTexts.T_EventLogText_Source_189 + ": " + source + "\n" +
                              SoftwareTexts.T_ClickOnceUpdateCheck_ShallUpdateBeDownloaded;

                if (MessageBoxEx.Show(Application.Current.MainWindow, message, SoftwareTexts.T_ClickOnceUpdateCheck_UpdateAvailable, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    var viewModel = new ClickOnceUpdateProgressViewModel();
                    var updateProgress = new ClickOnceUpdateProgress();
                    // The handler is attached before the modal show, so StartUpdate runs only
                    // after the progress window has loaded.
                    updateProgress.Loaded += UpdateWindowOnLoaded;
                    WindowHelper.ShowWindowModal(Application.Current.MainWindow, updateProgress, viewModel);
                }
                // Returning here keeps the no-update message below from appearing after the user
                // chose Cancel.
                return;
            }

            if (_showNegativeCheckResult)
            {
                MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_Info_CurrentlyThereAreNoUpdatesAvailable_365, SoftwareTexts.T_Info_Information_364, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// The handler detaches itself first, so a second Loaded event cannot start the update
        /// again. It expects sender to be a ClickOnceUpdateProgress whose DataContext is a
        /// ClickOnceUpdateProgressViewModel.
        /// </summary>
        private void UpdateWindowOnLoaded(object sender, RoutedEventArgs e)
        {
            var window = sender as ClickOnceUpdateProgress;
            window.Loaded -= UpdateWindowOnLoaded;

            var viewModel = window.DataContext as ClickOnceUpdateProgressViewModel;
            window.Activate();
            viewModel.StartUpdate();
        }

        /// <summary>
        /// Ersetzt das Präfix bei der Verwendung von zugeordneten Laufwerken.
        /// Beispiel: Ersetzt file: mit der im Update Location festgelegten Basisadresse.
        /// </summary>
        private string ReplaceDeploymentIdentityIfInstalledFromDrive(string fullName, Uri updateLocation)
        {
            // Names that are empty, shorter than the prefix, or not starting with "file:" come
            // back unchanged.
            if (string.IsNullOrEmpty(fullName) || fullName.Length < ("file:").Length)
            {
                return fullName;
            }

            if (!fullName.StartsWith("file:"))
            {
                return fullName;
            }

            fullName = fullName.Substring(fullName.IndexOf('#'));
            fullName = $"{updateLocation}{fullName}";

            return fullName;
        }
    }
}
