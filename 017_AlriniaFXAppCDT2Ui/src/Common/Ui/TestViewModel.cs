/*
 * Minimal window view model with one lazily created relay command whose action does nothing;
 * TestWindow uses it as its DataContext.
 */
using System.Windows.Controls;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    public class TestViewModel : BaseWindowViewModel
    {
        #region Fields and Properties

        private RelayCommand _additionalCmd;
        public RelayCommand AdditionalCmd => _additionalCmd ?? (_additionalCmd = new RelayCommand(Additional));

        #endregion

        #region Private methods
        private void Additional()
        {
        }
        #endregion
    }
}
