/*
 * Base WPF window that applies shared defaults: centred on its owner, resizable with a grip, and a
 * minimum size of 600 by 300. It loads the shared template dictionary that derived windows read
 * their templates from. The window's Loaded, Closed and DataContextChanged events are forwarded to
 * the hooks of a BaseWindowViewModel, but only when the current DataContext is one.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using GalaSoft.MvvmLight.CommandWpf;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Base{
    public class BaseWindow : Window
    {
        /// <summary>
        /// A fresh identifier per window instance; it can be overwritten by callers.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        protected ResourceDictionary BaseTemplatesResourceDict { get; }

        public BaseWindow()
        {
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Background           = Brushes.WhiteSmoke;
            UseLayoutRounding    = true;
            ResizeMode           = ResizeMode.CanResizeWithGrip;
            WindowState          = WindowState.Normal;
            MinWidth             = 600;
            MinHeight            = 300;

            // The pack URI is built from the assembly containing this class, not the entry
            // assembly, so BaseTemplates.xaml resolves even when another application hosts these
            // windows. Base constructors run first, so derived constructors can already look up
            // templates here.
            BaseTemplatesResourceDict = new ResourceDictionary
            {
                Source = new Uri(
                  "pack://application:,,,/" + Assembly.GetExecutingAssembly().GetName().Name +
                  ";component/Base/BaseTemplates.xaml", UriKind.RelativeOrAbsolute)
            };

            Loaded            += OnLoaded;
            Closed            += OnClosed;
            DataContextChanged += OnDataContextChanged;
            // Read once per construction, so IconPath must be set before a window is created.
            // Changing it later does not affect windows that already exist.
            if(IconSelector.IconPath != null){
                Icon = new ImageSourceConverter().ConvertFromString(IconSelector.IconPath) as ImageSource;
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs e){
            BaseWindowViewModel viewModel = DataContext as BaseWindowViewModel;
            if (viewModel != null)
            {
                viewModel.OnLoadedBase();
            }
        }

        private void OnClosed(object sender, EventArgs e){
            // Hands focus back to the owning window so it does not stay behind other applications
            // after a child closes.
            Owner?.Activate();
            
            BaseWindowViewModel viewModel = DataContext as BaseWindowViewModel;
            // On close the view model is disposed through OnClosedBase, so one view model serves a
            // single window lifetime.
            if (viewModel != null)
            {
                viewModel.OnClosedBase();
            }
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e){
            BaseWindowViewModel viewModel = DataContext as BaseWindowViewModel;
            if (viewModel != null)
            {
                viewModel.OnDataContextChangedBase();
            }
        }
    }
}
