/*
 * Saves device parameters to files, builds a PDF folder tree from the menu, and wires several menu
 * commands and windows. SaveAs gathers every parameter that has a value plus the menu's signals,
 * and SaveSelectionAs gathers only selected visible parameters; both derive a default file name
 * from serial and order number. Both then pass the list to SaveAsImpl. SaveAsImpl shows the save
 * dialog, rejects a locked target, and picks the .cdf, .cfg or .cdb writer from the chosen
 * extension. The print preview methods set ExtendedPrintPreview before sending the dialog message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Messages;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Common.Statistics.Events;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Common.General;
using System.Windows.Controls;
using Alrinia.FX.App.Common.Ui.Settings;
using GalaSoft.MvvmLight.CommandWpf;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using GalaSoft.MvvmLight.Messaging;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using System.Windows.Documents;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.FX.App.CDT2.Ui.ConsistencyCheck.ViewModels;
using Alrinia.FX.App.CDT2.Ui.ConsistencyCheck.Views;
using GalaSoft.MvvmLight;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Clicker.ConfigFileTransfer;
using MoreLinq;
using Alrinia.Client.Modules.Core.Common.Logic.PDF.PDF;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels
{
    public partial class DeviceConfigViewModel
        : DeviceDocumentPanelViewModel
            , ICancelableProgressBusy
    {
        private void SaveAs()
        {
            // Takes repository parameters whose value origin is neither NO_VALUE nor
            // HTTP_PARAMETER_METADATA_NO_PHYSICAL_DEVICE, so parameters without a value are left
            // out of the file.
            var dataObjects = RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetAllRenlanix().Where(x =>
                    x.DataObjectType == DataObjectType.PARAMETER
                    && x.ValueAbstract.OriginOfValue != OriginOfValue.NO_VALUE
                    && x.ValueAbstract.OriginOfValue != OriginOfValue.HTTP_PARAMETER_METADATA_NO_PHYSICAL_DEVICE)
                .ToList();

            // Adds the signals reachable from the menu tree; Cast requires each of them to be a
            // DataObjectRenlanix and throws otherwise.
            var parameterRenlanix = this.AllDataObjectMenuItems.Select(x => x.DataObject).Where(x => x.DataObjectType == DataObjectType.SIGNAL)
                .Cast<DataObjectRenlanix>().ToList();
            
            var collection = dataObjects.ToList();
            
            collection.AddRange(parameterRenlanix);

            // DistinctBy keeps the first item for each ID, so a repository parameter comes before
            // a menu signal with the same ID; for example, [P1, P2] + [S7, P2] gives [P1, P2, S7].
            var dataObjectRenlanixs =
                collection.DistinctBy(x => x.ID).ToList();
            
            // Either lookup yields null when the parameter is absent from the list, and
            // CreateCdfFilename then falls back to "unknown".
            var ser = dataObjectRenlanixs.FirstOrDefault(x => x.ID ==  DataObjectHelper.GetIdentifier(ParameterId.PRM_1762_SerialNumber));
            var ord = dataObjectRenlanixs.FirstOrDefault(x => x.ID ==  DataObjectHelper.GetIdentifier(ParameterId.PRM_1760_OrderNumber));
            
            var fileName = CreateCdfFilename(ser, ord);
            this.SaveAsImpl(fileName, dataObjectRenlanixs, new List<FileExtensionType>
            {
                FileExtensionType.Cdf,
                FileExtensionType.Cfg,
                FileExtensionType.Cdb
            });
        }

        private void SaveSelectionAs()
        {
            // Only selected, visible parameters that have a value qualify; a data object reached
            // through several menu items is saved once, from its first item.
            var dataObjects = (from x in this.GetAllVisibleDataObjectMenuItems()
                where x.IsSelected == true && x.DataObject.DataObjectType == DataObjectType.PARAMETER &&
                      x.DataObject.ValueAbstract.OriginOfValue != OriginOfValue.NO_VALUE
                select x).DistinctBy(x=>x.DataObject.ID).Select(x => x.DataObject).Cast<DataObjectRenlanix>().ToList();
        
            // An empty selection shows an error and returns before any dialog opens.
            if (!dataObjects.Any())
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTexts.T_SaveSelectionAs_MinimumOfOneParameterMustBeSelectedError);
                return;
            }

            string snr = null;
            string ordnr = null;
            // Values from the connected device come first; without one, the view model's own
            // numbers are used only when both are non-empty, otherwise both stay null.
            if (HasPhysicalDevice)
            {
                snr = PhysicalDeviceViewModel.SerialNumber;
                ordnr = PhysicalDeviceViewModel.OrderNumber;
            }
            else if (!string.IsNullOrEmpty(SerialNumber) && !string.IsNullOrEmpty(OrderNumber))
            {
                snr = SerialNumber;
                ordnr = OrderNumber;
            }

            var fileName = CreateCdfFilename(snr, ordnr);

            SaveAsImpl(fileName, dataObjects,
                new List<FileExtensionType>
                {
                    FileExtensionType.Cdf,
                    FileExtensionType.Cfg,
                    FileExtensionType.Cdb
                });
        }

        /// <summary>
        /// fileName is only the suggested name; the dialog can replace it through ref, and the
        /// final extension decides which writer runs.
        /// </summary>
        private void SaveAsImpl(string fileName, List<DataObjectRenlanix> dataObjects,  List<FileExtensionType> fileExtensionTypes)
        {
            var fileDialogSettings = new FileDialogSettings(
                Environment.SpecialFolder.Personal,
                FileOpenSaveKey,
                fileExtensionTypes);

            // A cancelled dialog returns here, so nothing is written and no statistics event is
            // sent.
            if (!SaveFileDialogEx.ShowDialog(ref fileName, fileDialogSettings)) return;

            if (System.IO.File.Exists(fileName))
            {
                // An existing target that is write-protected or open elsewhere is refused up front
                // instead of failing inside a writer.
                if (FileHelper.IsFileWriteProtected(fileName) || FileHelper.IsFileInUse(new System.IO.FileInfo(fileName)))
                {
                    MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTexts.T_SaveAsError_SelectedFileIsWriteProtectedOrUsedByAnotherProcess);
                    return;
                }
            }

            // The comparison ignores case. A path ending in any other extension
            // matches no branch, writes nothing, and still sends the save event.
            if (fileName.EndsWith(".cdf", StringComparison.OrdinalIgnoreCase))
            {
                WriteDataObjectsToFile(RenlanixDeviceInfoService, fileName, dataObjects);
            }
            else if (fileName.EndsWith(".cfg", StringComparison.OrdinalIgnoreCase))
            {
                WriteDataObjectsToCfgFile(fileName, RenlanixDeviceInfoService, dataObjects);
            }
            else if (fileName.EndsWith(".cdb", StringComparison.OrdinalIgnoreCase))
            {
                WriteDataObjectsToCdbFile(fileName, RenlanixDeviceInfoService, dataObjects);
            }
            // Sent after any branch, including when a writer caught an exception and showed an
            // error, because the writers do not rethrow.
            AlriniaStatisticsLogger.SendEvent(new SaveActuatorConfigurationEvent());
        }

        /// <summary>
        /// Adds one dataset to a .cdb database file, creating the database when the file does not
        /// exist yet.
        /// </summary>
        private void WriteDataObjectsToCdbFile(string fileName, RenlanixDeviceInfoService renlanixDeviceInfoService, List<DataObjectRenlanix> dataObjects)
        {
            try
            {
                // The snapshot is stamped with the current UTC time and the default description.
                var dataset = CreateUserDataset(renlanixDeviceInfoService, dataObjects, DateTime.UtcNow, DefaultSnapshotDescription);
            
                FileDatabaseRenlanix db;
                if (System.IO.File.Exists(fileName))
                {
                    // A malformed existing file raises an error that is caught and shown
                    // below.
                    db = XmlHelper.DeserializeObject<FileDatabaseRenlanix>(fileName);
                }
                else
                {
                    db = new FileDatabaseRenlanix {Datasets = new List<FileDatasetRenlanix>()};
                }
            
                // Appends without checking earlier datasets, so saving to the same file twice
                // leaves two datasets in it.
                db.Datasets.Add(dataset);

                // The whole database, old datasets included, is written back to the same path.
                XmlHelper.SerializeObject(db, fileName);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, ex);
            }
        }

        /// <summary>
        /// Writes the byte stream that ConfigFileInfo builds from the data objects; any exception
        /// is shown to the user rather than passed on.
        /// </summary>
        private void WriteDataObjectsToCfgFile(string fileName, RenlanixDeviceInfoService renlanixDeviceInfoService, List<DataObjectRenlanix> dataObjects)
        {
            try
            {
                var bytes = ConfigFileInfo.ConvertConfigurationToConfigFileByteStream(dataObjects, renlanixDeviceInfoService);
                // A null or empty stream leaves the file untouched and shows no message.
                if (bytes != null && bytes.Any())
                {
                    System.IO.File.WriteAllBytes(fileName, bytes.ToArray());
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, ex);
            }
        }

        /// <summary>
        /// Each visible root folder becomes one top-level PDF folder; hidden roots and all their
        /// contents are dropped.
        /// </summary>
        private static List<DocumentFolderItem> ConvertMenuToPdfStructure(List<MenuItemFolder> rootMenuItems)
        {
            return rootMenuItems.Where(x => x.IsVisible).Select(GetPdfStructureRecursive).ToList();
        }

        private static DocumentFolderItem GetPdfStructureRecursive(MenuItemFolder menuItemViewModelFolder)
        {
            var documentFolderItem = new DocumentFolderItem {Name = menuItemViewModelFolder.DisplayName};

            // doing the recursive call
            var documentItems = new List<IDocumentItem>();
            // Hidden children are skipped, and a child that is neither a folder nor a data object
            // item matches no case and is left out.
            foreach (var menuItemViewModel in menuItemViewModelFolder.Children.Where(x => x.IsVisible))
            {
                switch (menuItemViewModel)
                {
                    case MenuItemFolder menuViewModelFolder:
                        documentItems.Add(GetPdfStructureRecursive(menuViewModelFolder));
                        break;
                    
                    // Parameter entries carry the value as its display text, not as the raw value.
                    case MenuItemDataObject pdvmi:
                    {
                        documentItems.Add(new DocumentParameterItem
                        {
                            Name = pdvmi.DataObject.DisplayName,
                            Value = pdvmi.DataObject.ValueAbstract.DisplayValue,
                        });
                        break;
                    }
                }
            }

            documentFolderItem.Items = documentItems;
            return documentFolderItem;
        }

        private static void WriteDataObjectsToFile(RenlanixDeviceInfoService renlanixDeviceInfoService, string path, List<DataObjectRenlanix> dataObjects)
        {
            // Thrown before the try block, so this reaches the caller instead of the error box.
            if (dataObjects == null)
               throw new ArgumentNullException(nameof (dataObjects));

            // Built outside the try block, so an exception from CreateUserDataset propagates; only
            // serialization errors are logged and shown.
            var dataset = CreateUserDataset(renlanixDeviceInfoService, dataObjects, DateTime.UtcNow, DefaultSnapshotDescription);
            try
            {
                XmlHelper.SerializeObject(dataset, path);
            }
            catch (Exception ex)
            {
                Log.Error(ex, nameof (WriteDataObjectsToFile));
                // The inner exception's message is shown when there is one, since it usually says
                // more than the outer one.
                MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTexts.T_SnapshotAnalyzer_AFaultHasOccurred_4442 + "\n\n" + (ex.InnerException != null ? ex.InnerException.Message : ex.Message));
            }
        }
        
        /// <summary>
        /// Both objects must be non-null with non-empty string values; for example, a serial number
        /// value with an empty order number yields "unknown".
        /// </summary>
        private static string CreateCdfFilename(DataObjectRenlanix serialNumber, DataObjectRenlanix orderNumber)
        {
            var filename = "unknown";
            
            if (serialNumber != null && !string.IsNullOrEmpty(serialNumber.ValueAbstract.GetValueAsString()) &&
                orderNumber != null && !string.IsNullOrEmpty(orderNumber.ValueAbstract.GetValueAsString()))
            {
                filename = CreateCdfFilename(serialNumber.ValueAbstract.GetValueAsString(), orderNumber.ValueAbstract.GetValueAsString());
            }

            return filename;
        }

        /// <summary>
        /// Gives three command ids their title and, for two of them, their command; any other id is
        /// left unchanged.
        /// </summary>
        private void
            UpdateCommandMenuItems(
                List<MenuItemCommand>
                    commandViewModels)
        {
            foreach (var cmdMenuItem in commandViewModels)
            {
                switch (cmdMenuItem.CmdId)
                {
                    case (int) CommandId.SetDateTime:
                        cmdMenuItem.CommandTitle = SoftwareTexts.T_AdjustDots;

                        break;

                    case (int) CommandId.SetTrippingTorqueClose:
                    case (int) CommandId.SetTrippingTorqueOpen:
                    {
                        cmdMenuItem.CommandTitle = SoftwareTexts.T_AdjustDots;

                        // Observable.Return(true) keeps the command always executable; the lambda
                        // reads cmdMenuItem.CmdId when run, so the close id opens the dialog for
                        // Close and the open id for Open.
                        cmdMenuItem.CommandoCmd = ReactiveUI.ReactiveCommand.Create(
                            () =>
                            {
                                OpenTrippingTorqueDialog(cmdMenuItem.CmdId ==
                                                         (int) CommandId.SetTrippingTorqueClose
                                    ? MotorDirection.
                                        Close
                                    : MotorDirection.Open);
                            },
                            Observable.Return(true));
                    }
                        break;

                    case (int) CommandId.StatusInterface:
                        cmdMenuItem.CommandTitle = SoftwareTexts.T_OpenDots;
                        // The status interface item opens the simulation IO dialog.
                        cmdMenuItem.CommandoCmd = new RelayCommand(OpenSimulationIOsDialog);

                        break;
                }
            }
        }

        private void ShowHideConsistencyCheckWindow(bool show)
        {
            // The key includes InstanceGuid, so each view model instance tracks its own
            // consistency check window.
            var consistencyCheckWindowGuid = InstanceGuid + "_ConsistencyCheckViewModel";

            if (show)
            {
                // An already open window is brought to the front instead of opening a second one.
                if (WindowHelper.BringToFrontIfOpen(consistencyCheckWindowGuid))
                {
                    return;
                }

                WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView, new ConsistencyCheckWindow(), ConsistencyCheckViewModel, consistencyCheckWindowGuid);
            }
            else
            {
                // Hiding closes the window registered under the same key.
                WindowHelper.CloseWindow(consistencyCheckWindowGuid);
            }
        }

        private void ShowPrintPreview()
        {
            // The flag is set before the message is sent, so a handler reading
            // ExtendedPrintPreview while handling it sees the standard mode.
            ExtendedPrintPreview = false;
                     
            Messenger.Default.Send(new ShowPrintPreviewDialogMessage());
           
            AlriniaStatisticsLogger.SendEvent(new PrintPreviewEvent(false));
        }

        private void ShowExtendedPrintPreview()
        {
            ExtendedPrintPreview = true;

            // Sets Extended on the message and true on the flag, so both agree for the extended
            // preview.
            Messenger.Default.Send(new ShowPrintPreviewDialogMessage{Extended = true});
    
            AlriniaStatisticsLogger.SendEvent(new PrintPreviewEvent(true));
        }

        private void UpdateObjectIdVisibility()
        {
            // Applies the current global setting to every item below the root, so changing the
            // setting takes effect only when this runs.
            MenuRootFolder.AllChildren.ForEach(x => x.ShowId = ApplicationWideSettings.Instance.ShowObjectIds);
        }
    }
}
