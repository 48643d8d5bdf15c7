/*
 * Closes this message-box window when its FaultResetRequestViewModel raises RequestClose. Each
 * DataContext change attaches the close handler to a new view model. The handler detaches itself
 * after closing, so the view model cannot close the window a second time. When the context changes
 * to anything that is not such a view model, the handler is removed from the previous one.
 */
using GalaSoft.MvvmLight.Messaging;
using System;
using Alrinia.FX.App.CDT.Settings.Connection.View;

namespace Alrinia.FX.App.CDT2.Ui.CommonTemplates.FaultResetRequest
{
    /// <summary>
    /// Interaction logic for FaultResetRequestView.xaml
    /// </summary>
    public partial class FaultResetRequestView : MessageBoxViewBase
    {
        public FaultResetRequestView()
        {
            InitializeComponent();

            // Nothing is attached here, because the DataContext is usually assigned after
            // construction and the subscription happens in OnDataContextChanged.
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            var faultResetRequestViewModel = DataContext as FaultResetRequestViewModel;

            void HandleRequestClose(object? _, EventArgs __)
            {
                Close();
                // After Close the DataContext is still the view model, so the handler can
                // unsubscribe itself here.
                if (DataContext is FaultResetRequestViewModel faultResetRequestViewModelOldDataContext)
                {
                    faultResetRequestViewModelOldDataContext.RequestClose -= HandleRequestClose;
                }
            }

            // on new instantiation
            if (faultResetRequestViewModel is not null)
            {
                ((FaultResetRequestViewModel)DataContext).RequestClose += HandleRequestClose;
            } // on instantiation of same resetRequestView
            else
            {
                // Reached when the new context is null or of another type; e.OldValue holds the
                // view model being replaced.
                if (e.OldValue is FaultResetRequestViewModel faultResetRequestViewModelOldDataContext)
                {
                    faultResetRequestViewModelOldDataContext.RequestClose -= HandleRequestClose;
                }
            }
        }

    }
}
