using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.FX.App.Common.Ui.Window.Base
{
    /// <summary>
    /// Window base of the CDT2 screens: a BaseWindowViewModel data context gets this window as its
    /// View and is told when the window has loaded, is closing (it may keep the window open) and
    /// has closed.
    /// </summary>
    public class BaseWindow : System.Windows.Window
    {
        /// <summary>
        /// Set once OnViewClosing of the view model has agreed, so the close that follows is not
        /// asked again.
        /// </summary>
        private bool _closeConfirmed;

        /// <summary>
        /// Identifies this window instance in the view usage statistics (open and close events).
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        /// <summary>
        /// True once the window has closed.
        /// </summary>
        public bool IsClosed { get; private set; }

        public BaseWindow()
        {
            // The icon is read once at construction, so IconSelector.IconPath must be set before
            // the first window is created to take effect.
            if (IconSelector.IconPath != null)
            {
                Icon = new ImageSourceConverter().ConvertFromString(IconSelector.IconPath) as ImageSource;
            }

            DataContextChanged += OnDataContextChanged;
            Loaded += OnLoaded;
            Closing += OnClosing;
            Closed += OnClosed;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is BaseWindowViewModel viewModel)
            {
                viewModel.View = this;
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            (DataContext as BaseWindowViewModel)?.OnViewLoadedBase();
        }

        /// <summary>
        /// Asks the view model whether the window may close. An answer that is not ready at once
        /// keeps the window open until it comes; on true the window is closed again with the
        /// dialog result it was closing with.
        /// </summary>
        private async void OnClosing(object sender, CancelEventArgs e)
        {
            if (_closeConfirmed || !(DataContext is BaseWindowViewModel viewModel))
            {
                return;
            }

            var closingTask = viewModel.OnViewClosingBase();
            if (closingTask.IsCompleted)
            {
                e.Cancel = !closingTask.Result;
                return;
            }

            // WPF clears the dialog result of a cancelled close, so it is kept here first.
            bool? dialogResult = IsShownModal() ? DialogResult : null;
            e.Cancel = true;

            if (!await closingTask)
            {
                return;
            }

            _closeConfirmed = true;
            if (dialogResult.HasValue && IsShownModal())
            {
                DialogResult = dialogResult;
            }
            else
            {
                Close();
            }
        }

        private void OnClosed(object sender, EventArgs e)
        {
            IsClosed = true;
            (DataContext as BaseWindowViewModel)?.OnViewClosedBase();
        }

        /// <summary>
        /// True while the window runs inside ShowDialog (WPF's private _showingAsDialog flag);
        /// DialogResult may be set only then.
        /// </summary>
        internal bool IsShownModal()
        {
            var field = typeof(System.Windows.Window).GetField("_showingAsDialog", BindingFlags.Instance | BindingFlags.NonPublic);
            return field != null && (bool)field.GetValue(this);
        }
    }
}
