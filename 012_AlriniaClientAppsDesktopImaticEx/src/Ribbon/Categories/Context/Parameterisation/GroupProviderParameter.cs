/*
 * Builds the ribbon group of read and write buttons for actuator parameters and ties each button's
 * command to the selected menu item, the connection state and the busy flag. CreateItems creates
 * the buttons and then follows the menu view model: for each menu it hooks the selection handler
 * and builds a write-all command, and for a menu being left it undoes both. Selection changes
 * reach SelectedContentItemChanged, which feeds a behavior subject that the single read and write
 * commands observe for their enabled state. Both write paths first pass through
 * CheckForParametersToWriteFirst, which may write one special parameter and restart the actuator
 * before anything else is written.
 */
using RxVoid = ReactiveUI.Primitives.RxVoid;
using System.Reactive.Disposables.Fluent;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTextsPridatra;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using MaterialDesignThemes.Wpf;
using ReactiveUI;
using DataObject = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.DataObject;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Parameterisation
{
    public class GroupProviderParameter : GroupProviderParameterisationBase
    {
        /// <summary>
        /// Created in CreateItems; the read and write buttons start with no command and get one at
        /// the end of that method, once the selection observable is wired.
        /// </summary>
        private ItemButton _readButton;
        private ItemButton _readAllButton;
        
        private ItemButton _writeButton;
        private ItemButton _writeAllButton;
        /// <summary>
        /// Kept in a field so the command built for one menu can be disposed when the menu view
        /// model moves on.
        /// </summary>
        private ReactiveCommand<RxVoid, Task> _writeAllCommand;
        
        /// <summary>
        /// Starts as null, so SelectedDataObject reads null and the read and write buttons stay
        /// disabled until a data item is selected in the menu.
        /// </summary>
        private readonly BehaviorSubjectEx<MenuItemDataObject> _selectedDataObjectSubject = new BehaviorSubjectEx<MenuItemDataObject>(null);

        public GroupProviderParameter(ParameterisationViewModel parameterisationViewModel) : base(parameterisationViewModel)
        {
        }

        /// <summary>
        /// Detaches the selection handler from the current menu, if there is one, so the menu's
        /// event no longer calls into this group, then runs the base disposal.
        /// </summary>
        protected override void DisposeImpl()
        {
            if (ParameterisationViewModel.DataDefinitionViewModel.MenuViewModel != null)
            {
                ParameterisationViewModel.DataDefinitionViewModel.MenuViewModel.SelectedContentItemChanged -= SelectedContentItemChanged;
            }
            
            base.DisposeImpl();
        }

        protected override string GetNameTextId()
        {
            return "T_Ribbon_Values";
        }

        protected override List<ItemBase> CreateItems()
        {
            List<ItemBase> items = new List<ItemBase>();
            // Without an actuator view model the group stays empty and nothing is wired, since
            // every command below reads ActuatorViewModel.
            if (ParameterisationViewModel.ActuatorViewModel == null)
            {
                return items;
            }

            items.Add(_readButton = new ItemButton("T_Ribbon_Parameter_Read", null, Drawings.PackIcon(PackIconKind.GetAppOutline)));
            // Enabled only while not busy and connected; CombineLatest gives no value until both
            // observables have emitted at least once.
            items.Add(_readAllButton = new ItemButton("T_Ribbon_Parameter_ReadAll",
                ReactiveCommand.Create(() => ParameterisationViewModel.ReadMenu(false),
                    ParameterisationViewModel.IsBusyObs.CombineLatest(ParameterisationViewModel.ActuatorViewModel.IsConnectedObs.GetSubject(nameof(CreateItems)), (isBusy, isConnected) => !isBusy && isConnected)),
                Drawings.PackIcon(PackIconKind.DataMatrixRefresh)));
            items.Add(new ItemSeparator());
            items.Add(_writeButton = new ItemButton("T_Ribbon_Parameter_Write", null, Drawings.PackIcon(PackIconKind.Upload)));
            items.Add(_writeAllButton = new ItemButton("T_Ribbon_Parameter_WriteAll", null, Drawings.PackIcon(PackIconKind.DataMatrixPlus)));
            
            // For a given menu, the first lambda undoes what the Subscribe lambda sets up for it:
            // the selection event handler and the write-all command.
            _ = ParameterisationViewModel.DataDefinitionViewModel.WhenAnyValue(x => x.MenuViewModel).DoOnPrevious(x =>
                {
                    if (x == null)
                    {
                        return;
                    }
                    
                    x.SelectedContentItemChanged -= SelectedContentItemChanged;
                    _writeAllCommand?.Dispose();
                })
                .Subscribe(x => 
                {
                    if (x == null)
                    {
                        return;
                    }
                    
                    x.SelectedContentItemChanged += SelectedContentItemChanged;
                    // Write-all order: operation mode check, pause polling, set busy, collect
                    // writeables, handle the special parameter, write all changed values with
                    // progress, reread the feature filter, then read every writeable back with
                    // progress.
                    _writeAllCommand = ReactiveCommand.Create(async () =>
                    {
                        if (!await ParameterisationViewModel.OperationModeCheck())
                        {
                            return;
                        }

                        // Polling is paused and resumed only for an ImaticActuator; for any other
                        // actuator the null-conditional calls do nothing.
                        ImaticActuator imaticActuator = ParameterisationViewModel.ActuatorViewModel?.Actuator as ImaticActuator;
                        imaticActuator?.InterruptPollingAsync();

                        ParameterisationViewModel.IsBusy = true;
                        ParameterisationViewModel.BusyMessage = SoftwareTexts.T_ParameterViewModel_ParameterAreWritten;
                        ParameterisationViewModel.Progress = 0;

                        // Taken once, before anything is written; the same list is used for the
                        // special-parameter check and for the read-back loop.
                        List<MenuItemDataObject> writeables = x.RootFolder.AllActiveChildrenDataObjectVisible.Where(y => y.DataObject.CanWriteCommandExecuteObs.GetSubject(nameof(CreateItems)).Value).ToList();
                        IDisposable isBusySubscription = null;
                        try
                        {
                        // A declined prompt is a plain return, not an exception, so busy and
                        // polling are reset here rather than in the catch.
                        if (!await CheckForParametersToWriteFirst(writeables))
                        {
                            ParameterisationViewModel.IsBusy = false;
                            imaticActuator?.ResumePollingAsync();
                            return;
                        }
                        
                        // Skip(1) drops the first value after subscribing, and null progress
                        // values are ignored, so only later write progress moves the bar.
                        isBusySubscription = x.RootFolder.CurrentReadWriteProgress.GetSubject(nameof(CreateItems))
                            .Skip(1)
                            .Subscribe(p =>
                            {
                                if (p != null)
                                {
                                    ParameterisationViewModel.Progress = p.ProgressInPercent;
                                }
                            });
                        
                        await x.RootFolder.WriteChangedCommand.Execute();
                        // Stopped right after the write so that write progress cannot overwrite
                        // the read-back progress set below.
                        isBusySubscription.Dispose();
                        
                        ParameterisationViewModel.BusyMessage = SoftwareTexts.T_MenuIsBeinLoadedPleaseWait;
                        ParameterisationViewModel.Progress = 0;
                        await (ParameterisationViewModel.ActuatorViewModel.DataDefinitionViewModel.Facade as ImaticDataDefinitionFacade).FeatureFilter.ReadValueAsync();

                        // Collects the data objects whose read-back returns false.
                        List<DataObject> notWritables = new List<DataObject>();
                        int i = 0;
                        foreach (MenuItemDataObject menuItemDataObject in writeables)
                        {
                            if (!await menuItemDataObject.DataObject.ReadValueAsync())
                            {
                                notWritables.Add(menuItemDataObject.DataObject);
                            }
                            // Example: with 4 writeables, after the second read i is 2 and
                            // progress is 2 / 4 * 100 = 50; an empty list never enters the loop,
                            // so there is no division by zero.
                            ParameterisationViewModel.Progress = (++i / (double)writeables.Count) * 100;
                        }

                        // Busy and polling are reset here on success, and in the catch below when
                        // an exception escapes the steps above.
                        ParameterisationViewModel.IsBusy = false;
                        imaticActuator?.ResumePollingAsync();
                        }
                        catch
                        {
                            // Resets the same state as the success path and rethrows, so the error
                            // still reaches the command.
                            isBusySubscription?.Dispose();
                            ParameterisationViewModel.IsBusy = false;
                            imaticActuator?.ResumePollingAsync();
                            throw;
                        }
                    }, x.RootFolder.WriteChangedCommand.CanExecute.CombineLatest(ParameterisationViewModel.ActuatorViewModel.IsConnectedObs.GetSubject(nameof(CreateItems)), ParameterisationViewModel.IsBusyObs, (canExecute, isConnected, isBusy) => canExecute && isConnected && !isBusy)).DisposeWith(CompositeDisposable);
                    _writeAllButton.Command = _writeAllCommand;
                });

            // Enabled when an item is selected, connected, not busy, and the selected object's
            // write command can execute; Switch follows the can-write observable of the latest
            // non-null selection only.
            _writeButton.Command = ReactiveCommand.Create(async () =>
                {
                    if (!await ParameterisationViewModel.OperationModeCheck())
                    {
                        return;
                    }

                    // The check gets a one-item list, so the special-parameter path runs only when
                    // the selected item is that parameter.
                    if (!await CheckForParametersToWriteFirst(new List<MenuItemDataObject> { SelectedDataObject }))
                    {
                        ParameterisationViewModel.IsBusy = false;
                        return;
                    }

                    await SelectedDataObject.DataObject.WriteCommand.Execute();
                    // One-second wait between the write and the read-back of the same object.
                    await Task.Delay(1000);
                    await SelectedDataObject.DataObject.ReadCommand.Execute();
                }, SelectedDataObjectObs.CombineLatest(ParameterisationViewModel.ActuatorViewModel.IsConnectedObs.GetSubject(nameof(CreateItems)), ParameterisationViewModel.IsBusyObs, Observable.Switch(SelectedDataObjectObs.WhereNotNull().Select(x=> x.DataObject.CanWriteCommandExecuteObs.GetSubject(nameof(CreateItems)))),(selectedDataObject, isConnected, isBusy, canWriteCommandExecuteObs) => selectedDataObject != null && isConnected && !isBusy && canWriteCommandExecuteObs)).DisposeWith(CompositeDisposable);

            // Enabled when an item is selected, connected and not busy; it reads back only the
            // selected object.
            _readButton.Command = ReactiveCommand.Create(async () => 
                {
                    await SelectedDataObject.DataObject.ReadCommand.Execute();
                }, SelectedDataObjectObs.CombineLatest(ParameterisationViewModel.ActuatorViewModel.IsConnectedObs.GetSubject(nameof(CreateItems)), ParameterisationViewModel.IsBusyObs, (selectedDataObject, isConnected, isBusy) => selectedDataObject != null && isConnected && !isBusy)).DisposeWith(CompositeDisposable);

            return items;
        }

        /// <summary>
        /// Returns true when the list lacks the special parameter, or after that parameter is
        /// written and the restart is confirmed; returns false if the user answers anything but
        /// Yes; throws when the restart cannot be confirmed.
        /// </summary>
        private async Task<bool> CheckForParametersToWriteFirst(List<MenuItemDataObject> writeables)
        {
            // The parameter is found by its fixed ID; only the first match is used.
            MenuItemDataObject deviceKey = writeables.FirstOrDefault(x => x.DataObject.ID.Equals("PARAM_93B5DA67-CCA5-4075-A65B-F79179869359"));
            if (deviceKey != null)
            {
                //Device Key has to write first
                if (MessageBoxEx.ShowQuestion(Application.Current.MainWindow, SoftwareTextsPridatra.T_DeviceKey_PendingOperation.Replace("$NEWLINE$", "\n"), SoftwareTexts.T_Ribbon_Parameter_Write, MessageBoxResult.No, MessageBoxImage.Hand, MessageBoxButton.YesNoCancel) != MessageBoxResult.Yes)
                {
                    return false;
                }

                // Written on its own, before the caller writes the remaining values.
                await deviceKey.DataObject.WriteValueAsync();

                //Actuator restart after writing device key automatic
                ParameterisationViewModel.BusyMessage = SoftwareTexts.T_RestartActuatorControl_BusyMessage;
                ImaticActuator imaticActuator = ParameterisationViewModel?.ActuatorViewModel?.Actuator as ImaticActuator;
                // The restart path depends on IsImatic: a legacy communication manager sends an
                // operator command, otherwise RestartActuatorAsync is used.
                if (((ImaticDataDefinitionService)imaticActuator.DataDefinitionService).IsImatic)
                {
                    // A second, legacy manager is opened on the same connection streams; the main
                    // communication manager is paused before it resumes and resumed only after it
                    // is paused and disposed.
                    ImaticLegacyCommunicationManager cm = ImaticLegacyCommunicationManager.Create(imaticActuator.Connection.InputStream, imaticActuator.Connection.OutputStream, true, false, "LPCM");
                    if (cm != null)
                    {
                        //Read Restart Counter
                        string restartCounter = await imaticActuator.CommunicationManager.ReadParameterAsync(3, 75, 0);

                        //Restart Actuator
                        await imaticActuator.CommunicationManager.PauseAsync();
                        await cm.ResumeAsync();
                        await cm.NavigateToEntryPointAsync();
                        await cm.ExecuteOperatorCommand("\x1B\x1B\x1B\nD\nR\n\x1B\x1B\x1B\nReseT\n", "", 1000L);
                        await cm.PauseAsync();
                        cm.Dispose();
                        // Resumed last, so the main manager and the legacy one never run on the
                        // streams at the same time.
                        await imaticActuator.CommunicationManager.ResumeAsync();

                        //Check Actuator restarted
                        int retry = 5;
                        // Pre-decrement gives four read attempts, not five. A read that throws or
                        // returns the unchanged restart counter is swallowed and retried; when all
                        // attempts fail the method throws after the loop.
                        while (--retry > 0)
                        {
                            try
                            {
                                string restartCounterAfterRestart = await imaticActuator.CommunicationManager.ReadParameterAsync(3, 75, 0);
                                // A restart counts as confirmed only when the counter read now
                                // differs from the one read before the restart; an equal value
                                // throws into the catch and the read is retried.
                                if (restartCounterAfterRestart.Equals(restartCounter))
                                {
                                    throw new Exception("Failed to restart the actuator");
                                }
                                
                                break;
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // Retry reaches 0 only when every attempt failed; a confirmed restart
                        // breaks out with retry still positive, e.g. 4 after success on the first
                        // attempt.
                        if (retry == 0)
                        {
                            throw new Exception("Failed to restart the actuator");
                        }
                    }
                }
                else
                {
                    // Relies only on the boolean from RestartActuatorAsync; false becomes an
                    // exception.
                    if (!await imaticActuator.CommunicationManager.RestartActuatorAsync())
                    {
                        throw new Exception("Failed to restart the actuator");
                    }
                }

                // Puts back the writing message, since the restart changed it, before control
                // returns to the caller's write.
                ParameterisationViewModel.BusyMessage = SoftwareTexts.T_ParameterViewModel_ParameterAreWritten;
            }

            return true;
        }

        /// <summary>
        /// Any selection that is not a MenuItemDataObject, such as a folder or null, clears the
        /// selection and disables the read and write buttons.
        /// </summary>
        private void SelectedContentItemChanged(object sender, MenuItem e)
        {
            MenuItemDataObject selectedDataObject = e as MenuItemDataObject;
            if (selectedDataObject != null)
            {
                SelectedDataObject = selectedDataObject;
                return;
            }
            
            SelectedDataObject = null;
        }

        /// <summary>
        /// The setter pushes the value into the subject, which re-evaluates the read and write
        /// commands, and raises PropertyChanged for bindings.
        /// </summary>
        public MenuItemDataObject SelectedDataObject
        {
            get => _selectedDataObjectSubject.GetSubject(nameof(SelectedDataObject)).Value;
            set
            {
                _selectedDataObjectSubject.GetSubject(nameof(SelectedDataObject)).OnNext(value);
                this.RaisePropertyChanged(nameof(SelectedDataObject));
            }
        }

        /// <summary>
        /// The same subject as the property; the single read and write commands combine it into
        /// their enabled state.
        /// </summary>
        public IObservable<MenuItemDataObject> SelectedDataObjectObs => _selectedDataObjectSubject.GetSubject(nameof(SelectedDataObjectObs));
    }
}
