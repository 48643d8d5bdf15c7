using System;

namespace Alrinia.FX.App.Common.Ui.UserControls.SplashScreen
{
    /// <summary>
    /// The one splash screen of the process; its view model shows, updates and closes it.
    /// </summary>
    public sealed class SplashScreenControllerSingleton
    {
        private static readonly Lazy<SplashScreenControllerSingleton> LazyInstance = new(() => new SplashScreenControllerSingleton());

        public static SplashScreenControllerSingleton Instance => LazyInstance.Value;

        private SplashScreenControllerSingleton()
        {
        }

        public SplashScreenWindowViewModel ViewModel { get; } = new SplashScreenWindowViewModel();
    }
}
