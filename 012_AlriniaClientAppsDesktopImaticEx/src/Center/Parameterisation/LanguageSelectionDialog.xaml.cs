using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation
{
    /// <summary>
    /// Lets the user pick the language of a printout. DialogResult is true after OK with a language
    /// selected; SelectedLanguage then holds it.
    /// </summary>
    public partial class LanguageSelectionDialog : BaseWindow
    {
        private LanguageSelectionDialog(string title, List<LanguageWrapper> languages, LanguageType selectedLanguageType)
        {
            InitializeComponent();

            Title = title;
            Languages = languages;
            // The preselected language, or the first one when it is not offered.
            SelectedLanguage = languages.FirstOrDefault(x => x.LanguageType == selectedLanguageType) ?? languages.FirstOrDefault();
            DataContext = this;
        }

        public List<LanguageWrapper> Languages { get; }

        public LanguageWrapper SelectedLanguage { get; set; }

        /// <summary>
        /// Shows the dialog modally over owner and returns it once it is closed.
        /// </summary>
        public static LanguageSelectionDialog Show(Window owner, string title, List<LanguageWrapper> languages, LanguageType selectedLanguageType)
        {
            var dialog = new LanguageSelectionDialog(title, languages, selectedLanguageType) { Owner = owner };
            dialog.ShowDialog();
            return dialog;
        }

        private void OkButtonOnClick(object sender, RoutedEventArgs e)
        {
            if (SelectedLanguage != null)
            {
                DialogResult = true;
            }
        }
    }
}
