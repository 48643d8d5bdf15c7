using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.DataDefinition
{
    /// <summary>
    /// View model over the data definition (parameter set) of a device. It shares the owner's
    /// subject, so it always sees the service of the currently connected device.
    /// </summary>
    public class DataDefinitionViewModel : DisposableReactiveObject
    {
        private MenuViewModel _menuViewModel;

        public DataDefinitionViewModel(BehaviorSubjectEx<IDataDefinitionService> dataDefinitionServiceObs)
        {
            DataDefinitionServiceObs = dataDefinitionServiceObs;

            // The menu follows the current service: a new service gets a new menu, the old one is disposed.
            CompositeDisposable.Add(DataDefinitionServiceObs.GetSubject(nameof(DataDefinitionViewModel)).Subscribe(service =>
            {
                var old = _menuViewModel;
                MenuViewModel = service == null ? null : new MenuViewModel(service);
                old?.Dispose();
            }));
        }

        /// <summary>
        /// For a service that is not shared with an owner, such as one loaded from a parameter file.
        /// </summary>
        public DataDefinitionViewModel(IDataDefinitionService dataDefinitionService) : this(new BehaviorSubjectEx<IDataDefinitionService>(dataDefinitionService))
        {
        }

        public BehaviorSubjectEx<IDataDefinitionService> DataDefinitionServiceObs { get; }

        /// <summary>Menu of the current service; null while there is none.</summary>
        public MenuViewModel MenuViewModel
        {
            get => _menuViewModel;
            private set => this.RaiseAndSetIfChanged(ref _menuViewModel, value);
        }

        /// <summary>Facade of the current service; null while there is none.</summary>
        public DataDefinitionFacade Facade => DataDefinitionServiceObs.GetSubject(nameof(Facade)).Value?.DataDefinitionFacade;

        /// <summary>
        /// Builds a new menu over the current service and replaces the old one, which is disposed;
        /// with no service the menu becomes null.
        /// </summary>
        public void CreateMenu()
        {
            var service = DataDefinitionServiceObs.GetSubject(nameof(CreateMenu)).Value;
            var old = _menuViewModel;
            MenuViewModel = service == null ? null : new MenuViewModel(service);
            old?.Dispose();
        }

        /// <summary>
        /// Reads every active, visible data object of the menu one after another and reports the
        /// progress in percent. Does nothing while there is no menu; a cancel stops before the next
        /// read.
        /// </summary>
        public async Task ReadMenuAsync(Action<decimal> progress, CancellationToken cancellationToken)
        {
            var rootFolder = MenuViewModel?.RootFolder;
            if (rootFolder == null)
            {
                return;
            }

            await rootFolder.ReadRecursiveSynchronAsync(state => progress?.Invoke((decimal)state.ProgressInPercent), cancellationToken);
        }

        protected override void DisposeImpl()
        {
            _menuViewModel?.Dispose();
            base.DisposeImpl();
        }
    }
}
