/*
 * Copies PDF legal texts (terms of use and privacy policy) embedded in the executing assembly to a
 * documents folder and shows them in AcceptConditions windows, either as plain viewers or as modal
 * accept/reject dialogs. CheckAcceptanceState compares the versions stored in the user settings
 * with the constant current versions. On a mismatch it shows the dialog: acceptance saves the new
 * version, and rejection shows a warning and shuts the application down. Each display builds a
 * German or English file name from the culture and rewrites the extracted file first.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Windows;
using System.Windows.Markup;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.LegalTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;

namespace Alrinia.FX.App.CDT2.Ui.Common.Services
{
    public class LegalTextsService
    {
        private readonly CDT2Settings _settings;
        /// <summary>
        /// Manifest resource names ending in ".pdf", collected once in the constructor and searched
        /// by GetFileLocation.
        /// </summary>
        private readonly List<string> _allResourceStrings;

        /// <summary>
        /// Compared with the stored setting by exact string equality, so any other stored value,
        /// older or not, counts as not accepted and brings the dialog back.
        /// </summary>
        private const string PrivacyPolicyVersion = "03.01";
        private const string TermsOfUseVersion = "04.00";

        /// <summary>
        /// Used both to filter the resource names and as the suffix of every generated file name.
        /// </summary>
        private const string Extension = ".pdf";
        private const string PrivacyPolicyFilenameWithoutExt = "PrivacyPolicy";
        private const string TermsOfUseFilenameWithoutExt = "TermsOfUse";

        /// <summary>
        /// Compared with CultureInfo.Name in GetFileName, where only the neutral cultures have
        /// these bare names.
        /// </summary>
        private const string AppendixGerman = "de";
        private const string AppendixEnglish = "en";

        /// <summary>
        /// Set only when the dialog is accepted; they stay null when the stored version already
        /// matched and no dialog was shown.
        /// </summary>
        public string AcceptedPrivacyPolicyVersion { get; private set; }
        public string AcceptedTermsOfUseVersion { get; private set; }

        public LegalTextsService(CDT2Settings settings)
        {
            _settings = settings;
            _allResourceStrings = new List<string>(Assembly.GetExecutingAssembly()
                .GetManifestResourceNames()
                .Where(x => x.EndsWith(Extension)));
        }

        /// <summary>
        /// Non-modal viewer: Show returns at once and no accept result is read, so the settings are
        /// untouched.
        /// </summary>
        public void ShowTermsOfUseNoButtons(CultureInfo selectedLanguage, Window view)
        {
            var termsOfUseFilePath = GetFileLocation(GetFileName(selectedLanguage, TermsOfUseFilenameWithoutExt), view);
            // With a 1920x1080 primary screen this gives Width 960 and Height (int)270 * 3 = 810;
            // the cast happens before the multiplication.
            var wnd = new AcceptConditions
            {
                Title = SoftwareTexts.T_TermsOfUse,
                PdfFileSource = termsOfUseFilePath,
                CloseButtonText = SoftwareTexts.T_Close,
                HideButtons = true,
                Width = (int)(SystemParameters.PrimaryScreenWidth / 2.0f),
                Height = (int)(SystemParameters.PrimaryScreenHeight / 4.0f) * 3,
                Language = XmlLanguage.GetLanguage(selectedLanguage.IetfLanguageTag)
            };
            wnd.Show();
        }

        public void ShowPrivacyPolicyNoButtons(CultureInfo selectedLanguage, Window view)
        {
            var privacyPolicyFilePath =
                GetFileLocation(GetFileName(selectedLanguage, PrivacyPolicyFilenameWithoutExt), view);

            var wnd = new AcceptConditions
            {
                Title = SoftwareTexts.T_PrivacyPolicy,
                PdfFileSource = privacyPolicyFilePath,
                CloseButtonText = SoftwareTexts.T_Close,
                HideButtons = true,
                Width = (int)(SystemParameters.PrimaryScreenWidth / 2.0f),
                Height = (int)(SystemParameters.PrimaryScreenHeight / 4.0f) * 3,
                Language = XmlLanguage.GetLanguage(selectedLanguage.IetfLanguageTag)
            };
            wnd.Show();
        }

        /// <summary>
        /// Terms of use are checked before the privacy policy; the privacy policy is never shown
        /// once the terms are rejected. Returns false when either is rejected (the shutdown is then
        /// queued).
        /// </summary>
        public bool CheckAcceptanceState(Window view)
        {
            // Read once so that both dialogs use the same language.
            var currCulture = LocalizationService.Instance.CurrentCulture;

            var acceptedVersion = _settings.UserSettings.AcceptedVersionTermsOfUse;
            if (!IsCurrentTermsOfUseVersionAlreadyAccepted(acceptedVersion))
            {
                // The version is already known to differ here, so the dialog is always shown.
                if (ShowTermsOfUseIfNotAcceptedOrOlder(acceptedVersion, currCulture, view))
                {
                    UpdateTermsOfUseVersionInSettings();
                }
                else
                {
                    // Shutdown is only requested; false is returned so the caller can stop its own
                    // startup work.
                    ShutDownApplication();
                    return false;
                }
            }

            acceptedVersion = _settings.UserSettings.AcceptedVersionPrivacyPolicy;
            if (!IsCurrentPrivacyPolicyVersionAlreadyAccepted(acceptedVersion))
            {
                if (ShowPrivacyPolicyIfNotAcceptedOrOlder(acceptedVersion, currCulture, view))
                {
                    UpdatePrivacyPolicyVersionInSettings();
                }
                else
                {
                    ShutDownApplication();
                    return false;
                }
            }

            return true;
        }

        private bool IsCurrentPrivacyPolicyVersionAlreadyAccepted(string acceptedVersion)
        {
            // A null or empty stored value counts as never accepted.
            if (string.IsNullOrEmpty(acceptedVersion))
            {
                return false;
            }

            return PrivacyPolicyVersion.Equals(acceptedVersion);
        }

        private bool IsCurrentTermsOfUseVersionAlreadyAccepted(string acceptedVersion)
        {
            if (string.IsNullOrEmpty(acceptedVersion))
            {
                return false;
            }

            return TermsOfUseVersion.Equals(acceptedVersion);
        }

        private bool ShowPrivacyPolicyIfNotAcceptedOrOlder(string acceptedVersion, CultureInfo language, Window view)
        {
            var result = false;
            // When the stored version matches, no dialog is shown and false is returned, so
            // callers must test the version first, as CheckAcceptanceState does.
            if (string.IsNullOrEmpty(acceptedVersion) || !IsCurrentPrivacyPolicyVersionAlreadyAccepted(acceptedVersion))
            {
                result = ShowPrivacyPolicy(language, view);
                if (result)
                {
                    AcceptedPrivacyPolicyVersion = PrivacyPolicyVersion;
                }
            }

            return result;
        }

        private static void WriteResourceToFile(string resourceName, string fileName, Window view)
        {
            using (var resource = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                try
                {
                    // FileMode.Create replaces an existing file, so every call refreshes the
                    // extracted copy.
                    using (var file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        resource.CopyTo(file);
                    }
                }
                catch (Exception exception)
                {
                    // Write errors are shown and not rethrown, so GetFileLocation still returns
                    // the path even when the copy failed.
                    MessageBoxEx.ShowError(view, exception);
                }
            }
        }

        private bool ShowTermsOfUseIfNotAcceptedOrOlder(string acceptedVersion, CultureInfo language, Window view)
        {
            var result = false;
            if (string.IsNullOrEmpty(acceptedVersion) || !IsCurrentTermsOfUseVersionAlreadyAccepted(acceptedVersion))
            {
                result = ShowTermsOfUse(language, view);
                if (result)
                {
                    AcceptedTermsOfUseVersion = TermsOfUseVersion;
                }
            }

            return result;
        }

        private static string GetFileName(CultureInfo selectedLanguage, string fileNameWithOutExtension)
        {
            string name;
            // Only the exact names "de" and "en" are used directly; otherwise the parent decides:
            // "de-AT" has parent "de" and gives "de", while "fr-FR" has parent "fr" and falls back
            // to "en".
            if (selectedLanguage.Name == AppendixGerman || selectedLanguage.Name == AppendixEnglish)
            {
                name = selectedLanguage.Name;
            }
            else
            {
                name = selectedLanguage.Parent.Name.ToLower() == AppendixGerman.ToLower()
                    ? AppendixGerman
                    : AppendixEnglish;
            }

            // For example, "TermsOfUse" with "de" gives "TermsOfUse_de.pdf".
            var fileName = new StringBuilder();
            fileName.Append(fileNameWithOutExtension);
            fileName.Append("_");
            fileName.Append(name);
            fileName.Append(Extension);
            return fileName.ToString();
        }

        private bool ShowPrivacyPolicy(CultureInfo language, Window view)
        {
            var privacyPolicyFileLocation =
                GetFileLocation(GetFileName(language, PrivacyPolicyFilenameWithoutExt), view);

            var wnd = new AcceptConditions
            {
                AcceptButtonText = SoftwareTexts.T_Accept,
                RejectButtonText = SoftwareTexts.T_Reject,
                CheckBoxText = SoftwareTexts.T_PrivacyPolicyReadAndAccept,
                Title = SoftwareTexts.T_PrivacyPolicy,
                PdfFileSource = privacyPolicyFileLocation,
                Topmost = true,
                Width = (int)(SystemParameters.PrimaryScreenWidth / 2.0f),
                Height = (int)(SystemParameters.PrimaryScreenHeight / 4.0f) * 3,
                Language = XmlLanguage.GetLanguage(language.IetfLanguageTag)
            };
            // No owner window is passed, so Topmost keeps the dialog above other windows; the
            // returned bool is taken as the acceptance decision.
            var dialogResult = WindowHelper.ShowWindowModal(null, wnd);

            return dialogResult;
        }

        /// <summary>
        /// Returns the location of the asked legal file.
        /// To show the file the legal texts are stored temporarily. This will be done
        /// every single call of this method. 
        /// </summary>
        /// <param name="fileName">The name of the file (pdf)</param>
        private string GetFileLocation(string fileName, Window view)
        {
            // The directory is created when missing, so the first call on a machine also works.
            var fileLocation = Path.Combine(SpecialFolders.AppDocumentsPathLegalTexts, fileName);

            if (!Directory.Exists(SpecialFolders.AppDocumentsPathLegalTexts))
            {
                Directory.CreateDirectory(SpecialFolders.AppDocumentsPathLegalTexts);
            }

            // Matched by substring, because the manifest names carry a namespace prefix; when
            // several names contain the file name, the first one in the list wins.
            var fileResourceName = _allResourceStrings.FirstOrDefault(x => x.Contains(fileName));

            if (fileResourceName == null)
            {
                // This exception is not caught in this class and leaves CheckAcceptanceState or
                // the Show methods unhandled.
                throw new FileNotFoundException($"Legal Text {fileName} not found in assembly!");
            }

            WriteResourceToFile(fileResourceName, fileLocation, view);

            return fileLocation;
        }

        private bool ShowTermsOfUse(CultureInfo language, Window view)
        {
            var termsOfUseFileLocation = GetFileLocation(GetFileName(language, TermsOfUseFilenameWithoutExt), view);

            var wnd = new AcceptConditions
            {
                AcceptButtonText = SoftwareTexts.T_Accept,
                RejectButtonText = SoftwareTexts.T_Reject,
                CheckBoxText = SoftwareTexts.T_TermsOfUseReadAndAccept,
                Title = SoftwareTexts.T_TermsOfUse,
                PdfFileSource = termsOfUseFileLocation,
                Topmost = true,
                Width = (int)(SystemParameters.PrimaryScreenWidth / 2.0f),
                Height = (int)(SystemParameters.PrimaryScreenHeight / 4.0f) * 3,
                Language = XmlLanguage.GetLanguage(language.IetfLanguageTag)
            };
            var dialogResult = WindowHelper.ShowWindowModal(null, wnd);

            return dialogResult;
        }

        private void UpdatePrivacyPolicyVersionInSettings()
        {
            // Reload runs before the assignment so it cannot overwrite the new value; Save then
            // persists what the next CheckAcceptanceState compares against.
            _settings.Reload();
            _settings.UserSettings.AcceptedVersionPrivacyPolicy = PrivacyPolicyVersion;
            _settings.Save();
        }

        private void UpdateTermsOfUseVersionInSettings()
        {
            _settings.Reload();
            _settings.UserSettings.AcceptedVersionTermsOfUse = TermsOfUseVersion;
            _settings.Save();
        }

        private static string GetShutDownText()
        {
            // The same text is used whichever document was rejected.
            return SoftwareTexts.T_TermsofUseAndPrivacyPolicyMustBeAccepted;
        }

        private void ShutDownApplication()
        {
            var text = GetShutDownText();
            var caption = SoftwareTexts.T_Warning;

            // The modal box is owned by the main window, so the user confirms the warning before
            // shutdown is requested.
            MessageBoxEx.Show(Application.Current.MainWindow, text, caption, MessageBoxButton.OK,
                MessageBoxImage.Warning);
            // Application.Shutdown ends the application asynchronously; code after the call in
            // CheckAcceptanceState still runs and returns false.
            Application.Current.Shutdown();
        }
    }
}
