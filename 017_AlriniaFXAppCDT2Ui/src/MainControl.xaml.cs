using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.Common.Ui;
using Alrinia.FX.App.Common.Ui.Settings;

namespace Alrinia.FX.App.CDT2.Ui
{
    /// <summary>
    ///     Interaction logic for MainControl.xaml
    /// </summary>
    public partial class MainControl : UserControl
    {
        public MainControl()
        {
            InitializeComponent();
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing keeps the handler from being attached again if the control is unloaded
            // and loaded a second time.
            Loaded -= OnLoaded;
            // The slider shows the current scale in percent (set by the start) and follows it when
            // Options or a double click changes it.
            ScaleSlider.Value = ApplicationWideSettings.Instance.Scale * 100;
            ApplicationWideSettings.Instance.PropertyChanged += ApplicationWideSettingsOnPropertyChanged;
            ScaleSlider.ValueChanged += ScaleSliderOnValueChanged;
        }

        private void ApplicationWideSettingsOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ApplicationWideSettings.Scale))
            {
                // A scale set elsewhere only moves the slider: Options stores its own (its reset
                // only when confirmed), and the slider's handler stores the user's moves.
                ScaleSlider.ValueChanged -= ScaleSliderOnValueChanged;
                ScaleSlider.Value = ApplicationWideSettings.Instance.Scale * 100;
                ScaleSlider.ValueChanged += ScaleSliderOnValueChanged;
            }
        }

        private void ScaleSliderOnValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!ViewModelLocator.Instance.InitCompleted)
            {
                // For some strange reasons the value is changed to its default of 100 (like right after initialization)
                // after the settings are already loaded. Therefore not storing in that case.
                return;
            }
            
            var settings = ViewModelLocator.Instance.Settings;

            // Reloading first means the comparison and the save start from the stored settings,
            // not from a stale copy.
            settings.Reload();

            // The slider works in percent while FontScale is a factor, so a slider value of 125 is
            // stored as 1.25.
            var newFontScale = e.NewValue / 100;
            // The main content is scaled by the application-wide scale.
            ApplicationWideSettings.Instance.Scale = newFontScale;
            // Saving is skipped when the scale is unchanged, so repeated identical values do not
            // rewrite the settings.
            if (System.Math.Abs(settings.UserSettings.FontScale - newFontScale) > double.Epsilon)
            {
                settings.UserSettings.FontScale = newFontScale;
                
                // Store in UserSettings
                settings.Save();
            }
            
            // The ribbon is refreshed even when nothing was saved.
            RefreshRibbon();
        }
        
        private void ScaleSlider_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The reset is a move of the slider, so its handler stores it like any other.
            ScaleSlider.Value = 100;
            ApplicationWideSettings.Instance.Scale = 1;
            RefreshRibbon();
        }
        
        /// <summary>
        /// ContextIdle runs the re-merge only after pending layout and rendering work is done.
        /// </summary>
        private void RefreshRibbon()
        {
            // Force the RibbonControl to refresh its toolbar elements by calling the RequestReMerge method.
            // Further call this refresh at the very last moment to be sure that everything is considered.
            Dispatcher.BeginInvoke(() =>
            {
                Ribbon1.RibbonControl.RequestReMerge();
            }, DispatcherPriority.ContextIdle);  
        }
    }
}
