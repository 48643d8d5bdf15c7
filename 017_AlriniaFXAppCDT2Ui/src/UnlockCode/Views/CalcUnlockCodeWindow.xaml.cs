using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.UnlockCode.ViewModels;

namespace Alrinia.FX.App.CDT2.Ui.UnlockCode.Views
{
    public partial class CalcUnlockCodeWindow : CDT2WindowBase
    {
        /// <summary>
        /// Matches any non-digit character. Input that contains one is rejected in
        /// NumberTextBox_OnPreviewTextInput.
        /// </summary>
        private readonly Regex _onlyNumberRegex = new Regex("[^0-9]");

        public CalcUnlockCodeWindow()
        {
            InitializeComponent();
        }


        private void NumberTextBox_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = _onlyNumberRegex.IsMatch(e.Text);
        }

        /// <summary>
        /// Space does not always reach PreviewTextInput, so it is blocked here as a key instead.
        /// </summary>
        private void NumberTextBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Space)
            {
                return;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Space darf nicht eingegeben werden, wenn vor dem Cursor in der Zeile ein Separator existiert.
        /// </summary>
        private void LinesTextBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            //Space nicht durchlassen, wenn es nach einem Separator ist
            if (e.Key != Key.Space)
            {
                return;
            }

            CheckValidSeparator(sender, e);
        }

        private void LinesTextBox_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            //Enter ist sonderfall
            if (e.Text.Length <= 0)
            {
                return;
            }

            //Separator dürfen nur am Zeilenende eingegeben werden
            if (CalcUnlockCodeViewModel.Separators.All(x => x != e.Text[0]))
            {
                return;
            }

            CheckValidSeparator(sender, e);
        }

        /// <summary>
        /// Lehnt die Eingabe ab, wenn der Cursor am Zeilenanfang steht oder in der Zeile vor dem Cursor bereits ein Separator steht.
        /// </summary>
        private static void CheckValidSeparator(object sender, RoutedEventArgs e)
        {

            // This rule only applies to line models that allow separators. Otherwise the input is
            // left to pass.
            if (sender is Control { DataContext: LinesViewModel { AllowSeparators: false } })
            {
                return;
            }

            var tb = (TextBox)sender;

            // Scans backwards from the character just before the caret to the start of the current
            // line.
            var ii = tb.CaretIndex - 1;

            while (ii >= 0)
            {
                // The caret is directly after a line break, meaning the start of a line, so the
                // input is rejected.
                if (tb.Text[ii] == '\n' && ii == tb.CaretIndex - 1)
                {
                    e.Handled = true;
                    break;
                }

                // An earlier line break ends the scan without finding a separator on this line, so
                // the input is allowed.
                if (tb.Text[ii] == '\n')
                {
                    break;
                }

                if (CalcUnlockCodeViewModel.Separators.Any(x => x == tb.Text[ii]))
                {
                    e.Handled = true;
                    break;
                }

                ii--;
            }
        }
    }
}
