using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.Common.Ui.UserControls.SplashScreen
{
    /// <summary>
    /// Texts, layout and progress of the splash screen. The splash window runs on its own UI
    /// thread, so it keeps painting while the application's thread is busy starting up; brushes
    /// and images given to it must be frozen.
    /// </summary>
    public class SplashScreenWindowViewModel : ViewModelBase
    {
        private readonly object _lock = new object();
        private SplashScreenWindow _window;
        private Dispatcher _windowDispatcher;

        private string _title;
        private string _version;
        private double _progress;
        private ImageSource _backgroundImage;
        private Thickness _progressPosition = new Thickness(20, 0, 20, 40);
        private Thickness _titlePosition = new Thickness(20, 20, 0, 0);
        private Thickness _versionPosition = new Thickness(0, 0, 10, 10);
        private double _titleFontSize = 16;
        private FontWeight _titleFontWeight = FontWeights.Bold;
        private Brush _titleBrush = Brushes.Black;
        private Brush _versionBrush = Brushes.Black;
        private bool _isIndeterminate;

        public string Title { get => _title; set => Set(nameof(Title), ref _title, value); }

        public string Version { get => _version; set => Set(nameof(Version), ref _version, value); }

        /// <summary>
        /// Progress in percent, 0 to 100.
        /// </summary>
        public double Progress { get => _progress; set => Set(nameof(Progress), ref _progress, value); }

        public ImageSource BackgroundImage { get => _backgroundImage; set => Set(nameof(BackgroundImage), ref _backgroundImage, value); }

        public Thickness ProgressPosition { get => _progressPosition; set => Set(nameof(ProgressPosition), ref _progressPosition, value); }

        public Thickness TitlePosition { get => _titlePosition; set => Set(nameof(TitlePosition), ref _titlePosition, value); }

        public Thickness VersionPosition { get => _versionPosition; set => Set(nameof(VersionPosition), ref _versionPosition, value); }

        public double TitleFontSize { get => _titleFontSize; set => Set(nameof(TitleFontSize), ref _titleFontSize, value); }

        public FontWeight TitleFontWeight { get => _titleFontWeight; set => Set(nameof(TitleFontWeight), ref _titleFontWeight, value); }

        public Brush TitleBrush { get => _titleBrush; set => Set(nameof(TitleBrush), ref _titleBrush, value); }

        public Brush VersionBrush { get => _versionBrush; set => Set(nameof(VersionBrush), ref _versionBrush, value); }

        /// <summary>
        /// True shows a running bar instead of the progress value.
        /// </summary>
        public bool IsIndeterminate { get => _isIndeterminate; set => Set(nameof(IsIndeterminate), ref _isIndeterminate, value); }

        /// <summary>
        /// Opens the splash window on a new UI thread; a second call while it is open does
        /// nothing. Returns once the window is shown.
        /// </summary>
        public void ShowSplash()
        {
            lock (_lock)
            {
                if (_window != null)
                {
                    return;
                }

                using var shown = new ManualResetEventSlim();
                var thread = new Thread(() =>
                {
                    _windowDispatcher = Dispatcher.CurrentDispatcher;
                    _window = new SplashScreenWindow { DataContext = this };
                    _window.Closed += (sender, args) => _windowDispatcher.BeginInvokeShutdown(DispatcherPriority.Background);
                    _window.Show();
                    shown.Set();
                    Dispatcher.Run();
                })
                {
                    Name = "SplashScreenThread",
                    IsBackground = true
                };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                shown.Wait();
            }
        }

        /// <summary>
        /// Sets the progress in percent; the bar follows on the splash thread.
        /// </summary>
        public void SetProgress(double progress)
        {
            Progress = progress;
        }

        /// <summary>
        /// Closes the splash window and ends its thread; nothing happens when none is open.
        /// </summary>
        public void CloseSplash()
        {
            lock (_lock)
            {
                if (_window == null)
                {
                    return;
                }

                var window = _window;
                _window = null;
                _windowDispatcher.Invoke(window.Close);
            }
        }
    }
}
