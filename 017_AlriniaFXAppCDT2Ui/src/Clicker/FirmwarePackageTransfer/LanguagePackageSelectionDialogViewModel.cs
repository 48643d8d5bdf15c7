/*
 * Lists the language text files found in one folder as selectable packages and keeps a formatted
 * total size of the selected ones for the view. The constructor builds the list once, subscribes
 * to each package's change notifications and computes the first total. Any later change to
 * IsSelected recomputes the total, and closing the view unsubscribes from every package. Each file
 * is named after the culture its number maps to. TEXT01.BIN and TEXT02.BIN are preselected and
 * mandatory, a package whose language matches the current UI language is also preselected, and
 * TEXT00.BIN sorts last.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Common.Service.Renlanix.Language;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Language;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;
using Alrinia.FX.App.Common.Ui.Window.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.FirmwarePackageTransfer
{
    public class LanguagePackageSelectionDialogViewModel : BaseWindowViewModel
    {
        /// <summary>
        /// Unanchored pattern; the listing anchors it and escapes its dot, so only names such as
        /// TEXT07.BIN are listed.
        /// </summary>
        public const string LanguageBinFileFilter = "TEXT[0-9][0-9].BIN";

        private string _totalSizeOfSelectedFiles;

        public List<LanguagePackage> LanguagePackages { get; }

        public LanguagePackageSelectionDialogViewModel(string languagePackagesPath)
        {
            LanguagePackages = new List<LanguagePackage>(GetLanguagePackages(languagePackagesPath));

            foreach (var languagePackage in LanguagePackages)
            {
                languagePackage.PropertyChanged += LanguagePackageOnPropertyChanged;
            }

            UpdateTotalSizeOfSelectedFilesInBytes();
        }

        private void LanguagePackageOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only selection changes alter the total; other property notifications are ignored.
            if (e.PropertyName == "IsSelected")
                UpdateTotalSizeOfSelectedFilesInBytes();
        }

        /// <summary>
        /// Removes the handlers the constructor attached, so packages that outlive the dialog no
        /// longer hold a reference to this view model.
        /// </summary>
        protected override Task<bool> OnViewClosing()
        {
            foreach (var languagePackage in LanguagePackages)
            {
                languagePackage.PropertyChanged -= LanguagePackageOnPropertyChanged;
            }

            return Task.FromResult(true);
        }

        private void UpdateTotalSizeOfSelectedFilesInBytes()
        {
            // Sums the byte lengths of the selected packages; with nothing selected the sum is 0.
            TotalSizeOfSelectedFiles = FileSizeCalculator.GetDetailedFileSizeString(LanguagePackages.Where(x => x.IsSelected).Sum(x => x.SizeInBytes), FileSizeUnit.Auto);
        }

        private IEnumerable<LanguagePackage> GetLanguagePackages(string languagePackagesPath)
        {
            // The match is case-sensitive, so text07.bin is not listed, and TEXT7.BIN or
            // TEXT007.BIN fail the two-digit rule.
            var languageFiles = Directory.GetFiles(languagePackagesPath).Where(file => Regex.IsMatch(Path.GetFileName(file), "^" + LanguageBinFileFilter.Replace(".", "\\.") + "$")).ToList();

            var retVal = new List<LanguagePackage>();

            foreach (var file in languageFiles)
            {
                var languageFile = Path.GetFileName(file);

                var isSelected = false;
                var isMandatory = false;
                string name;
                var fileInfo = new FileInfo(file);
                // These two files are preselected and mandatory whatever the culture check below
                // decides.
                if (languageFile == "TEXT01.BIN" || languageFile == "TEXT02.BIN")
                {
                    isSelected = true;
                    isMandatory = true;
                }

                // Strips the prefix to leave the two digits, e.g. TEXT07 gives "07", which
                // int.Parse reads as 7; the filter admits only two digits, so parsing gets a
                // number.
                var tripleDigitNumberAsString = Path.GetFileNameWithoutExtension(file).ToUpper().Replace("TEXT", "");
                var languageNumber = int.Parse(tripleDigitNumberAsString);
                // Number 0 gets no culture lookup and takes the developer-texts label instead.
                if (languageNumber == 0)
                {
                    name = SoftwareTexts.T_FirmwareFilesVersInfo_DeveloperTexts;
                }
                else
                {
                    // A specific culture is reduced to its neutral parent, e.g. de-DE to de, so
                    // the name and the UI comparison use the language alone; a culture whose
                    // parent is already invariant is kept as is.
                    var cultureInfo = RenlanixLanguageTypeHelper.GetCultureInfo(languageNumber);
                    if (!Equals(cultureInfo.Parent, CultureInfo.InvariantCulture))
                        cultureInfo = cultureInfo.Parent;

                    var englishText = cultureInfo.EnglishName;
                    var nativeText = cultureInfo.NativeName;

                    name = englishText + " / " + nativeText;

                    var uiCulture = CultureInfo.CurrentUICulture;
                    if (!Equals(uiCulture.Parent, CultureInfo.InvariantCulture))
                        uiCulture = uiCulture.Parent;

                    // Both sides are reduced the same way, so a de-AT UI preselects the de
                    // package.
                    if (Equals(cultureInfo, uiCulture))
                        isSelected = true;
                }

                retVal.Add(new LanguagePackage
                {
                    IsSelected = isSelected,
                    IsMandatory = isMandatory,
                    Name = name,
                    SizeInBytes = fileInfo.Length,
                    FilePath = file,
                    FileName = languageFile
                });
            }

            // false sorts before true, so TEXT00.BIN goes last; within each group mandatory, then
            // selected packages come first.
            return retVal.OrderBy(x => x.FileName == "TEXT00.BIN")
                         .ThenByDescending(x => x.IsMandatory)
                         .ThenByDescending(x => x.IsSelected);
        }

        public string TotalSizeOfSelectedFiles
        {
            get => _totalSizeOfSelectedFiles;
            set
            {
                // Skipping an equal value avoids a change notification when the total text is
                // unchanged.
                if (value == _totalSizeOfSelectedFiles)
                    return;

                _totalSizeOfSelectedFiles = value;
                RaisePropertyChanged();
            }
        }
    }
}
