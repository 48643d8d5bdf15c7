/*
 * Reads the event log of an Imatic actuator into LogEntries and can export it as a
 * semicolon-separated text file. A read starts for each value emitted by the actuator observable
 * and also on demand through ReadEventLogCmd. Each read suspends polling, reads the operating time
 * and an event pointer, then walks backwards through the requested number of event slots. It shows
 * percent progress and checks a cancellation token for every slot. The requested event count is
 * kept between sessions in a roaming config file: it is loaded in the constructor and written back
 * on disposal.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.MaintenanceEncoder;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Models;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.CopyableMessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.EventView
{
    public class EventViewViewModel : DisposableReactiveObject, ICancelableBusy
    {
        private const string CgfFileName = "EventView.conf";
        private readonly KeyValueFileProvider _cfg;
        private EventViewSettings _settings;

        public EventViewSettings Settings
        {
            get { return _settings; }
            set
            {
                if (Equals(_settings, value))
                {
                    return;
                }

                _settings = value;
                
                this.RaisePropertyChanged(nameof(Settings));
            }
        }

        public const string FilePathKey = "EventLogFile";
        /// <summary>
        /// Number of events to read. It is seeded from the saved RecordCount and copied back into
        /// Settings when saving.
        /// </summary>
        public readonly ItemNumeric EventCountItemNumeric;
        private readonly ActuatorViewModel _actuatorViewModel;
        private readonly CompositeDisposable _internalCompositeDisposable = new CompositeDisposable();

        private IObservable<ProgressState> _readEventLog;

        public IObservable<ProgressState> ReadEventLog
        {
            get { return _readEventLog; }
            set
            {
                if (Equals(_readEventLog, value))
                {
                    return;
                }

                _readEventLog = value;
                this.RaisePropertyChanged(nameof(ReadEventLog));
            }
        }

        public ObservableCollection<EventLogEntry> LogEntries { get; } = new ObservableCollection<EventLogEntry>();

        /// <summary>
        /// Placeholder text until a read replaces it with the actuator's operating time; the export
        /// also writes it into the first line.
        /// </summary>
        [Reactive]
        public string CurrentOperationTime { get; set; } = "-//-";

        private ReactiveCommand<RxVoid, RxVoid> _readEventLogCmd;

        /// <summary>
        /// Created lazily on first access. Each run reads as many events as EventCountItemNumeric
        /// holds at that moment.
        /// </summary>
        public ReactiveCommand<RxVoid, RxVoid> ReadEventLogCmd => _readEventLogCmd ?? (_readEventLogCmd = ReactiveCommand.CreateFromTask(
                async () =>
                {
                    await ReadEventLogFromActuatorAsync(EventCountItemNumeric.Value);
                }));

        /// <summary>
        /// A new source replaces this one at the start of every read, so CancelCommand only affects
        /// the read in progress.
        /// </summary>
        private CancellationTokenSource _cts;

        private void CancelCommand() => _cts.Cancel();
        public EventViewViewModel(ActuatorViewModel actuatorViewModel)
        {
            _actuatorViewModel = actuatorViewModel;

            // Every instance uses the same file under the roaming configs folder.
            _cfg = new KeyValueFileProvider(Path.Combine(SpecialFolders.RoamingConfigsPath, CgfFileName));

            // Must run before EventCountItemNumeric is built below, because the item is seeded
            // from Settings.RecordCount.
            LoadSettings();

            ShowCancelButton = true;
            CancelButtonTitle = SoftwareTexts.T_Cancel;
            CancelButtonCommand = ReactiveCommand.Create(CancelCommand);

            EventCountItemNumeric = new ItemNumeric("T_EventView_Events", Settings.RecordCount, 10, 10, 100);

            // Each value emitted by ActuatorObs starts a fresh read on the main-thread scheduler.
            // The subscription ends when CompositeDisposable is disposed.
            _actuatorViewModel.ActuatorObs
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                .Do(async x =>
                {
                    await ReadEventLogFromActuatorAsync(EventCountItemNumeric.Value);
                })
                .Subscribe().DisposeWith(CompositeDisposable);
        }
        protected override void DisposeImpl()
        {
            // Saved before base disposal so the current event count is persisted.
            SaveSettings();
            base.DisposeImpl();

            _internalCompositeDisposable.Dispose();
        }

        private void LoadSettings()
        {
            // A missing key gives an empty string, and a null deserialization result falls back to
            // default settings.
            Settings = _cfg.File.StringOrDefault("Settings", string.Empty).DeserializeBase64String<EventViewSettings>() ?? new EventViewSettings();
        }
        private void SaveSettings()
        {
            Settings.RecordCount = EventCountItemNumeric.Value;
            _cfg.Save("Settings", Settings.SerializeToBase64String());
        }
        private ReactiveCommand<RxVoid, RxVoid> _saveFileAsCmd;
        public ReactiveCommand<RxVoid, RxVoid> SaveFileAsCmd => _saveFileAsCmd ?? (_saveFileAsCmd = ReactiveCommand.Create(
                () =>
                {
                    // Builds the default file name from the same naming scheme and type and
                    // variant codes that the maintenance encoder uses for parameter files.
                    var parameterFileNameScheme = MaintenanceEncoderViewModel.GetParameterFileNameScheme(out var typeCode, out var variantCode);

                    var imaticDataDefinitionService = (ImaticDataDefinitionService)_actuatorViewModel.DataDefinitionViewModel.DataDefinitionServiceObs.GetSubject(nameof(SaveFileAsCmd)).Value;

                    var outputFileName = imaticDataDefinitionService.GetParameterFileName(parameterFileNameScheme, typeCode, variantCode, "");

                    // Checked before the dialog opens, so an empty log only shows an error.
                    if (LogEntries.Count == 0)
                    {
                        MessageBoxEx.ShowError(SoftwareTexts.T_EventLog_EmptyList);
                        return;
                    }

                    // The dialog may replace outputFileName through ref; a false result means
                    // nothing is written.
                    if (!SaveFileDialogEx.ShowDialog(ref outputFileName, CreateDialogSettings()))
                    {
                        return;
                    }

                    try
                    {
                        // Append is false, so an existing file is overwritten.
                        using (var streamWriter = new StreamWriter(outputFileName, false, Encoding.UTF8))
                        {
                            // The first line holds the requested event count, not the number of
                            // entries read, followed by the operating time. For example, a count
                            // of 20 with time text T gives "20;T".
                            var header = $"{EventCountItemNumeric.Value};{CurrentOperationTime}";
                            streamWriter.WriteLine(header);

                            var headerLine = "#;" + SoftwareTexts.T_KPIAnalysis_OperatingHours + ";" + SoftwareTexts.T_EventView_Event + ";";
                            headerLine += SoftwareTexts.T_EventView_EventId + ";" + SoftwareTexts.T_EventView_Status + ";" + "Data32" + ";" + "Data16" + ";" + "Data8";
                            streamWriter.WriteLine(headerLine);

                            foreach (var eventLogEntry in LogEntries)
                            {
                                // EventId is written as four uppercase hex digits, so 42 becomes
                                // 002A.
                                var serverLine = $"{eventLogEntry.EventSlotId};{eventLogEntry.OperationTimeAsString};{eventLogEntry.EventText};{eventLogEntry.EventId:X4};"
                                                 + $"{eventLogEntry.State};{eventLogEntry.Data32Text};{eventLogEntry.Data16Text};{eventLogEntry.Data8Text}";

                                streamWriter.WriteLine(serverLine);
                            }
                        }

                        MessageBoxEx.ShowInfo(SoftwareTexts.T_EventLog_SaveSuccessfull);
                    }
                    catch (Exception exception)
                    {
                        // Any failure while writing is shown to the user instead of propagating
                        // out of the command.
                        CopyableMessageBox.Show(Application.Current.MainWindow, exception);
                    }
                }));

        private FileDialogSettings CreateDialogSettings()
        {
            // The initial folder is the user's personal folder; FilePathKey and the Txt extension
            // type are passed on to the dialog.
            return new FileDialogSettings(Environment.GetFolderPath(Environment.SpecialFolder.Personal), FilePathKey, FileExtensionType.Txt, null, true);
        }

        /// <summary>
        /// Reads itemCnt events, starting at the actuator's event pointer and counting down. Errors
        /// from any step are shown in a message box instead of being thrown to the caller.
        /// </summary>
        private async Task ReadEventLogFromActuatorAsync(int itemCnt)
        {
            ImaticActuator actuator = null;

            try
            {
                // A non-Imatic actuator throws and is reported through the catch. Since actuator
                // then stays null, no polling resume is attempted.
                actuator = _actuatorViewModel.Actuator as ImaticActuator;

                if (actuator == null)
                {
                    throw new ArgumentException("Actuator type is not ImaticActuator");
                }

                var commManager = actuator.CommunicationManager;

                _cts = new CancellationTokenSource();

               actuator.InterruptPollingAsync();
                
                // Operating time is parsed as an unsigned decimal with invariant culture; if
                // parsing fails, the raw reply is shown instead.
                string opTimeString = await commManager.ReadParameterAsync(3, 74, 0);

                if (uint.TryParse(opTimeString, NumberStyles.Integer, CultureInfo.InvariantCulture, out var opTime))
                {
                    CurrentOperationTime = OperationTimeToStringConverter.GetOpTimeString(opTime);
                }
                else
                {
                    CurrentOperationTime = "Conversion to Int Error: '" + opTimeString + "'";
                }


                // The pointer reply is hexadecimal. A value above 100, or one that fails to parse,
                // shows an error and stops the read; LogEntries keeps its old content, because it
                // is cleared only after this check.
                var valueAsString = await commManager.ReadParameterAsync(74, 1, 0);

                var eventPtr = 101;

                // Busy is raised only after the two header reads, so the overlay covers the
                // pointer check and the slot loop.
                IsBusy = true;

                if (!int.TryParse(valueAsString, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out eventPtr)
                    || eventPtr > 100)
                {
                    MessageBoxEx.ShowError(SoftwareTexts.T_EventLog_IllegalEventPointer.Replace("$VALUE$", valueAsString));
                    return;
                }

                var slotId = 0;

                LogEntries.Clear();

                // Runs exactly itemCnt times with i counting down from eventPtr; with itemCnt 0
                // nothing is read. Cancellation is checked once per slot, so it takes effect
                // before the next slot's reads.
                for (var i = eventPtr; i != eventPtr - itemCnt; i--)
                {
                    if (_cts?.IsCancellationRequested ?? false)
                    {
                        return;
                    }
                    
                    // Integer percentage of slots started: with itemCnt 20 and slotId 5 it shows
                    // 25 %. Because of the increment here, the first entry gets slotId 1.
                    BusyMessage = $"{slotId++ * 100 / itemCnt:F0} %";

                    // Slot indices run from 1 to 100 and wrap: with eventPtr 3 and itemCnt 5, i
                    // runs 3, 2, 1, 0, -1 and reads indices 3, 2, 1, 100, 99.
                    var index = (byte) (i <= 0 ? 100 + i : i);

                    // A reply that is null or the text NULL is retried. The post-decrement test
                    // passes for 3, 2 and 1 and stops at 0, so a slot gets at most four reads.
                    var retry = 3;

                    do
                    {
                        valueAsString = await commManager.ReadParameterAsync(75, index, 0);

                        if (valueAsString?.Equals("NULL") == false)
                        {
                            break;
                        }
                    } while (retry-- >0);

                    // Only a null or empty reply ends the loop early; entries already added are
                    // kept.
                    if (string.IsNullOrEmpty(valueAsString))
                    {
                        break;
                    }

                    // Each entry is decoded against the event definitions of the actuator's data
                    // definition.
                    var logEntry = new EventLogEntry(slotId, valueAsString, actuator.ImaticDataDefinitionService.DataDefinition.Events);
                    LogEntries.Add(logEntry);
                }
            }
            catch (Exception e)
            {
                CopyableMessageBox.Show(Application.Current.MainWindow, e);
            }
            finally
            {
                // Runs on every exit path, so polling resumes and the overlay clears after errors,
                // cancellation or an invalid pointer.
                actuator?.ResumePollingAsync();
                IsBusy = false;
            }
        }

        /// <summary>
        /// Only the read method changes this flag.
        /// </summary>
        [Reactive]
        public bool IsBusy { get; private set; }
        [Reactive] 
        public string BusyMessage { get; set; }

        private ICommand _cancelButtonCommand;
        /// <summary>
        /// The constructor sets this to cancel the read in progress; the busy overlay's cancel
        /// button binds to it.
        /// </summary>
        public ICommand CancelButtonCommand
        {
            get { return _cancelButtonCommand; }
            set
            {
                if (Equals(_cancelButtonCommand, value))
                {
                    return;
                }
                
                _cancelButtonCommand = value;
                
                this.RaisePropertyChanged(nameof(CancelButtonCommand));
            }
        }
        [Reactive] 
        public bool ShowCancelButton { get; set; }
        [Reactive] 
        public string CancelButtonTitle { get; set; }
    }
}
