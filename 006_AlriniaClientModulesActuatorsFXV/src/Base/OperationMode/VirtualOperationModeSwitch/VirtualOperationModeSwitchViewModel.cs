/*
 * Lets the user pick an operation mode for an actuator and applies it on OK. The constructor sets
 * up four reactive pipelines from the actuator stream. One rebuilds OperationModeItems from the
 * faceplate's mode list, and one keeps the localized current mode text. One copies the device's
 * current mode into SelectedOperationModeItem, and one sets CanExecuteCloseOk from connection
 * state, permission and selection. The selection is stored in a subject, so the property setter
 * feeds the OK gating directly. OnClosingOK sends the chosen mode's value to the faceplate and
 * returns the faceplate's result.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.OperationMode;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.OperationMode.VirtualOperationModeSwitch
{
    public class VirtualOperationModeSwitchViewModel : BaseWindowViewModel
    {
        /// <summary>
        /// Shown instead of a mode name when there is no current item or its Value has no value.
        /// </summary>
        public static string NotAvailable = "n/a";

        private readonly ActuatorViewModel _actuatorViewModel;
        private readonly ObservableAsPropertyHelper<string> _currentOperationModeText;

        public ObservableCollection<OperationModeItemWrapper> OperationModeItems { get; }

        /// <summary>
        /// Backing store for SelectedOperationModeItem, seeded with null; its observable is one
        /// input of the OK gating, so every accepted selection re-evaluates CanExecuteCloseOk.
        /// </summary>
        private readonly Utils.Common.Logic.Rx.BehaviorSubjectEx<OperationModeItemWrapper> _selectedOperationModeItemSubject =
            new Utils.Common.Logic.Rx.BehaviorSubjectEx<OperationModeItemWrapper>(default(OperationModeItemWrapper));

        public VirtualOperationModeSwitchViewModel(ActuatorViewModel actuatorViewModel)
        {
            _actuatorViewModel = actuatorViewModel;
            // Switch follows only the CurrentItem stream of the latest actuator; combining with
            // language changes re-runs the text lookup whenever the language changes, while the
            // language value itself is dropped.
            var currentOperationModeTextObs = Observable.Switch(_actuatorViewModel.ActuatorObs
                                                                .Select(x => x.Faceplate.OperationMode.CurrentItem))
                                                                .CombineLatest(
                                                                    LocalizationService.Instance
                                                                                       .WhenLanguageChanged()
                                                                                       .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler),
                                                                    (operationMode, language) => operationMode)
                                                                .Select(x => x != null && x.Value.HasValue
                                                                                 ? LocalizationService.Instance.GetText(x.TextId)
                                                                                 : NotAvailable);

            _currentOperationModeText =
                currentOperationModeTextObs.ToProperty(this, x => x.CurrentOperationModeText).DisposeWith(CompositeDisposable);

            OperationModeItems = new ObservableCollection<OperationModeItemWrapper>();
            // Each actuator emission clears and refills the list, so wrappers are new objects
            // after a switch and the selection pipeline below matches them by Value, not by
            // reference.
            _actuatorViewModel.ActuatorObs.Select(x => x.Faceplate.OperationMode)
                              .Do(x =>
                              {
                                  OperationModeItems.Clear();
                                  foreach (OperationModeItem item in x.Items)
                                  {
                                      OperationModeItems.Add(new OperationModeItemWrapper(item));
                                  }
                              })
                              .Subscribe()
                              .DisposeWith(CompositeDisposable);

            // Copies the device's current mode into the selection, so the dialog opens on the
            // active mode and OK stays disabled until the user picks a different one.
            Observable.Switch(_actuatorViewModel.ActuatorObs.Select(x => x.Faceplate.OperationMode.CurrentItem))
                              .Do(x =>
                              {
                                  try
                                  {
                                      // SingleOrDefault throws when two wrappers share a Value,
                                      // and a null current item throws from the predicate once the
                                      // list has entries; both cases are logged and the previous
                                      // selection stays. No match yields a null selection.
                                      SelectedOperationModeItem =
                                          OperationModeItems.SingleOrDefault(y => y.Value == x.Value);
                                  }
                                  catch (Exception e)
                                  {
                                      Log.Error(
                                          $"VirtualOperationModeSwitchViewModel - SelectedOperationModeItem could not be set from {(x == null ? "<null>" : x.ToString())}",
                                          e);
                                  }
                              })
                              .Subscribe()
                              .DisposeWith(CompositeDisposable);

            // OK is enabled only when connected, mode change is allowed, something is selected and
            // it differs from the current mode. Example: current Value 2 with selection 2 gives
            // false, selection 3 gives true. CombineLatest emits nothing until all four sources
            // have produced a value.
            Observable.CombineLatest(
                          _actuatorViewModel.IsConnectedObs.GetSubject().ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler),
                          Observable.Switch(_actuatorViewModel.ActuatorObs.Select(x => x.Faceplate.OperationMode.CurrentItem))
                                            .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler),
                          Observable.Switch(_actuatorViewModel.ActuatorObs.Select(x => x.Faceplate.OperationMode.CanChangeMode))
                                            .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler),
                          SelectedOperationModeItemSubjectObs.ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler),
                          (connected, currentMode, canChangeMode, selectedMode) => connected && canChangeMode &&
                              selectedMode != null && selectedMode.Value != currentMode?.Value)
                      .Subscribe(x => CanExecuteCloseOk = x)
                      .DisposeWith(CompositeDisposable);
        }

        public string CurrentOperationModeText => _currentOperationModeText.Value;

        public OperationModeItemWrapper SelectedOperationModeItem
        {
            get => _selectedOperationModeItemSubject.GetSubject().Value;
            set
            {
                // Skipping equal values avoids an extra subject emission and change notification
                // when the current-mode pipeline sets the mode already selected.
                if (Equals(SelectedOperationModeItem, value))
                {
                    return;
                }
                _selectedOperationModeItemSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<OperationModeItemWrapper> SelectedOperationModeItemSubjectObs =>
            _selectedOperationModeItemSubject.GetSubject().AsObservable();

        protected override async Task<bool> OnClosingOK()
        {
            // The selection is non-null whenever CanExecuteCloseOk is true; the bool from the
            // faceplate call is passed back as this method's result.
            return await _actuatorViewModel.Actuator.Faceplate.OperationMode.ChangeModeAsync(SelectedOperationModeItem.Value);
        }
    }
}
