/*
 * Code-behind for the OTA update window: its constructor takes the view model, rejects null with
 * ArgumentNullException, keeps the view model in a field and then loads the XAML layout.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.OtaUpdate
{
    /// <summary>
    /// Interaktionslogik für OtaUpdateWindow.xaml
    /// </summary>
    public partial class OtaUpdateWindow : BaseWindowCard
    {
        private readonly OtaUpdateViewModel _viewModel;

        public OtaUpdateWindow(OtaUpdateViewModel viewModel)
        {
            _viewModel = viewModel ?? throw new ArgumentNullException(nameof(viewModel));
            InitializeComponent();
        }
    }
}
