/*
 * Hosts the process-controller view model in a window: it creates the view model with the window's
 * View, initializes the service after the view loads, and disposes the view model when the view
 * closes.
 */
using System.Threading.Tasks;
using Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.Services;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.ViewModels {
    public class ProcessControllerWindowViewModel : BaseWindowViewModel {
        public ProcessControllerViewModel ProcessControllerViewModel { get; }

        public ProcessControllerWindowViewModel(ProcessControllerService processControllerService) {
            ProcessControllerViewModel = new ProcessControllerViewModel(processControllerService, View);
        }

        protected override void OnViewLoaded() {
            // Init runs on the thread pool and is not awaited, so loading does not block the UI
            // thread.
            Task.Run(async () => {
                await ProcessControllerViewModel.Init();
            });
        }

        protected override void OnViewClosed() {
            ProcessControllerViewModel?.Dispose();
        }
    }
}
