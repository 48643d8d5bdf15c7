using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Helper
{
    /// <summary>
    /// Shared commands.
    /// </summary>
    public static class CommandHelper
    {
        /// <summary>
        /// Command that does nothing, for items created without a command.
        /// </summary>
        public static ICommand EmptyCommand { get; } = new RelayCommand(() => { });
    }
}
