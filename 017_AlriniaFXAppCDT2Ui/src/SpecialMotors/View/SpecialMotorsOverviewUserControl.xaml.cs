/*
 * Code-behind for the special motors overview document. It starts loading the embedded motors once
 * the control has loaded and its DataContext is available.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.SpecialMotors.ViewModel;
using Alrinia.FX.App.CDT2.Ui.SpecialMotors.View;

using System;
using System.Windows;


using Alrinia.FX.App.CDT2.Ui.SpecialMotors.View.Ribbon;

namespace Alrinia.FX.App.CDT2.Ui.SpecialMotors.View
{
    public partial class SpecialMotorsOverviewUserControl : DockDocumentControlBase
    {
        private SpecialMotorsOverviewViewModel? _viewModel;

        public SpecialMotorsOverviewUserControl()
        {
            InitializeComponent();
            Loaded += OnLoaded;
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            _viewModel = DataContext as SpecialMotorsOverviewViewModel;
            // Loading runs only when the DataContext is a SpecialMotorsOverviewViewModel with a
            // non-null RenlanixService; otherwise nothing happens and no error is raised.
            if (_viewModel?.RenlanixService != null)
            {
                await _viewModel.LoadEmbeddedMotors();
            }
        }
    }
}
