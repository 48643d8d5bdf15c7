/*
 * View model behind a device parameterisation document. It rebuilds and reads the parameter menu
 * of a DataDefinitionViewModel, either from a connected actuator or from a loaded file, and
 * exposes commands to read or write single parameters, save and load parameter files, compare with
 * another file, search, and print the menu or an I/O assignment sheet as PDF. Long operations
 * drive a shared busy overlay through IsBusy, BusyMessage, Progress and the cancel properties, and
 * most commands are disabled while IsBusyObs reports true. Printing renders HTML to a PDF with
 * PdfGeneratorSingleton and then prints that file through a PDF viewer control.
 */
using RxVoid = ReactiveUI.Primitives.RxVoid;
using System.Reactive.Disposables.Fluent;
using Alrinia.Client.Modules.DataDefinition.FX.View.DataDefinition;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.OperationMode;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.MaintenanceEncoder;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Imatic.GUID;
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition.Persistence;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Alrinia.Client.Modules.DataDefinition.FX.View.Compare;
using Alrinia.Client.Modules.DataDefinition.FX.View.Menu.Search;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTextsPridatra;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using Alrinia.Client.Modules.Utils.FX.Logic.Printing;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Definitions;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels;
using Alrinia.Client.Modules.ViewTemplates.FX.View;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.CopyableMessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Printing.PrinterSelection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Print;
using Alrinia.Client.Modules.Core.Common.Logic.PDF.PDF;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.Journal;

