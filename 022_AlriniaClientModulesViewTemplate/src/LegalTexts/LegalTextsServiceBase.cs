/*
 * Decides, from the version strings a derived class supplies, whether the user must accept the
 * terms of use and then the privacy policy again. It shows each one modally in an AcceptConditions
 * window when needed and returns the accepted versions through out parameters. If either text is
 * rejected, it shows a warning and shuts the application down. Each PDF is picked by language
 * ("de" or "en") from the entry assembly's embedded .pdf resources and copied into a roaming
 * folder before the viewer opens it. Two further methods show a text without buttons, non-modally,
 * and record nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Text;
using System.Windows;
using System.Windows.Markup;
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.LegalTexts
{
    public abstract class LegalTextsServiceBase
    {
        /// <summary>
        /// Filled once in the constructor and only read afterwards by GetFileLocation.
        /// </summary>
        private readonly List<string> _allResourceStrings;
        private const string Extension = ".pdf";
        private const string PrivacyPolicyFilenameWithoutExt = "PrivacyPolicy";
        private const string TermsOfUseFilenameWithoutExt = "TermsOfUse";
        /// <summary>
        /// The only language suffixes used; every other culture is mapped to one of them in
        /// GetFileName.
        /// </summary>
        private const string AppendixGerman = "de";
        private const string AppendixEnglish = "en";

        /// <summary>
        /// Compared by exact, case-sensitive string equality with the version the caller passes in,
        /// so "1.2" and "1.2.0" count as different.
        /// </summary>
        protected abstract string PrivacyPolicyVersion { get; }

        protected abstract string TermsOfUseVersion { get; }

        /// <summary>
        /// Set only after the user accepts within this instance; until then it stays null.
        /// </summary>
        public string AcceptedPrivacyPolicyVersion { get; private set; }

        public string AcceptedTermsOfUseVersion { get; private set; }

        protected LegalTextsServiceBase()
        {
            // Resources are taken from the entry assembly, the application's executable, so the
            // PDFs must be embedded there and not in this library.
            _allResourceStrings = new List<string>(Assembly.GetEntryAssembly().GetManifestResourceNames()
                .Where(x => x.EndsWith(Extension)));
        }

        public void ShowTermsOfUseNoButtons(CultureInfo selectedLanguage, Window owner)
        {
            string tos = GetFileLocation(GetFileName(selectedLanguage, TermsOfUseFilenameWithoutExt), owner);

            // The window is sized from the primary screen: on 1920×1080 the width is 960 and the
            // height is (1080/4 truncated = 270) × 3 = 810.
            var view = new AcceptConditions
            {
                Title = SoftwareTexts.T_TermsOfUse,
                PdfFileSource = tos,
                CloseButtonText = SoftwareTexts.T_Close,
                HideButtons = true,
                Width = (int)(SystemParameters.PrimaryScreenWidth / 2),
                Height = ((int)(SystemParameters.PrimaryScreenHeight / 4)) * 3,
                Owner = owner
            };
            // Show is non-modal, so this method returns at once and records no acceptance; only
            // the close button is offered.
            view.Show();
        }

        public void ShowPrivacyPolicyNoButtons(CultureInfo selectedLanguage, Window owner)
        {
            string pp = GetFileLocation(GetFileName(selectedLanguage, PrivacyPolicyFilenameWithoutExt), owner);

            var view = new AcceptConditions
            {
                Title = SoftwareTexts.T_PrivacyPolicy,
                PdfFileSource = pp,
                CloseButtonText = SoftwareTexts.T_Close,
                HideButtons = true,
                Width = (int)(SystemParameters.PrimaryScreenWidth / 2),
                Height = ((int)(SystemParameters.PrimaryScreenHeight / 4)) * 3,
                
                Owner = owner
            };
            view.Show();
        }

        /// <summary>
        /// The terms of use are checked first; if they are rejected, the method returns early, the
        /// privacy policy is never shown, and both outputs stay null. If only the privacy policy is
        /// rejected, the terms version is output and the privacy output stays null. A version that
        /// is already current passes through unchanged. The language comes from
        /// LocalizationService, not from a parameter.
        /// </summary>
        public void CheckAcceptanceState(string currentAcceptedVersionTermsOfUse, string currentAcceptedVersionPrivacyPolicy, Window owner, out string acceptedVersionTermsOfUse, out string acceptedVersionPrivacyPolicy)
        {
            acceptedVersionTermsOfUse = null;
            acceptedVersionPrivacyPolicy = null;
            
            var language = LocalizationService.Instance.CurrentCulture;

            var isCurrentTermsOfUseVersionAlreadyAccepted = IsCurrentTermsOfUseVersionAlreadyAccepted(currentAcceptedVersionTermsOfUse);
            if (!isCurrentTermsOfUseVersionAlreadyAccepted)
            {
               // On acceptance, the helper stores TermsOfUseVersion in AcceptedTermsOfUseVersion,
               // which is copied into the output below.
               var  isTermsOfUseAccepted = ShowTermsOfUseIfNotAcceptedOrOlder(currentAcceptedVersionTermsOfUse, owner, language);
               if (isTermsOfUseAccepted)
               {
                    acceptedVersionTermsOfUse = AcceptedTermsOfUseVersion;
                }
                else
               {
                    ShutDownApplication();
                    return;
               }
            }
            else
            {
                acceptedVersionTermsOfUse = currentAcceptedVersionTermsOfUse;
            }

            var isCurrentPrivacyPolicyVersionAlreadyAccepted = IsCurrentPrivacyPolicyVersionAlreadyAccepted(currentAcceptedVersionPrivacyPolicy);
            if (!isCurrentPrivacyPolicyVersionAlreadyAccepted)
            {
                var isPrivacyPolicyAccepted = ShowPrivacyPolicyIfNotAcceptedOrOlder(currentAcceptedVersionPrivacyPolicy, owner, language);
                if (isPrivacyPolicyAccepted)
                {
                    acceptedVersionPrivacyPolicy = AcceptedPrivacyPolicyVersion;
                }
                else
                {
                    ShutDownApplication();
                }
            }
            else
            {
                acceptedVersionPrivacyPolicy = currentAcceptedVersionPrivacyPolicy;
            }
        }

        /// <summary>
        /// Null or empty means nothing has been accepted yet, so the dialog will be shown.
        /// </summary>
        private bool IsCurrentPrivacyPolicyVersionAlreadyAccepted(string acceptedVersion)
        {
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

        /// <summary>
        /// When reached from CheckAcceptanceState this condition is always true, because that
        /// method calls it only for a version that is not current.
        /// </summary>
        private bool ShowPrivacyPolicyIfNotAcceptedOrOlder(string acceptedVersion, Window owner, CultureInfo language)
        {
            bool result = false;
            if (string.IsNullOrEmpty(acceptedVersion) || !IsCurrentPrivacyPolicyVersionAlreadyAccepted(acceptedVersion))
            {
                result = ShowPrivacyPolicy(language, owner);
                if (result)
                {
                    AcceptedPrivacyPolicyVersion = PrivacyPolicyVersion;
                }
            }

            return result;
        }

        /// <summary>
        /// FileMode.Create truncates any earlier copy, so the file is rewritten on every call.
        /// Errors while creating or copying are shown in a message box owned by view and then
        /// swallowed, and the caller still uses the path.
        /// </summary>
        private void WriteResourceToFile(string resourceName, string fileName, Window view)
        {
            using (var resource = Assembly.GetEntryAssembly().GetManifestResourceStream(resourceName))
            {
                try
                {
                    using (var file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        resource.CopyTo(file);
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.ShowError(view, ex);
                }
            }
        }

        private bool ShowTermsOfUseIfNotAcceptedOrOlder(string acceptedVersion, Window owner, CultureInfo language)
        {
            bool result = false;
            if (string.IsNullOrEmpty(acceptedVersion) || !IsCurrentTermsOfUseVersionAlreadyAccepted(acceptedVersion))
            {
                result = ShowTermsOfUse(language, owner);
                if (result)
                {
                    AcceptedTermsOfUseVersion = TermsOfUseVersion;
                }
            }

            return result;
        }

        /// <summary>
        /// Example: "de-AT" is neither "de" nor "en", and its parent is "de", so it gives
        /// "TermsOfUse_de.pdf"; "fr-FR" has parent "fr" and falls back to "TermsOfUse_en.pdf".
        /// </summary>
        private string GetFileName(CultureInfo selectedLanguage, string fileNameWithOutExtension)
        {
            string filename;
            if (selectedLanguage.Name == AppendixGerman || selectedLanguage.Name == AppendixEnglish)
            {
                filename = selectedLanguage.Name;
            }
            else
            {
                filename = selectedLanguage.Parent.Name.ToLower() != AppendixGerman.ToLower()
                    ? AppendixEnglish
                    : AppendixGerman;
            }

            var sb = new StringBuilder();
            sb.Append(fileNameWithOutExtension);
            sb.Append("_");
            sb.Append(filename);
            sb.Append(Extension);

            return sb.ToString();
        }

        /// <summary>
        /// The window is modal and topmost, and the result of WindowHelper.ShowWindowModal is taken
        /// as the acceptance decision.
        /// </summary>
        private bool ShowPrivacyPolicy(CultureInfo language, Window owner)
        {
            string pp = GetFileLocation(GetFileName(language, PrivacyPolicyFilenameWithoutExt), owner);

            var view = new AcceptConditions
            {
                AcceptButtonText = SoftwareTexts.T_Accept,
                RejectButtonText = SoftwareTexts.T_Reject,
                CheckBoxText = SoftwareTexts.T_PrivacyPolicyReadAndAccept,
                Title = SoftwareTexts.T_PrivacyPolicy,
                PdfFileSource = pp,
                Topmost = true,
                Width = (int)(SystemParameters.PrimaryScreenWidth / 2),
                Height = ((int)(SystemParameters.PrimaryScreenHeight / 4)) * 3,
                Language = GetXmlLanguage(language),
                Owner = owner
            };

            return WindowHelper.ShowWindowModal(owner, view);
        }

        /// <summary>
        /// The folder is created before the lookup, which picks the first embedded name containing
        /// fileName as a substring, so "PrivacyPolicy_en.pdf" matches a namespace-prefixed resource
        /// ending in that name. With no match, FileNotFoundException is thrown before anything is
        /// written.
        /// </summary>
        private string GetFileLocation(string fileName, Window view)
        {
            string fileLocation = Path.Combine(SpecialFolders.RoamingLegalTextsPath, fileName);

            if (!Directory.Exists(SpecialFolders.RoamingLegalTextsPath))
            {
                Directory.CreateDirectory(SpecialFolders.RoamingLegalTextsPath);
            }

            var stringInAssembly = _allResourceStrings.FirstOrDefault(x => x.Contains(fileName));
            if (stringInAssembly == null)
            {
                throw new FileNotFoundException($"Legal Text {fileName} not found in assembly!");
            }

            WriteResourceToFile(stringInAssembly, fileLocation, view);

            return fileLocation;
        }

        /// <summary>
        /// Mirrors ShowPrivacyPolicy for the terms of use, with the same sizing, topmost flag and
        /// language mapping.
        /// </summary>
        private bool ShowTermsOfUse(CultureInfo language, Window owner)
        {
            string tos = GetFileLocation(GetFileName(language, TermsOfUseFilenameWithoutExt), owner);

            var view = new AcceptConditions
            {
                AcceptButtonText = SoftwareTexts.T_Accept,
                RejectButtonText = SoftwareTexts.T_Reject,
                CheckBoxText = SoftwareTexts.T_TermsOfUseReadAndAccept,
                Title = SoftwareTexts.T_TermsOfUse,
                PdfFileSource = tos,
                Topmost = true,
                Width = (int)(SystemParameters.PrimaryScreenWidth / 2),
                Height = ((int)(SystemParameters.PrimaryScreenHeight / 4)) * 3,
                Language = GetXmlLanguage(language)
            };

            return WindowHelper.ShowWindowModal(owner, view);
        }

        /// <summary>
        /// The warning is owned by the main window rather than by the legal-text window; Shutdown
        /// is called only after the user dismisses it.
        /// </summary>
        private void ShutDownApplication()
        {
            var text = GetShutDownText();
            var title = SoftwareTexts.T_Warning;

            MessageBoxEx.Show(Application.Current.MainWindow, text, title, MessageBoxButton.OK,
                MessageBoxImage.Warning);
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Supplies the warning text shown just before shutdown.
        /// </summary>
        protected abstract string GetShutDownText();

        /// <summary>
        /// When the culture's LCID is 127, the tag "de" is used instead of the culture's IETF tag.
        /// </summary>
        private XmlLanguage GetXmlLanguage(CultureInfo culture)
        {
          return XmlLanguage.GetLanguage(culture.LCID == 127 ? AppendixGerman : culture.IetfLanguageTag);
        }
    }
}
