using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Alrinia.FX.App.Common.Ui.UserControls.SplashScreen
{
    /// <summary>
    /// Borderless splash window bound to a SplashScreenWindowViewModel: background image, title,
    /// progress bar and version, each placed by the view model's margins.
    /// </summary>
    internal class SplashScreenWindow : System.Windows.Window
    {
        public SplashScreenWindow()
        {
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ShowInTaskbar = false;
            Topmost = true;
            SizeToContent = SizeToContent.WidthAndHeight;
            MinWidth = 400;
            MinHeight = 250;

            var grid = new Grid();

            var image = new Image { Stretch = System.Windows.Media.Stretch.None };
            image.SetBinding(Image.SourceProperty, new Binding(nameof(SplashScreenWindowViewModel.BackgroundImage)));
            grid.Children.Add(image);

            var title = new TextBlock { HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Top };
            title.SetBinding(TextBlock.TextProperty, new Binding(nameof(SplashScreenWindowViewModel.Title)));
            title.SetBinding(MarginProperty, new Binding(nameof(SplashScreenWindowViewModel.TitlePosition)));
            title.SetBinding(TextBlock.FontSizeProperty, new Binding(nameof(SplashScreenWindowViewModel.TitleFontSize)));
            title.SetBinding(TextBlock.FontWeightProperty, new Binding(nameof(SplashScreenWindowViewModel.TitleFontWeight)));
            title.SetBinding(TextBlock.ForegroundProperty, new Binding(nameof(SplashScreenWindowViewModel.TitleBrush)));
            grid.Children.Add(title);

            var progress = new System.Windows.Controls.ProgressBar { Minimum = 0, Maximum = 100, Height = 6, VerticalAlignment = VerticalAlignment.Top };
            progress.SetBinding(System.Windows.Controls.Primitives.RangeBase.ValueProperty, new Binding(nameof(SplashScreenWindowViewModel.Progress)) { Mode = BindingMode.OneWay });
            progress.SetBinding(MarginProperty, new Binding(nameof(SplashScreenWindowViewModel.ProgressPosition)));
            progress.SetBinding(System.Windows.Controls.ProgressBar.IsIndeterminateProperty, new Binding(nameof(SplashScreenWindowViewModel.IsIndeterminate)) { Mode = BindingMode.OneWay });
            grid.Children.Add(progress);

            var version = new TextBlock { HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Bottom };
            version.SetBinding(TextBlock.TextProperty, new Binding(nameof(SplashScreenWindowViewModel.Version)));
            version.SetBinding(MarginProperty, new Binding(nameof(SplashScreenWindowViewModel.VersionPosition)));
            version.SetBinding(TextBlock.ForegroundProperty, new Binding(nameof(SplashScreenWindowViewModel.VersionBrush)));
            grid.Children.Add(version);

            Content = grid;
        }
    }
}
