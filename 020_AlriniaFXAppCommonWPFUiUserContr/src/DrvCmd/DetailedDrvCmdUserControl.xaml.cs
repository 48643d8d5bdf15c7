/*
 * Shows a DrvCmdViewModel through a ViewModel dependency property that overrides the base
 * control's ViewModel. Each time that property changes, a static callback makes the new view model
 * the DataContext of DropDownGrid, so the grid's bindings follow the current model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Xceed.Wpf.Toolkit;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.DrvCmd
{
    /// <summary>
    /// Interaction logic for DetailedDrvCmdUserControl.xaml
    /// </summary>
    public partial class DetailedDrvCmdUserControl : TextEditUserControl
    {
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(DrvCmdViewModel), typeof(DetailedDrvCmdUserControl), new PropertyMetadata(OnPropertyChanged));

        public DetailedDrvCmdUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every change of ViewModel, including the first assignment, and throws
        /// InvalidOperationException if the sender is not this control.
        /// </summary>
        private static void OnPropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            DetailedDrvCmdUserControl you = d as DetailedDrvCmdUserControl;
            if (!(d is DetailedDrvCmdUserControl))
                throw new InvalidOperationException("No BitStringUserControl");

            // Clearing the property yields null here, which also clears the grid's DataContext.
            DrvCmdViewModel newValue = e.NewValue as DrvCmdViewModel;
           
            you.DropDownGrid.DataContext = newValue;
        }

        public override BaseViewModel ViewModel
        {
            get => (DrvCmdViewModel) GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }
    }
}