using Microsoft.Win32;
using ReactiveUI; 
using ReactiveUI.Fody.Helpers;
using DevExpress.Pdf;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation
{
    public class ParameterisationViewModel : ActuatorDocumentViewModelBase, ICancelableProgressBusy
    {
        /// <summary>
        /// Name of the per-user key/value file, under the roaming configs folder, that keeps the
        /// last chosen print language.
        /// </summary>
        private const string CgfFileName = "ParameterisationView.conf";

        /// <summary>
        /// Settings store opened in the private constructor; ShowPrintLanguageSelectionDialog reads
        /// and writes its "PrintLanguage" key.
        /// </summary>
        private readonly KeyValueFileProvider _cfg;
        /// <summary>
        /// Replaced by a fresh source at the start of every ReadMenu; its token is handed to
        /// ReadMenuAsync, and CancelButtonCommand cancels the current one.
        /// </summary>
        private CancellationTokenSource _cts;

        /// <summary>
        /// Operation mode value that OperationModeCheck requires before a write; it is also the
        /// value requested from the faceplate when the user agrees to switch.
        /// </summary>
        public const uint OPERATION_MODE_OFF = 2;

        /// <summary>
        /// Raised by ShowPrintPreviewCmd with the header data for the print preview; with no
        /// subscriber the command has no visible effect.
        /// </summary>
        internal event EventHandler<PrintPreviewContext> ShowPrintPreview;

        private CompareMenusViewModel _compareMenusViewModel;
        /// <summary>
        /// Backing store for IsBusy and IsBusyObs, starting at false. Commands bind their
        /// can-execute to its observable, so they are disabled while an operation runs.
        /// </summary>
        private readonly BehaviorSubjectEx<bool> _isBusySubject;
        /// <summary>
        /// Backing store for IsCancelled and IsCancelledObs; CancelButtonCommand is enabled only
        /// while it holds false.
        /// </summary>
        private readonly BehaviorSubjectEx<bool> _isCancelledSubject;

        private ReactiveCommand<RxVoid, RxVoid> _startSearchCommand;
        private ReactiveCommand<RxVoid, RxVoid> _saveParameterFileCmd;
        private ReactiveCommand<RxVoid, RxVoid> _loadParameterFileCmd;
        private ReactiveCommand<RxVoid, RxVoid> _showPrintPreviewCmd;
        private ReactiveCommand<RxVoid, Task> _printMenuAsPdfCommand;
        private ReactiveCommand<RxVoid, Task> _printPdfFileWithPrinterSelectionCommand;
        private ReactiveCommand<RxVoid, Task> _printPdfFileDefaultPrinterCommand;
        private ReactiveCommand<RxVoid, Task> _printIOPdfCommand;

        private ICommand _compareCmd;
        private ReactiveCommand<RxVoid, RxVoid> _cancelButtonCommand;

        /// <summary>
        /// Random per instance and used to build a window key, so each document gets its own search
        /// window.
        /// </summary>
        private string InstanceGuid { get; }
        public DataDefinitionViewModel DataDefinitionViewModel { get; private set; }

        public JournalViewModel JournalViewModel { get; }
        public string Filename { get; }

        /// <summary>
        /// CompareCmd sets this to a comparison view model and back to null when the comparison is
        /// closed; the setter raises a change only when the reference actually changes.
        /// </summary>
        public CompareMenusViewModel CompareMenusViewModel
        {
            get => _compareMenusViewModel;
            private set
            {
                if (ReferenceEquals(value, _compareMenusViewModel))
                {
                    return;
                }

                _compareMenusViewModel = value;
                this.RaisePropertyChanged(nameof(CompareMenusViewModel));
            }
        }

        /// <summary>
        /// The setter pushes the value into the subject, which feeds IsBusyObs and so the
        /// can-execute of the commands, and then notifies the view. It notifies even when the value
        /// is unchanged.
        /// </summary>
        public bool IsBusy
        {
            get => _isBusySubject.GetSubject(nameof(IsBusy)).Value;
            set
            {
                _isBusySubject.GetSubject(nameof(IsBusy)).OnNext(value);
                this.RaisePropertyChanged(nameof(IsBusy));
            }
        }

        public IObservable<bool> IsBusyObs => _isBusySubject.GetSubject(nameof(IsBusyObs));

        [Reactive] public string BusyMessage { get; set; }

        [Reactive] public bool ShowCancelButton { get; set; }

        [Reactive] public string CancelButtonTitle { get; set; }

        [Reactive] public bool IsIndeterminate { get; set; }

        [Reactive] public bool HideProgress { get; set; }

        [Reactive] public double Progress { get; set; }

        /// <summary>
        /// The setter returns early on an unchanged value, so neither the subject nor the view sees
        /// duplicates.
        /// </summary>
        public bool IsCancelled
        {
            get => _isCancelledSubject.GetSubject(nameof(IsCancelled)).Value;
            private set
            {
                if (_isCancelledSubject.GetSubject(nameof(IsCancelled)).Value == value)
                {
                    return;
                }

                _isCancelledSubject.GetSubject(nameof(IsCancelled)).OnNext(value);
                this.RaisePropertyChanged(nameof(IsCancelled));
            }
        }

        public IObservable<bool> IsCancelledObs => _isCancelledSubject.GetSubject(nameof(IsCancelledObs));

        /// <summary>
        /// Current operation mode of the actuator's faceplate, kept up to date by the subscription
        /// in the private constructor; it stays null for documents opened from a file.
        /// </summary>
        [Reactive] public OperationModeItem OperationMode { get; private set; }

        /// <summary>
        /// Opens the search window for the current menu. A second click only brings the existing
        /// window to the front because both clicks use the same per-instance key. After opening, it
        /// watches IsOpen and closes the search window when that reports false.
        /// </summary>
        public ReactiveCommand<RxVoid, RxVoid> StartSearchCommand => _startSearchCommand ??= ReactiveCommand.Create(() =>
        {
            var searchWindowKey = InstanceGuid + "_Search";
            if (WindowHelper.BringToFrontIfOpen(searchWindowKey))
            {
                return;
            }

            WindowHelper.ShowWindow(MainViewModelBase.MainView, new SearchWindow(), new SearchWindowViewModel(DataDefinitionViewModel.MenuViewModel), searchWindowKey);
            IsOpen.GetSubject(nameof(StartSearchCommand)).Subscribe(x =>
            {
                if (!x) WindowHelper.CloseWindow(searchWindowKey);
            }).DisposeWith(CompositeDisposable);
        });

        /// <summary>
        /// Queues a menu reload with create set to true on the current dispatcher instead of
        /// running it inline. Cancellation from the cancel button ends the reload silently; any
        /// other exception is shown to the user in a copyable message box.
        /// </summary>
        private void UpdateMenu()
        {
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(async () =>
            {
                try
                {
                    await ReadMenu(true);
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception ex)
                {
                    CopyableMessageBox.Show(Application.Current.MainWindow, ex);
                }
            }));
        }

        /// <summary>
        /// Rebuilds the menu and reads all its values from the source behind a cancellable progress
        /// overlay. With create set, it captures the expanded folders and the selected folder and
        /// content item before CreateMenu and restores them afterwards by matching Id. It also
        /// builds new read and write commands against the new menu. The busy state, the cancel
        /// button and polling are reset in the finally block.
        /// </summary>
        internal async Task ReadMenu(bool create = false)
        {
            _cts = new CancellationTokenSource();

            // Progress starts at zero in determinate mode; UpdateProgress then sets it from the
            // percentage reported by ReadMenuAsync.
            BusyMessage = SoftwareTexts.T_MenuIsBeinLoadedPleaseWait ?? "";
            Progress = 0;
            IsIndeterminate = false;
            HideProgress = false;
            IsBusy = true;

            IsCancelled = false;
            ShowCancelButton = true;

            // This snapshot is taken before CreateMenu replaces the tree, because the item objects
            // are new afterwards and only their Id links old items to new ones.
            var expandedFolderItems = DataDefinitionViewModel.MenuViewModel?.RootFolder.AllActiveChildrenFolderVisible.Where(x => x.IsExpanded).ToList();
            var oldSelectedFolderItemId = DataDefinitionViewModel.MenuViewModel?.SelectedFolder?.Id;
            var oldSelectedContentItemId = DataDefinitionViewModel.MenuViewModel?.SelectedContentItem?.Id;

            DataDefinitionViewModel.CreateMenu();

            var newTreeViewItems = DataDefinitionViewModel.MenuViewModel?.RootFolder.AllActiveChildrenFolderVisible.ToList();
            if (DataDefinitionViewModel.MenuViewModel != null)
            {
                if (create)
                {
                    if (expandedFolderItems != null && newTreeViewItems != null)
                    {
                        foreach (var expandedItem in expandedFolderItems)
                        {
                            // Folders that no longer exist in the new tree are skipped; only items
                            // with a matching Id are expanded again.
                            var newExpandedItem = newTreeViewItems.FirstOrDefault(x => x.Id == expandedItem.Id);
                            if (newExpandedItem != null) newExpandedItem.IsExpanded = true;
                        }
                    }

                    if (oldSelectedFolderItemId != null) DataDefinitionViewModel.MenuViewModel?.SelectFolderItem(oldSelectedFolderItemId);
                    if (oldSelectedContentItemId != null) DataDefinitionViewModel.MenuViewModel?.SelectContentItem(oldSelectedContentItemId);

                    if (ActuatorViewModel != null && DataDefinitionViewModel.MenuViewModel != null)
                    {
                        // Reads the selected data object from the device. It can run only while
                        // connected and not busy, with a data object selected whose own read
                        // command can execute. Observable.Switch follows the read command of
                        // whichever item is currently selected, and CombineLatest emits only after
                        // each of the four sources has produced a value.
                        ReadParameterCommand = ReactiveCommand.Create(
                            async () =>
                            {
                                // The selection is checked again at run time, and the item's own
                                // can-execute is awaited once before executing.
                                if (DataDefinitionViewModel.MenuViewModel.SelectedContentItem is MenuItemDataObject mio)
                                {
                                    var cmd = mio.DataObject.ReadCommand;
                                    var canExecute = await cmd.CanExecute.FirstAsync();
                                    if (canExecute) await cmd.Execute();
                                }
                            },
                            DataDefinitionViewModel.MenuViewModel.SelectedContentItemObs
                                .Select(x => x as MenuItemDataObject)
                                .CombineLatest(
                                    Observable.Switch(DataDefinitionViewModel.MenuViewModel.SelectedContentItemObs.Where(x => x is MenuItemDataObject).Cast<MenuItemDataObject>().Select(x => x.DataObject.ReadCommand.CanExecute)),
                                    ActuatorViewModel.IsConnectedObs.GetSubject(nameof(ReadMenu)), IsBusyObs,
                                    (selectedItemIsMenuItemDataObject, canExecute, isConnected, isBusy) => isConnected && !isBusy && selectedItemIsMenuItemDataObject != null && canExecute)
                        );

                        // Writes the selected data object after the operation mode check, waits
                        // one second and then reads the same object back, so the shown value comes
                        // from the device. The enable rule mirrors the read command but uses the
                        // write command's can-execute.
                        WriteParameterCommand = ReactiveCommand.Create(
                            async () =>
                            {
                                if (DataDefinitionViewModel.MenuViewModel.SelectedContentItem is MenuItemDataObject mio)
                                {
                                    // Nothing is written when the user declines the mode switch or
                                    // the switch fails.
                                    if (await OperationModeCheck())
                                    {
                                        // WRITE
                                        var writeCmd = mio.DataObject.WriteCommand;
                                        var canExecuteWrite = await writeCmd.CanExecute.FirstAsync();
                                        if (canExecuteWrite) await writeCmd.Execute();

                                        // WAIT
                                        await Task.Delay(1000);

                                        // READ
                                        var readCmd = mio.DataObject.ReadCommand;
                                        var canExecuteRead = await readCmd.CanExecute.FirstAsync();
                                        if (canExecuteRead) await readCmd.Execute();
                                    }
                                }
                            },
                            DataDefinitionViewModel.MenuViewModel.SelectedContentItemObs
                                .Select(x => x as MenuItemDataObject)
                                .CombineLatest(
                                    Observable.Switch(DataDefinitionViewModel.MenuViewModel.SelectedContentItemObs.Where(x => x is MenuItemDataObject).Cast<MenuItemDataObject>().Select(x => x.DataObject.WriteCommand.CanExecute)),
                                    ActuatorViewModel.IsConnectedObs.GetSubject(nameof(ReadMenu)), IsBusyObs,
                                    (selectedItemIsMenuItemDataObject, canExecute, isConnected, isBusy) => isConnected && !isBusy && selectedItemIsMenuItemDataObject != null && canExecute)
                        );
                    }
                }
            }

            // Declared outside the try so the finally block resumes polling only on the actuator
            // that was paused; it stays null when the actuator is not an ImaticActuator.
            ImaticActuator imaticActuator = null;
            try
            {
                var actuator = ActuatorViewModel?.Actuator;

                // Polling is paused while the whole menu is read so both do not compete for the
                // device connection. Resume runs in the finally block, so it also happens when
                // ReadMenuAsync throws or is cancelled.
                if ((imaticActuator = actuator as ImaticActuator) != null) imaticActuator.InterruptPollingAsync();

                // Progress reports go to UpdateProgress. Cancelling _cts through the cancel button
                // stops the read with OperationCanceledException, which passes through the finally
                // block to the caller.
                await DataDefinitionViewModel.ReadMenuAsync(UpdateProgress, _cts.Token);
            }
            finally
            {
                if (imaticActuator != null) imaticActuator.ResumePollingAsync();
                ShowCancelButton = false;
                // Clearing IsCancelled re-enables CancelButtonCommand for the next read.
                IsCancelled = false;
                IsBusy = false;
            }
        }

        /// <summary>
        /// Returns true when the actuator is already in the off mode. Otherwise it asks the user,
        /// with No as the default. Any answer other than Yes gives false. On Yes it requests the
        /// off mode from the faceplate and returns whether that change succeeded. A null
        /// OperationMode also counts as not off, so the question is shown.
        /// </summary>
        public async Task<bool> OperationModeCheck()
        {
            if (OperationMode?.Value != OPERATION_MODE_OFF)
            {
                if (MessageBoxEx.ShowQuestion(Application.Current.MainWindow, SoftwareTexts.T_ActionOnlyInOperationModeOff.Replace("$NEWLINE$", "\n"), SoftwareTexts.T_Parametrization_WrongOperationMode, MessageBoxResult.No, MessageBoxImage.Hand, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return false;
                }

                if (!await ActuatorViewModel.Actuator.Faceplate.OperationMode.ChangeModeAsync(OPERATION_MODE_OFF)) return false;
            }

            return true;
        }

        /// <summary>
        /// Constructor for a document opened from a parameter file. There is no actuator, so there
        /// is no operation mode and no automatic reload. The data definition view model is added to
        /// CompositeDisposable to be disposed together with this document, and Filename later names
        /// the PDF and the print header.
        /// </summary>
        public ParameterisationViewModel(DataDefinitionViewModel dataDefinitionViewModel, string filename) : this(null)
        {
            DataDefinitionViewModel = dataDefinitionViewModel;
            CompositeDisposable.Add(dataDefinitionViewModel);

            Filename = filename;
        }

        /// <summary>
        /// Constructor for a connected device. Every value of the data definition service stream,
        /// observed on the main thread, triggers UpdateMenu and so a full menu read. The current
        /// service is labelled with the device serial number as its data origin.
        /// </summary>
        public ParameterisationViewModel(DataDefinitionViewModel dataDefinitionViewModel, ActuatorViewModel actuatorViewModel) : this(actuatorViewModel)
        {
            DataDefinitionViewModel = dataDefinitionViewModel;
            DataDefinitionViewModel.DataDefinitionServiceObs.GetSubject(".ctor")
                .ObserveOn(MainThreadHelper.MainThreadScheduler)
                .Subscribe(_ =>
                {
                    UpdateMenu();
                }).DisposeWith(CompositeDisposable);
            if (actuatorViewModel != null)
            {
                dataDefinitionViewModel.DataDefinitionServiceObs.GetSubject(".ctor").Value.DataOrigin = SoftwareTexts.T_PhysicalDeviceViewModel_ConnectedDevice + " " + actuatorViewModel.SerialNumber;
            }
        }

        /// <summary>
        /// Shared setup for both public constructors; the file-based one passes null here.
        /// </summary>
        private ParameterisationViewModel(ActuatorViewModel actuatorViewModel) : base(actuatorViewModel)
        {
            // Every instance gets its own InstanceGuid, so the search window key is unique per
            // instance.
            InstanceGuid = Guid.NewGuid().ToString();

            JournalViewModel = new JournalViewModel();

            // Both subjects start at false, so the document opens neither busy nor cancelled.
            _isBusySubject = new BehaviorSubjectEx<bool>(false);
            _isCancelledSubject = new BehaviorSubjectEx<bool>(false);

            ShowCancelButton = false;
            CancelButtonTitle = SoftwareTexts.T_Cancel;

            // Observable.Switch follows the operation mode of whichever actuator ActuatorObs
            // currently holds and drops the previous actuator's stream when it changes.
            if (ActuatorViewModel is { } actuatorVm)
            {
                Observable.Switch(actuatorVm.ActuatorObs.Select(x => x.Faceplate.OperationMode.CurrentItem)).Subscribe(
                    x =>
                    {
                        OperationMode = x;
                    }).DisposeWith(CompositeDisposable);
            }

            _cfg = new KeyValueFileProvider(Path.Combine(SpecialFolders.RoamingConfigsPath, CgfFileName));
        }

        /// <summary>
        /// Rounds the reported percentage to one decimal. Math.Round on a decimal rounds halves to
        /// even, so 42.37 gives 42.4, 42.35 gives 42.4 and 42.25 gives 42.2.
        /// </summary>
        private void UpdateProgress(decimal progressStateInPercent)
        {
            Progress = (double) Math.Round(progressStateInPercent, 1);
        }

        /// <summary>
        /// Drops the reference to the data definition view model when this document is disposed.
        /// </summary>
        protected override void DisposeImpl()
        {
            DataDefinitionViewModel = null;
        }

        /// <summary>
        /// Allows closing at once when no visible data object has a changed value. Otherwise the
        /// user is asked with Yes, No and Cancel, default Cancel. Only Yes allows the close; No
        /// keeps the document open just like Cancel.
        /// </summary>
        public override bool CanClose()
        {
            if (DataDefinitionViewModel.MenuViewModel.RootFolder.AllActiveChildrenDataObjectVisible.FirstOrDefault(x => x.DataObject.ValueAbstract.IsChanged) == null)
            {
                return true;
            }

            return MessageBoxEx.ShowQuestion(Application.Current.MainWindow, SoftwareTextsPridatra.T_Parameterisation_DirtyFlag.Replace("$NEWLINE$", "\n"), SoftwareTexts.T_Ribbon_Parameterization, MessageBoxResult.Cancel, MessageBoxImage.Question, MessageBoxButton.YesNoCancel) == MessageBoxResult.Yes;
        }

        /// <summary>
        /// Saves the current values to a parameter file. The proposed file name comes from the
        /// maintenance encoder's name scheme with article and serial number, plus the service's
        /// extension. Enabled only while not busy.
        /// </summary>
        public ReactiveCommand<RxVoid, RxVoid> SaveParameterFileCmd => _saveParameterFileCmd ??= ReactiveCommand.Create(() =>
            {
                var parameterFileScheme = MaintenanceEncoderViewModel.GetParameterFileNameScheme(out var article, out var serialNumber);

                var imaticDataDefinitionService = (ImaticDataDefinitionService) DataDefinitionViewModel.DataDefinitionServiceObs.GetSubject(nameof(SaveParameterFileCmd)).Value;

                string filename = imaticDataDefinitionService.GetParameterFileName(parameterFileScheme, article, serialNumber) + imaticDataDefinitionService.SupportedExtension;
                if (!SaveFileDialogEx.ShowDialog(ref filename, CreateDialogSettings("ParameterFileSave"))) return;

                // Only initialized visible values are considered, so uninitialized data objects
                // never trigger the default-value question.
                var items = (DataDefinitionViewModel.MenuViewModel?.RootFolder.AllActiveChildrenDataObjectVisible.Where(x => x.DataObject.ValueAbstract.Initialized)).ToList();

                var saveWithoutDefaultValues = false;
                if (items != null)
                {
                    // When some values only hold their default, the user chooses: Yes saves
                    // without them, No saves them too, Cancel aborts. With three such values,
                    // $COUNT$ in the question becomes 3.
                    var defaultValues = items.Select(x => x.DataObject).Where(x => x.ValueAbstract.OriginOfValue == OriginOfValue.Default).ToList();
                    if (defaultValues != null && defaultValues.Count() > 0)
                    {
                        var messageBoxResult = MessageBoxEx.ShowQuestion(Application.Current.MainWindow, SoftwareTextsPridatra.T_ParameterSaveIncludeDefaultValuesQuestion.Replace("$NEWLINE$", "\n").Replace("$COUNT$", $"{defaultValues.Count()}"), SoftwareTexts.T_SaveAsParameterization, MessageBoxResult.No, MessageBoxImage.Question, MessageBoxButton.YesNoCancel);
                        if (messageBoxResult == MessageBoxResult.Cancel)
                        {
                            // abort save process
                            return;
                        }
                        else
                        {
                            saveWithoutDefaultValues = messageBoxResult == MessageBoxResult.Yes;
                        }
                    }
                }

                imaticDataDefinitionService.SaveParameterFile(filename, saveWithoutDefaultValues);


                // The success message is shown once SaveParameterFile has returned.
                MessageBoxEx.ShowInfo(Application.Current.MainWindow, SoftwareTextsPridatra.T_ParameterSaveSuccess);
            }, IsBusyObs.Select(x => !x)
        );

        /// <summary>
        /// Loads a parameter file into the current definition after two checks. The file's Guid
        /// must be known to GuidManager and not deprecated. The file's version must also not be
        /// newer than the loaded definition version, unless the Guid entry ignores version
        /// compatibility. A rejected file shows an error naming the version, and a null load result
        /// throws.
        /// </summary>
        public ReactiveCommand<RxVoid, RxVoid> LoadParameterFileCmd => _loadParameterFileCmd ??= ReactiveCommand.Create(() =>
            {
                string filename = null;
                if (OpenFileDialogEx.ShowDialog(ref filename, CreateDialogSettings("ParameterFileLoad")))
                {
                    PersistenceFile persistenceFile = PridatraPersistenceService.Load(filename);
                    if (persistenceFile == null) throw new Exception("Failed to load persistence file!");
                    var guidListItem = GuidManager.Instance.GetGuidListItem(persistenceFile.Guid);
                    if (guidListItem == null || guidListItem.Deprecated)
                    {
                        // When the Guid is unknown, the raw Guid appears in the message in place
                        // of the version.
                        MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_VersionOfParameterFileNotSupported.Replace("$NEWLINE$", "\n").Replace("$VERSION$", guidListItem != null ? guidListItem.Version : persistenceFile.Guid), SoftwareTextsPridatra.T_Ribbon_ParameterDownload);
                        return;
                    }

                    // Versions are compared as integers from GetVersionIntFromString, so a file
                    // whose version maps above the loaded definition version is refused.
                    if (FirmwareUpdateRequisites.GetVersionIntFromString(guidListItem.Version) > FirmwareUpdateRequisites.GetVersionIntFromString(DataDefinitionViewModel.DataDefinitionServiceObs.GetSubject(nameof(LoadParameterFileCmd)).Value.LoadedVersion) && !guidListItem.IgnoreVersionCompatibility)
                    {
                        MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_ParameterFileVersionDowngradeNotSupported.Replace("$NEWLINE$", "\n").Replace("$VERSION$", guidListItem.Version + " => " + DataDefinitionViewModel.DataDefinitionServiceObs.GetSubject(nameof(LoadParameterFileCmd)).Value.LoadedVersion), SoftwareTextsPridatra.T_Ribbon_ParameterDownload);
                        return;
                    }

                    // The outcome goes to the journal as well as to a message box. For the journal
                    // entry the newline placeholder becomes a space and the version placeholder is
                    // left empty, which keeps the entry on one line.
                    if (((ImaticDataDefinitionService) DataDefinitionViewModel.DataDefinitionServiceObs.GetSubject(nameof(LoadParameterFileCmd)).Value).LoadParameterFile(filename, false))
                    {
                        JournalViewModel.AddInfo(SoftwareTexts.T_Feedback_DataRecordWasLoaded_488 + " " + Path.GetFileName(filename));

                        MessageBoxEx.ShowInfo(Application.Current.MainWindow, SoftwareTextsPridatra.T_ParameterLoadSuccess);
                    }
                    else
                    {
                        JournalViewModel.AddError(SoftwareTextsPridatra.T_VersionOfParameterFileNotSupported.Replace("$NEWLINE$", " ").Replace("$VERSION$", "") + " " + Path.GetFileName(filename));

                        MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTextsPridatra.T_VersionOfParameterFileNotSupported.Replace("$NEWLINE$", "\n").Replace("$VERSION$", ""));
                    }
                }
            }, IsBusyObs.Select(x => !x)
        );

        /// <summary>
        /// Builds file dialog settings that start in the user's documents folder. The key is passed
        /// only while KEEP_LAST_CONFIGURATION_OPEN_DIALOG is on (default true) and is null
        /// otherwise. The file type comes from the service's supported extension.
        /// </summary>
        private FileDialogSettings CreateDialogSettings(string filePathKey)
        {
            return new FileDialogSettings(Environment.GetFolderPath(Environment.SpecialFolder.Personal), SettingsManager.Instance.GetBoolOrDefault(SettingType.KEEP_LAST_CONFIGURATION_OPEN_DIALOG, true) ? filePathKey : null, ((ImaticDataDefinitionService)DataDefinitionViewModel.DataDefinitionServiceObs.GetSubject(nameof(CreateDialogSettings)).Value).SupportedExtension.GetFileExtensionType());
        }

        /// <summary>
        /// Depth-first search for the first item whose Id equals objectId. It checks each item in
        /// list order before descending into it when it is a folder. Returns null when nothing
        /// matches, including for an empty list.
        /// </summary>
        private MenuItem GetMenuItem(string objectId, IList<MenuItem> menuItems)
        {
            MenuItem foundItem = null;
            foreach (var menuItem in menuItems)
            {
                if (menuItem.Id.Equals(objectId))
                {
                    foundItem = menuItem;
                    break;
                }

                if (menuItem is MenuItemFolder folder)
                {
                    foundItem = GetMenuItem(objectId, folder.AllChildren);
                    if (foundItem != null) break;
                }
            }

            return foundItem;
        }

        /// <summary>
        /// Collects the header data for a print preview and raises ShowPrintPreview. The title
        /// comes from the root folder's text, the order and serial numbers from the facade's
        /// display values.
        /// </summary>
        public ReactiveCommand<RxVoid, RxVoid> ShowPrintPreviewCmd => _showPrintPreviewCmd ??= ReactiveCommand.Create(() =>
            {
                var printPreviewContext = new PrintPreviewContext {
                    DeviceType = "i-matic",
                    HeaderTitle = LocalizationService.Instance.GetText(DataDefinitionViewModel.MenuViewModel.RootFolder.TextId),
                    Image = Alrinia.Client.Modules.ViewTemplates.FX.View.Resources.Drawings.PridatraLogoNoBorder,
                    OrderNumber = DataDefinitionViewModel.Facade.ControlOrderNumber.ValueAbstract.DisplayValue,
                    SerialNumber = DataDefinitionViewModel.Facade.ControlSerialNumber.ValueAbstract.DisplayValue
                };

                ShowPrintPreview?.Invoke(this, printPreviewContext);
            }, IsBusyObs.Select(x => !x)
        );

        /// <summary>
        /// Exposes PrintMenuAsPdf; the command's result is the Task that method returns.
        /// </summary>
        public ReactiveCommand<RxVoid, Task> PrintMenuAsPdfCommand => _printMenuAsPdfCommand ??= ReactiveCommand.Create(PrintMenuAsPdf, IsBusyObs.Select(x => !x));

        /// <summary>
        /// Asks for a language and a target file, renders the menu to PDF and offers to open it.
        /// For a device, the proposed name follows the device tab title setting: device name or
        /// serial number, when set. For a file document it is the file name plus .pdf, so
        /// params.xml becomes params.xml.pdf. Any other case falls back to Menu.pdf.
        /// </summary>
        private async Task PrintMenuAsPdf()
        {
            string pdfFileName = null;
            if (HasActuator)
            {
                var shouldUseTypeWithPreferenceToSet = (SettingsManager.Instance.GetSetting(SettingType.DeviceTabTitle) as EnumUiSetting)?.Value.Tag;

                if (shouldUseTypeWithPreferenceToSet is DeviceTabTitleValues v && v == DeviceTabTitleValues.DEVICE_NAME && !string.IsNullOrEmpty(ActuatorViewModel.DisplayName))
                {
                    pdfFileName = $"{ActuatorViewModel.DisplayName}.pdf";
                }
                else if (shouldUseTypeWithPreferenceToSet is DeviceTabTitleValues m && m == DeviceTabTitleValues.SERIAL_NUMBER && !string.IsNullOrEmpty(ActuatorViewModel.SerialNumber))
                {
                    pdfFileName = $"{ActuatorViewModel.SerialNumber}.pdf";
                }
            }
            else if (!string.IsNullOrEmpty(Filename))
            {
                pdfFileName = $"{Path.GetFileName(Filename)}.pdf";
            }

            if (string.IsNullOrEmpty(pdfFileName))
            {
                pdfFileName = "Menu.pdf";
            }

            var cultureInfo = ShowPrintLanguageSelectionDialog();
            if (cultureInfo == null)
            {
                return;
            }

            // The dialog starts on the desktop with PDF as file type, and pdfFileName is replaced
            // by the chosen path.
            if (SaveFileDialogEx.ShowDialog(ref pdfFileName, new FileDialogSettings(Environment.SpecialFolder.Desktop, null, FileExtensionType.Pdf, null, true)))
            {
                // A file currently open in another program is not overwritten; the user sees an
                // error instead.
                if (File.Exists(pdfFileName) && FileHelper.IsFileInUse(new FileInfo(pdfFileName)))
                {
                    MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTexts.T_MessageFileIsCurrentlyInUse);
                }
                else
                {
                    if (await GeneratePdf(pdfFileName, cultureInfo))
                    {
                        if (MessageBoxEx.ShowQuestion(Application.Current.MainWindow, SoftwareTexts.T_QuestionOpenGeneratedPdfFile, SoftwareTexts.T_QuestionOpenGeneratedPdfFileTitle, MessageBoxResult.No, MessageBoxImage.Question, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            // Opens the PDF with the shell's default handler for the file type.
                            Process.Start(new ProcessStartInfo(pdfFileName) { UseShellExecute = true });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the language dialog for printed output and returns the chosen culture, or null
        /// when cancelled. Languages come from the language setting's values; any value without
        /// CultureNameAttribute is skipped. The preselection is the current UI language, replaced
        /// by the stored PrintLanguage value when one exists. The choice is saved back under that
        /// key.
        /// </summary>
        private CultureInfo ShowPrintLanguageSelectionDialog()
        {
            if (!(SettingsManager.Instance.GetSetting(SettingType.LanguageSelection) is EnumUiSetting langSetting))
            {
                // Both reads of the language setting require an EnumUiSetting and throw otherwise.
                throw new InvalidOperationException("Type EnumUiSetting expected.");
            }

            var enumSelections = langSetting.Values;
            var availableLanguages = new List<LanguageWrapper>();
            foreach (var enumSelection in enumSelections)
            {
                var languageType = (LanguageType) enumSelection.Value;
                if (!(EnumHelper<LanguageType>.GetAttribute(languageType, typeof(CultureNameAttribute)) is CultureNameAttribute
                    cultureNameAttr))
                {
                    continue;
                }

                var cultureInfo = LocalizationService.GetCulture(cultureNameAttr.TwoLetterName);
                availableLanguages.Add(new LanguageWrapper(languageType, cultureInfo));
            }

            var selectedLanguage = SettingsManager.Instance.GetSetting(SettingType.LanguageSelection);
            if (!(selectedLanguage is EnumUiSetting selLang))
            {
                throw new InvalidOperationException($"{nameof(EnumUiSetting)} expected, got {selectedLanguage.GetType()} instead");
            }

            var selectedLanguageType = (LanguageType) selLang.Value.Value;
            try
            {
                // Any failure while reading or parsing the stored value is ignored, which leaves
                // the UI language preselected.
                var v = _cfg.File.StringOrDefault("PrintLanguage", "");
                if (!string.IsNullOrWhiteSpace(v))
                    selectedLanguageType = LanguageTypeHelper.GetLanguageTypeValue(v);
            }
            catch (Exception)
            {
            }

            var dlg = LanguageSelectionDialog.Show(Application.Current.MainWindow, SoftwareTextsPridatra.T_SelectLanguageForOutput, availableLanguages, selectedLanguageType);
            if (dlg.DialogResult != true)
            {
                return null;
            }

            // The culture name is stored so the next print preselects the same language.
            _cfg.Save("PrintLanguage", dlg.SelectedLanguage.CultureInfo.Name);
            return dlg.SelectedLanguage.CultureInfo;
        }

        /// <summary>
        /// Renders the visible menu to a PDF at filename and returns true on success. The
        /// conversion runs on a thread pool task while the busy overlay shows an indeterminate bar.
        /// Any exception clears busy, is shown to the user and gives false. With a null culture,
        /// names and values use the current UI texts.
        /// </summary>
        private async Task<bool> GeneratePdf(string filename, CultureInfo cultureInfo = null)
        {
            IsBusy = true;
            IsIndeterminate = true;
            HideProgress = false;
            BusyMessage = SoftwareTexts.T_PdfFileIsBeeingGeneratedPleaseWait;

            try
            {
                await Task.Run(() =>
                {
                    // Only the visible top-level folders of the root are converted.
                    var controlSettings = ConvertMenuToPdfStructure(DataDefinitionViewModel.MenuViewModel.RootFolder.ChildrenFolderVisible.ToList(), cultureInfo);

                    var generator = new MenuToHtmlDocConverter();
                    var htmlBody = generator.Convert(controlSettings);

                    // The document name is the serial number for a device and the file name for a
                    // file document.
                    var name = HasActuator ? ActuatorViewModel.SerialNumber : Path.GetFileName(Filename);
                    var version = FileVersionInfo.GetVersionInfo(
                        Assembly.GetExecutingAssembly().Location).ProductVersion;

                    var logo = EmbeddedResourceReader.GetResourceString(Assembly.GetExecutingAssembly(), "HtmlLogoDataPridatra.txt");
                    var logoFooter = GetMenuItem("PARAM_79A57B2E-9ADD-11D6-90B5-0060084F2059", DataDefinitionViewModel.MenuViewModel.RootFolder.AllChildren);
                    // The logo depends on the value of that menu parameter: if it contains ALRINIA
                    // in any letter case, the Alrinia logo is used, otherwise the Pridatra logo.
                    if (logoFooter != null && logoFooter.DisplayValue.ToUpper().Contains("ALRINIA"))
                    {
                        logo = EmbeddedResourceReader.GetResourceString(Assembly.GetExecutingAssembly(), "HtmlLogoDataAlrinia.txt");
                    }
                    string menuName;
                    if (cultureInfo != null)
                        menuName = LocalizationService.Instance.GetText("T_Ribbon_Parameterization", cultureInfo);
                    else
                        menuName = SoftwareTexts.T_Ribbon_Parameterization;
                    
                    var headerFile = generator.GenerateHeaderFile(menuName, name,
                        "i - Matic Explorer 3: " + SoftwareTexts.AboutVersion + " " + version, logo, cultureInfo);

                    // The handler is attached only for the duration of Generate, so generator
                    // errors reach this instance only while it is generating.
                    PdfGeneratorSingleton.Instance.ErrorOccured += InstanceOnErrorOccured;
                    PdfGeneratorSingleton.Instance.Generate(htmlBody, filename, headerFile, WkHtmlToPdfDotNet.PaperKind.A4, WkHtmlToPdfDotNet.Orientation.Portrait, WkHtmlToPdfDotNet.ColorMode.Color, 25, 20, 20, 20, true);
                    PdfGeneratorSingleton.Instance.ErrorOccured -= InstanceOnErrorOccured;

                    // The header file is only an input to Generate, so it is deleted once
                    // generation has finished.
                    if (File.Exists(headerFile))
                    {
                        File.Delete(headerFile);
                    }
                });
                IsBusy = false;
                return true;
            }
            catch (Exception ex)
            {
                IsBusy = false;
                CopyableMessageBox.Show(Application.Current.MainWindow, ex);
                return false;
            }
        }

        /// <summary>
        /// Converts each visible top folder into a document folder, keeping their order.
        /// </summary>
        private static List<DocumentFolderItem> ConvertMenuToPdfStructure(IEnumerable<MenuItemFolder> rootMenuItems,
            CultureInfo cultureInfo = null)
        {
            return rootMenuItems.Where(x => x.IsVisible).Select(x => GetPdfStructureRecursive(x, cultureInfo)).ToList();
        }

        /// <summary>
        /// Turns one folder into a document folder item. Child folders become nested items through
        /// recursion, data objects become name/value rows, and other item types are left out. Names
        /// and values use the given culture, or the default display texts when none is given.
        /// </summary>
        private static DocumentFolderItem GetPdfStructureRecursive(MenuItemFolder menuItemFolder, CultureInfo cultureInfo = null)
        {
            var pdfDocumentFolderItem = new DocumentFolderItem {
                Name = cultureInfo != null ? menuItemFolder.GetDisplayName(cultureInfo) : menuItemFolder.DisplayName
            };

            var items = new List<IDocumentItem>();
            foreach (var menuItem in menuItemFolder.ChildrenVisible.Where(x => x.IsVisible))
            {
                if (menuItem is MenuItemFolder)
                {
                    var subDocumentPdf = GetPdfStructureRecursive((MenuItemFolder) menuItem, cultureInfo);
                    items.Add(subDocumentPdf);
                    continue;
                }

                if (!(menuItem is MenuItemDataObject mio)) continue;

                var newRecord = cultureInfo != null ? mio.GetDisplayName(cultureInfo) : mio.DataObject.DisplayName;
                var newValue = cultureInfo!= null ? mio.DataObject.ValueAbstract.GetDisplayValue(cultureInfo) : mio.DataObject.ValueAbstract.DisplayValue;


                items.Add(new DocumentParameterItem {Name = newRecord, Value = newValue});
            }

            pdfDocumentFolderItem.Items = items;
            return pdfDocumentFolderItem;
        }

        /// <summary>
        /// Prints with a chosen printer: the language dialog comes first, then printer selection.
        /// Cancelling either one returns a completed task and prints nothing.
        /// </summary>
        private Task PrintPdfFileWithPrinterSelection()
        {
            var cultureInfo = ShowPrintLanguageSelectionDialog();
            if (cultureInfo == null)
            {
                return Task.CompletedTask;
            }

            var vm = new PrinterSelectionDialogViewModel(SettingsManager.Instance.GetBoolOrDefault(SettingType.AUTO_APPLY_SETTINGS_FROM_PRINT_CONTROL_SETTINGS, false));
            if (!WindowHelper.ShowWindowModal(MainViewModelBase.MainView, new PrinterSelectionDialog(), vm))
            {
                return Task.CompletedTask;
            }

            var selectedPrinter = vm.SelectedPrinter;
            return PrintPdf(selectedPrinter.Fullname, cultureInfo);
        }

        /// <summary>
        /// Prints a PDF on printerName. Without pdfFilePath, a new temp file with a Guid name is
        /// generated first; with it, that file is printed as it is. Printing happens in the
        /// viewer's DocumentLoaded handler. After printing, the handler closes the document and
        /// deletes the file, whichever path was used, ignoring a failed delete.
        /// </summary>
        private async Task PrintPdf(string printerName, CultureInfo cultureInfo = null, string pdfFilePath = "")
        {
            var tempPdfFilePath = "";
            var generatePdfFlag = false;

            if (string.IsNullOrWhiteSpace(pdfFilePath))
            {
                tempPdfFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");

                if (File.Exists(tempPdfFilePath))
                    File.Delete(tempPdfFilePath);

                // Nothing is printed when generation fails, since GeneratePdf then reports false.
                generatePdfFlag = await GeneratePdf(tempPdfFilePath, cultureInfo);
            }
            else
            {
                generatePdfFlag = true;
                tempPdfFilePath = pdfFilePath;
            }

            if (generatePdfFlag)
            {
                var pdfViewerControl = new DevExpress.Xpf.PdfViewer.PdfViewerControl() {IsEnabled = true};
                pdfViewerControl.DocumentLoaded += (_, _) =>
                {
                    var printerSettings = new System.Drawing.Printing.PrinterSettings();
                    printerSettings.PrinterName = printerName;
                    var pdfPrinterSettings =
                        new PdfPrinterSettings(printerSettings) {PageOrientation = PdfPrintPageOrientation.Auto, ScaleMode = PdfPrintScaleMode.Fit};
                    pdfViewerControl.Print(pdfPrinterSettings, false);

                    pdfViewerControl.CloseDocumentCommand.Execute(null);

                    if (File.Exists(tempPdfFilePath))
                    {
                        try
                        {
                            File.Delete(tempPdfFilePath);
                        }
                        catch (Exception)
                        {
                        }
                    }
                };

                // Opening the document raises DocumentLoaded, which does the printing.
                pdfViewerControl.OpenDocument(tempPdfFilePath);
            }
        }

        public ReactiveCommand<RxVoid, Task> PrintPdfFileWithPrinterSelectionCommand =>
            _printPdfFileWithPrinterSelectionCommand ??= ReactiveCommand.Create(PrintPdfFileWithPrinterSelection, IsBusyObs.Select(x => !x));

        /// <summary>
        /// Prints on the default printer without a language dialog, so the PDF uses the current UI
        /// texts. Shows an error when no default printer is found.
        /// </summary>
        private Task PrintPdfFileDefaultPrinter()
        {
            var printerName = PrintHelper.GetDefaultPrinter();
            if (!string.IsNullOrEmpty(printerName))
            {
                return PrintPdf(printerName);
            }

            MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTexts.T_DefaultPrinterNotFound);
            return Task.CompletedTask;
        }

        public ReactiveCommand<RxVoid, Task> PrintPdfFileDefaultPrinterCommand =>
            _printPdfFileDefaultPrinterCommand ??= ReactiveCommand.Create(PrintPdfFileDefaultPrinter, IsBusyObs.Select(x => !x));

        /// <summary>
        /// Builds an I/O assignment sheet from the facade's digital inputs, digital outputs and
        /// analog outputs, renders it to a temp PDF and prints it on a chosen printer. Each digital
        /// row holds a label, the signal display value and the logic display value.
        /// </summary>
        private Task PrintIOPdf()
        {
            var facade = (ImaticDataDefinitionFacade) DataDefinitionViewModel.Facade;

            var inputs = new List<string[]>();
            try
            {
                (string, DataObjectImatic<DataObjectValueEnum>, DataObjectImatic<DataObjectValueEnum>)[]
                    inputDataObjectEntries = {
                        ("In 1", facade.Din1Signal, facade.Din1Logic),
                        ("In 2", facade.Din2Signal, facade.Din2Logic),
                        ("In 3", facade.Din3Signal, facade.Din3Logic),
                        ("In 4", facade.Din4Signal, facade.Din4Logic),
                        ("In 5 *)", facade.Din5Signal, facade.Din5Logic),
                        ("In 6 *)", facade.Din6Signal, facade.Din6Logic),
                        ("In 7 *)", facade.Din7Signal, facade.Din7Logic),
                        ("In 8 *)", facade.Din8Signal, facade.Din8Logic),
                        ("In 9 *)", facade.Din9Signal, facade.Din9Logic),
                        ("In 10 *)", facade.Din10Signal, facade.Din10Logic)
                    };
                // A missing data object or value gives an empty cell: the null-conditional chain
                // yields null, and null concatenates as empty text.
                foreach (var (key, signal, logic) in inputDataObjectEntries)
                {
                    inputs.Add(new[] {key, signal?.Value?.DisplayValue, logic?.Value?.DisplayValue});
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the facade is shown with its full text, and nothing is
                // printed.
                MessageBox.Show(ex.ToString());
                return Task.CompletedTask;
            }

            // Thirteen output rows, labelled Out 1 to 7 and Out 9 to 14.
            var outputs = new List<string[]>();
            try
            {
                (string, DataObjectImatic<DataObjectValueEnum>, DataObjectImatic<DataObjectValueEnum>)[]
                    outputDataObjectEntries = {
                        ("Out 1", facade.Dout1Signal, facade.Dout1Logic),
                        ("Out 2", facade.Dout2Signal, facade.Dout2Logic),
                        ("Out 3", facade.Dout3Signal, facade.Dout3Logic),
                        ("Out 4", facade.Dout4Signal, facade.Dout4Logic),
                        ("Out 5", facade.Dout5Signal, facade.Dout5Logic),
                        ("Out 6", facade.Dout6Signal, facade.Dout6Logic),
                        ("Out 7", facade.Dout7Signal, facade.Dout7Logic),
                        ("Out 9 *)", facade.Dout9Signal, facade.Dout9Logic),
                        ("Out 10 *)", facade.Dout10Signal, facade.Dout10Logic),
                        ("Out 11 *)", facade.Dout11Signal, facade.Dout11Logic),
                        ("Out 12 *)", facade.Dout12Signal, facade.Dout12Logic),
                        ("Out 13 *)", facade.Dout13Signal, facade.Dout13Logic),
                        ("Out 14 *)", facade.Dout14Signal, facade.Dout14Logic)
                    };
                foreach (var (key, signal, logic) in outputDataObjectEntries)
                {
                    outputs.Add(new[] {key, signal?.Value?.DisplayValue, logic?.Value?.DisplayValue});
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return Task.CompletedTask;
            }


            // The placeholders in the HTML template are replaced one by one below.
            var html = new StringBuilder(EmbeddedResourceReader.GetResourceString(Assembly.GetExecutingAssembly(), "HtmlIOAssignment.txt"));

            var name = HasActuator ? ActuatorViewModel.SerialNumber : Path.GetFileName(Filename);
            var version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;
            // "F" is the full date and time pattern of the current culture.
            var datetimeformat = DateTime.Now.ToString("F");

            html.Replace("$HEADLINE1$", SoftwareTextsPridatra.T_IOAssignmentHeadline);
            html.Replace("$HEADLINE2$", datetimeformat);
            html.Replace("$HEADLINE3$", $"i - Matic Explorer 3 Print Service: Version " + version);
            html.Replace("$HEADLINE4$", name);

            // The same menu lookup as in GeneratePdf picks the logo, and each logo comes with its
            // own height value for the template.
            var logoFooter = GetMenuItem("PARAM_79A57B2E-9ADD-11D6-90B5-0060084F2059", DataDefinitionViewModel.MenuViewModel.RootFolder.AllChildren);
            if (logoFooter != null && logoFooter.DisplayValue.ToUpper().Contains("ALRINIA"))
            {
                html.Replace("$LOGO$", EmbeddedResourceReader.GetResourceString(Assembly.GetExecutingAssembly(), "HtmlLogoDataAlriniaText.txt"));
                html.Replace("$LOGOHEIGHT$", "22");
            }
            else
            {
                html.Replace("$LOGO$", EmbeddedResourceReader.GetResourceString(Assembly.GetExecutingAssembly(),
                    "HtmlLogoDataPridatra.txt"));
                html.Replace("$LOGOHEIGHT$", "17");
            }

            // table inputs:
            html.Replace("$TABLEINPUTSHEADLINE$", SoftwareTextsPridatra.T_IOAssignmentCommandInputs);
            var sb = new StringBuilder();
            for (var i = 0; i < inputs.Count; i++)
            {
                // One table row per input: label, signal and logic cells.
                sb.AppendLine("<tr><td>" + inputs[i][0] + "</td><td>" + inputs[i][1] + "</td><td>" + inputs[i][2] + "</td></tr>");
            }

            html.Replace("$TABLEINPUTS$", sb.ToString());

            // table outputs:
            html.Replace("$TABLEOUTPUTSHEADLINE$", SoftwareTextsPridatra.T_IOAssignmentIndicationOutput);
            sb = new StringBuilder();
            for (var i = 0; i < outputs.Count; i++)
            {
                sb.AppendLine("<tr><td>" + outputs[i][0] + "</td><td>" + outputs[i][1] + "</td><td>" + outputs[i][2] + "</td></tr>");
            }

            html.Replace("$TABLEOUTPUTS$", sb.ToString());

            // table analog:
            html.Replace("$TABLEANALOGHEADLINE$", SoftwareTextsPridatra.T_IOAssignmentAnalogue);
            sb = new StringBuilder();
            // The analog rows show the raw Value of each data object rather than a display text;
            // the fourth row always shows the T_Sollwert text.
            sb.AppendLine($"<tr><td>Aout1</td><td>{facade.AnalogOutput1Signal.Value}</td></tr>");
            sb.AppendLine($"<tr><td>Aout2 *)</td><td>{facade.AnalogOutput2Signal.Value}</td></tr>");
            sb.AppendLine($"<tr><td>Aout3 *)</td><td>{facade.AnalogOutput3Signal.Value}</td></tr>");
            sb.AppendLine("<tr><td>Ain1 *)</td><td>" + SoftwareTextsPridatra.T_Sollwert + "</td></tr>");
            html.Replace("$TABLEANALOG$", sb.ToString());

            // footer
            sb = new StringBuilder("<div><span style='display:inline-block; width:18px;'>*)</span>" + SoftwareTextsPridatra.T_IOAssignmentFooter);
            sb.Replace("$NEWLINE1$", "</div><div><span style='display:inline-block; width:18px;'>(x)</span>");
            sb.Replace("$NEWLINE2$", "</div><br><br><b style='font-size: 1.0em;'>");
            sb.Replace("$NEWLINE3$", "</b><br>");
            sb.Replace("$NEWLINE4$", "<br>");
            html.Replace("$FOOTER$", sb.ToString());

            
            // This PDF is generated without a header file and with the last Generate flag set to
            // false, unlike in GeneratePdf.
            var pdffilepath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            
            PdfGeneratorSingleton.Instance.ErrorOccured += InstanceOnErrorOccured;
            PdfGeneratorSingleton.Instance.Generate(html.ToString(), pdffilepath, "", WkHtmlToPdfDotNet.PaperKind.A4, WkHtmlToPdfDotNet.Orientation.Portrait, WkHtmlToPdfDotNet.ColorMode.Color, 25, 20, 20, 20, false);
            PdfGeneratorSingleton.Instance.ErrorOccured -= InstanceOnErrorOccured;

            // Cancelling the printer dialog returns without printing.
            var vm = new PrinterSelectionDialogViewModel(SettingsManager.Instance.GetBoolOrDefault(SettingType.AUTO_APPLY_SETTINGS_FROM_PRINT_CONTROL_SETTINGS, false));
            if (!WindowHelper.ShowWindowModal(MainViewModelBase.MainView, new PrinterSelectionDialog(), vm))
            {
                return Task.CompletedTask;
            }

            var selectedPrinter = vm.SelectedPrinter;

            // Passing the path makes PrintPdf skip generation and delete this temp file after
            // printing.
            PrintPdf(selectedPrinter.Fullname, null, pdffilepath);

            return Task.CompletedTask;
        }

        public ReactiveCommand<RxVoid, Task> PrintIOPdfCommand => _printIOPdfCommand ??= ReactiveCommand.Create(PrintIOPdf, IsBusyObs.Select(x => !x));

        /// <summary>
        /// Generator errors may come from a thread pool thread, so the message box is posted to the
        /// application dispatcher.
        /// </summary>
        private void InstanceOnErrorOccured(object sender, string e)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() => MessageBoxEx.ShowError(Application.Current.MainWindow, e)));
        }

        /// <summary>
        /// Toggles the comparison. When one is open, it is disposed and cleared. Otherwise the user
        /// picks a parameter file, which is loaded into a second data definition service for the
        /// currently loaded version and compared against the current menu.
        /// </summary>
        public ICommand CompareCmd => _compareCmd ??= ReactiveCommand.Create(async () =>
            {
                if (CompareMenusViewModel != null)
                {
                    CompareMenusViewModel.Dispose();
                    CompareMenusViewModel = null;
                    return;
                }

                string filename = null;
                if (OpenFileDialogEx.ShowDialog(ref filename, CreateDialogSettings("ParameterFileCompare")))
                {
                    BusyMessage = SoftwareTexts.T_MenuIsBeinLoadedPleaseWait;
                    IsBusy = true;
                    IsIndeterminate = true;
                    HideProgress = true;

                    // IsBusy is cleared in the finally block, also when loading the comparison
                    // file throws.
                    try
                    {
                        var compareDataDefinitionService = await ParameterisationManager.CreateDataDefinitionService(filename, ((ImaticDataDefinitionService) DataDefinitionViewModel.DataDefinitionServiceObs.GetSubject(nameof(CompareCmd)).Value).LoadedVersion);
                        CompareMenusViewModel = new CompareMenusViewModel(DataDefinitionViewModel.MenuViewModel, new MenuViewModel(compareDataDefinitionService));
                    }
                    catch (Exception ex)
                    {
                        CopyableMessageBox.Show(Application.Current.MainWindow, ex);
                    }
                    finally
                    {
                        IsBusy = false;
                    }
                }
            }, IsBusyObs.Select(x => !x)
        );

        /// <summary>
        /// Ends a running menu read: it clears busy, marks the read as cancelled and cancels the
        /// current token. It is enabled only while not already cancelled, so repeated clicks do
        /// nothing until ReadMenu resets IsCancelled.
        /// </summary>
        public ICommand CancelButtonCommand => _cancelButtonCommand ??= ReactiveCommand.Create(() =>
            {
                // handle cancelling process
                IsBusy = false;
                IsCancelled = true;
                _cts.Cancel();
            }
            , IsCancelledObs.Select(x => !x)
        );

        /// <summary>
        /// ReadMenu replaces this each time it runs with create set and an actuator present; it
        /// stays null until then, like ReadParameterCommand.
        /// </summary>
        [Reactive] public ReactiveCommand<RxVoid, Task> WriteParameterCommand { get; set; }

        [Reactive] public ReactiveCommand<RxVoid, Task> ReadParameterCommand { get; set; }
    }
}
