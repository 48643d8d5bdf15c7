namespace Alrinia.FX.App.Common.Ui.UserControls.SplashScreen
{
    /// <summary>
    /// A splash window of its own (not the start-up splash), e.g. while a long file is loaded:
    /// set the texts, then <see cref="ShowSplash"/> and later <see cref="CloseSplash"/>.
    /// </summary>
    public class SplashScreenController
    {
        private readonly SplashScreenWindowViewModel _viewModel = new SplashScreenWindowViewModel();

        public string Title { get; set; }

        /// <summary>
        /// True shows a running bar, for work whose length is not known.
        /// </summary>
        public bool IsIndeterminate { get; set; }

        /// <summary>
        /// True shows the program's splash image (the one the start-up splash uses) behind the text.
        /// </summary>
        public bool ShowLogo { get; set; }

        public void ShowSplash()
        {
            _viewModel.Title = Title;
            _viewModel.IsIndeterminate = IsIndeterminate;
            _viewModel.BackgroundImage = ShowLogo ? SplashScreenControllerSingleton.Instance.ViewModel.BackgroundImage : null;
            _viewModel.ShowSplash();
        }

        public void CloseSplash()
        {
            _viewModel.CloseSplash();
        }
    }
}
