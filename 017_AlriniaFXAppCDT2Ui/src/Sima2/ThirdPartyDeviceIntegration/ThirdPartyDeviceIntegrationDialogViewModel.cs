/*
 * Backs the dialog that edits a fieldbus network definition: lists of third-party device proxies
 * plus four network topologies, stored on disk as a Protobuf message. New, Open and Save commands
 * replace or write the definition held in FieldbusDefinitionViewModel. Two SHA-1 hashes track
 * unsaved changes: LastSavedHash is taken when a file is opened or saved, and CurrentHash is
 * recomputed whenever the view model reports Changed. The two hashes are compared before the
 * definition is replaced or the window closes. A consistency check writes its findings to the
 * journal, and double-clicking a journal entry raises JournalDoubleClicked so the view can open
 * the tabs for that entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Automation.Sima2.Fieldbus;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Journal;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Commands;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Indications;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;
using Google.Protobuf;
using Newtonsoft.Json;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration
{
    /// <summary>
    /// Subscriptions to the definition view model's PropertyChanged are added when a definition is
    /// created and removed when NewConfigFile replaces it, so only the current definition updates
    /// CurrentHash.
    /// </summary>
    public class ThirdPartyDeviceIntegrationDialogViewModel : BaseWindowViewModel
    {
        /// <summary>
        /// Holds null until the first New or Open, and several commands and checks test for that.
        /// </summary>
        private FieldbusDefinitionViewModel _fieldbusDefinitionViewModel;
        /// <summary>
        /// Hash of the definition as last opened or saved; null means it has not been opened or
        /// saved yet.
        /// </summary>
        private string _lastSavedHash;
        /// <summary>
        /// Hash of the definition as currently edited; equal to _lastSavedHash when there are no
        /// unsaved changes.
        /// </summary>
        private string _currentHash;

        public RelayCommand NewConfigFileCommand { get; }

        public RelayCommand SaveConfigFileCommand { get; }

        public RelayCommand SaveConfigFileAsCommand { get; }

        public RelayCommand OpenConfigFileCommand { get; }

        public CDT2Settings Cdt2Settings { get; }

        /// <summary>
        /// Keeps every FieldbusDeviceType that is Undefined or not a third-party type, but drops
        /// Mixed and one further named member. The result pairs each value with its display string
        /// for use in selection lists.
        /// </summary>
        private static List<ValueDisplayItem<FieldbusDeviceType>> GetKnownFieldbusDeviceTypesList()
        {
            var knownDeviceTypes = EnumHelper.GetValues<FieldbusDeviceType>()
                .Where(x => (x == FieldbusDeviceType.Undefined || !FieldDeviceViewModel.GetIsThirdPartyDevice(x))
                    && x != FieldbusDeviceType.Mixed && x != FieldbusDeviceType.Limitorque);

            var knownFieldbusDeviceTypeStrings = new List<ValueDisplayItem<FieldbusDeviceType>>();

            foreach (var knownDeviceType in knownDeviceTypes)
            {
                // Convert to display items
                var displayText = FieldDeviceViewModel.GetFieldbusDeviceTypeString(knownDeviceType);
                knownFieldbusDeviceTypeStrings.Add(new ValueDisplayItem<FieldbusDeviceType>(knownDeviceType, displayText));
            }

            return knownFieldbusDeviceTypeStrings;
        }

        /// <summary>
        /// Static initializers run once per type, so every dialog instance shares these two lists.
        /// </summary>
        public static List<FieldbusRedundancyType> RedundancyTypes = EnumHelper.GetValues<FieldbusRedundancyType>();

        public static List<ValueDisplayItem<FieldbusDeviceType>> KnownFieldbusDeviceTypes = GetKnownFieldbusDeviceTypesList();

        public JournalViewModel JournalViewModel { get; }

        public event EventHandler<JournalDoubleClickInfo> JournalDoubleClicked;

        /// <summary>
        /// The journal is created here and lives as long as the dialog, so messages persist across
        /// New and Open until ConsistencyCheck clears them.
        /// </summary>
        public ThirdPartyDeviceIntegrationDialogViewModel(CDT2Settings cdt2Settings)
        {
            Cdt2Settings = cdt2Settings;
            JournalViewModel = new JournalViewModel();
            JournalViewModel.ItemDoubleClicked += JournalViewModelOnItemDoubleClicked;

            NewConfigFileCommand = new RelayCommand(NewConfigFile);
            SaveConfigFileCommand = new RelayCommand(SaveConfigFileCmdImpl, () => FieldbusDefinitionViewModel != null
                    && FieldbusDefinitionViewModel.Topologies.SelectMany(x => x.Devices).Any() && LastSavedHash == null || LastSavedHash != CurrentHash);
            // Save As is enabled only once a definition exists, since saving converts
            // FieldbusDefinitionViewModel without a null check. New and Open are always enabled.
            SaveConfigFileAsCommand = new RelayCommand(SaveConfigFileAs, () => FieldbusDefinitionViewModel != null);
            OpenConfigFileCommand = new RelayCommand(OpenConfigFile);
        }

        public FieldbusDefinitionViewModel FieldbusDefinitionViewModel
        {
            get => _fieldbusDefinitionViewModel;
            set
            {
                // Reference comparison: assigning the same instance raises no PropertyChanged,
                // while a new instance always does.
                if (ReferenceEquals(value, _fieldbusDefinitionViewModel)) return;
                _fieldbusDefinitionViewModel = value;
                RaisePropertyChanged();
            }
        }

        public string LastSavedHash
        {
            get => _lastSavedHash;
            set
            {
                if (value == _lastSavedHash) return;
                _lastSavedHash = value;
                RaisePropertyChanged();
            }
        }

        public string CurrentHash
        {
            get => _currentHash;
            set
            {
                if (value == _currentHash) return;
                _currentHash = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gives up if the user chooses to save and the save fails.
        /// </summary>
        private void NewConfigFile()
        {
            if (!CheckForUnsavedChanges())
            {
                return;
            }

            // Disconnect old FieldbusDefinitionViewModel
            if (FieldbusDefinitionViewModel != null)
            {
                // Detaching the handler keeps the old definition from updating CurrentHash after
                // it has been replaced.
                FieldbusDefinitionViewModel.PropertyChanged -= FieldbusDefinitionViewModelOnPropertyChanged;
            }

            FieldbusDefinitionViewModel = new FieldbusDefinitionViewModel(this);
            FieldbusDefinitionViewModel.PropertyChanged += FieldbusDefinitionViewModelOnPropertyChanged;
            // Builds the fixed set of four topologies; for i = 0 the name is "Network 1", and for
            // i = 3 it is "Network 4".
            for (int i = 0; i < 4; i++)
            {
                var networkNumber =
                    string.Format("Network {0}", i + 1);
                FieldbusDefinitionViewModel.Topologies.Add(new FieldbusTopologyViewModel(networkNumber, this));
            }

            FieldbusDefinitionViewModel.SelectedTopologyIndex = 0;
            FieldbusDefinitionViewModel.SetUnchanged();
            // Both hashes go back to null, so CheckForUnsavedChanges sees no changes until the
            // first Changed notification sets CurrentHash.
            LastSavedHash = null;
            CurrentHash = null;
            JournalViewModel.Items.AddMessage("New file created.");
        }

        /// <summary>
        /// Only the Changed property triggers a rehash. Each rehash converts the whole definition
        /// to Protobuf and serializes it to JSON, so its cost grows with the size of the
        /// definition.
        /// </summary>
        private void FieldbusDefinitionViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(FieldbusDefinitionViewModel.Changed))
            {
                UpdateCurrentHash();
            }
        }

        private static string CalcHash(FieldbusDefinition fieldbusDefinition)
        {
            return GetObjectHash(fieldbusDefinition);
        }

        /// <summary>
        /// Hashes the type name followed by the JSON form, e.g. for a FieldbusDefinition the input
        /// is "FieldbusDefinition{...}" in UTF-8. The 20 SHA-1 bytes become 40 uppercase hex
        /// characters, a byte 0x0A giving "0A". Equal objects therefore give equal strings that can
        /// be compared with ==.
        /// </summary>
        public static string GetObjectHash<T>(T obj)
        {
            var json = JsonConvert.SerializeObject(obj);
            var objJson = typeof(T).Name + json;

            byte[] jsonBytes = Encoding.UTF8.GetBytes(objJson);
            var jsonHashBytes = new SHA1Managed().ComputeHash(jsonBytes);
            return string.Concat(jsonHashBytes.Select(b => b.ToString("X2"))); // return as hex string
        }

        private void UpdateCurrentHash()
        {
            var fieldbusDevice = GetFieldbusDefinition();
            CurrentHash = CalcHash(fieldbusDevice);
        }

        /// <summary>
        /// Returning false keeps the window open, and returning true lets it close. A prompt
        /// appears when a definition exists that was never saved or opened, or when the hashes
        /// differ. Answering No closes without saving, while answering Yes keeps the window open if
        /// the save fails.
        /// </summary>
        protected override async Task<bool> OnViewClosing()
        {
            if ((FieldbusDefinitionViewModel != null && LastSavedHash == null)
                || LastSavedHash != CurrentHash)
            {
                var result = MessageBoxEx.ShowQuestion(View, "There are unsaved changes. Save now?",
                    "Unsaved Changes", MessageBoxResult.No,
                    MessageBoxImage.Question, MessageBoxButton.YesNo);

                if (result == MessageBoxResult.Yes && !SaveConfigFile())
                {
                    return false;
                }
            }

            return true;
        }

        private void SaveConfigFileAs()
        {
            SaveConfigFileAsImpl();
        }

        private void SaveConfigFileCmdImpl()
        {
            SaveConfigFile();
        }

        /// <summary>
        /// Dispatches on the type of the entry's Tag. It first selects the owning proxy, so
        /// SelectedProxy refers to it when the sub-selection is set. It then raises
        /// JournalDoubleClicked once per tab level, from the outer tab to the inner one, so the
        /// view can switch each nested tab in turn.
        /// </summary>
        private void JournalViewModelOnItemDoubleClicked(object sender, JournalItem e)
        {
            if (e.Tag is FieldDeviceProxyViewModel proxyViewModel)
            {
                FieldbusDefinitionViewModel.SelectedProxy = proxyViewModel;
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Proxies });
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.BasicInfo });
            }
            else if (e.Tag is FieldDeviceReadCommEntryViewModel readCommEntryViewModel)
            {
                FieldbusDefinitionViewModel.SelectedProxy = readCommEntryViewModel.ProxyViewModel;
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Proxies });

                FieldbusDefinitionViewModel.SelectedProxy.SelectedReadCommEntryViewModel = readCommEntryViewModel;
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Read2Ind });
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Read });
            }
            else if (e.Tag is FieldDeviceWriteCommEntryViewModel writeCommEntryViewModel)
            {
                FieldbusDefinitionViewModel.SelectedProxy = writeCommEntryViewModel.ProxyViewModel;
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Proxies });

                FieldbusDefinitionViewModel.SelectedProxy.SelectedWriteCommEntryViewModel = writeCommEntryViewModel;
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Write2Cmd });
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Write });
            }
            else if (e.Tag is BitIndicationDefinitionViewModel bitIndicationViewModel)
            {
                FieldbusDefinitionViewModel.SelectedProxy = bitIndicationViewModel.ProxyViewModel;
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Proxies });

                FieldbusDefinitionViewModel.SelectedProxy.IndicationViewModels.SelectedSingleBitIndication = bitIndicationViewModel;
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Read2Ind });
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Indications });
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.SingleBitIndications });
            }
            else if (e.Tag is NumericIndicationDefinitionViewModel numericIndicationViewModel)
            {
                FieldbusDefinitionViewModel.SelectedProxy = numericIndicationViewModel.ProxyViewModel;
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Proxies });

                FieldbusDefinitionViewModel.SelectedProxy.IndicationViewModels.SelectedNumericIndication = numericIndicationViewModel;
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Read2Ind });
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Indications });
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.NumericIndications });
            }
            else if (e.Tag is DriveCommandDefinitionViewModel driveCommandViewModel)
            {
                FieldbusDefinitionViewModel.SelectedProxy = driveCommandViewModel.ProxyViewModel;
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Proxies });

                FieldbusDefinitionViewModel.SelectedProxy.CommandViewModels.SelectedDriveCommand = driveCommandViewModel;
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Write2Cmd });
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Commands });
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.SingleBitCommands });
            }
            else if (e.Tag is NumericCommandDefinitionViewModel numericCommandViewModel)
            {
                FieldbusDefinitionViewModel.SelectedProxy = numericCommandViewModel.ProxyViewModel;
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Proxies });

                FieldbusDefinitionViewModel.SelectedProxy.CommandViewModels.SelectedNumericCommand = numericCommandViewModel;
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Write2Cmd });
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Commands });
                InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.NumericCommands });
            }
            else if (e.Tag is FieldDeviceViewModel deviceViewModel)
            {
                // IndexOf returns -1 when the device's topology is not part of the current
                // definition. In that case nothing is selected and no event is raised.
                var topologyViewModel = deviceViewModel.FieldbusTopologyViewModel;
                var index = FieldbusDefinitionViewModel.Topologies.IndexOf(topologyViewModel);
                if (index >= 0)
                {
                    FieldbusDefinitionViewModel.SelectedTopologyIndex = index;
                    topologyViewModel.SelectedDevice = deviceViewModel;
                    InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Topology });
                }
            }
            else if (e.Tag is FieldbusTopologyViewModel topologyViewModel)
            {
                var index = FieldbusDefinitionViewModel.Topologies.IndexOf(topologyViewModel);
                if (index >= 0)
                {
                    FieldbusDefinitionViewModel.SelectedTopologyIndex = index;
                    InvokeSelectTabChanged(new JournalDoubleClickInfo { JournalItem = e, TabItemType = TabItemType.Topology });
                }
            }
        }

        /// <summary>
        /// Returns true when the caller may go on and replace the definition. Matching hashes,
        /// including both null after New, mean nothing needs saving. Answering Yes proceeds only if
        /// the save succeeds, and answering No proceeds and discards the edits.
        /// </summary>
        private bool CheckForUnsavedChanges()
        {
            if ((LastSavedHash == null && CurrentHash == null)
                || LastSavedHash == CurrentHash)
            {
                return true;
            }

            var result = MessageBoxEx.ShowQuestion(View,
                "File has changed. Do you want to save the changes now?", "Save changes",
                MessageBoxResult.No, MessageBoxImage.Question, MessageBoxButton.YesNo);

            if (result == MessageBoxResult.Cancel)
            {
                return false;
            }

            if (result == MessageBoxResult.Yes && !SaveConfigFile())
            {
                return false;
            }
            return true;
        }

        private void OpenConfigFile()
        {
            if (!CheckForUnsavedChanges())
            {
                return;
            }
            
            // The open dialog fills fileName through the ref parameter, and it stays null unless
            // the dialog reports success.
            var fileName = (string)null;

            var workingPath = Cdt2Settings.UserSettings.DefaultWorkingPath;
           
            var resultOk = OpenFileDialogEx.ShowDialog(ref fileName,
                new FileDialogSettings(workingPath, null, FileExtensionType.S2ND,
                    "Open SIMA² Network Definition File",
                    true));
            if (!resultOk)
            {
                return;
            }
           
            // The working directory is stored before the file is read, so it is remembered even if
            // parsing fails afterwards.
            Cdt2Settings.UserSettings.DefaultWorkingPath = Path.GetDirectoryName(fileName);
            Cdt2Settings.Save();

            try
            {
                using (var fs = File.OpenRead(fileName))
                {
                    // Protobuf parsing of the whole stream. A malformed file throws, and the catch
                    // below reports it.
                    var messageFieldbusDefinition = FieldbusDefinition.Parser.ParseFrom(fs);

                    // The editor always works with exactly four networks, matching the four
                    // topologies built in NewConfigFile. The count is checked before the loaded
                    // definition is reset, so a bad count leaves it, its file name and its hashes
                    // as they were behind the error box.
                    if (messageFieldbusDefinition.Topology.Count != 4)
                    {
                        throw new InvalidOperationException(String.Format(
                            "Invalid topology count of {0}. Expected: 4",
                            messageFieldbusDefinition.Topology.Count));
                    }

                    if (FieldbusDefinitionViewModel == null)
                    {
                        FieldbusDefinitionViewModel = new FieldbusDefinitionViewModel(this);
                        FieldbusDefinitionViewModel.PropertyChanged += FieldbusDefinitionViewModelOnPropertyChanged;
                    }
                    else
                    {
                        // Reset reuses the existing instance, which keeps the PropertyChanged
                        // subscription that was made when it was created.
                        FieldbusDefinitionViewModel.Reset();
                    }

                    // Proxies are converted before topologies because each topology is built from
                    // a list of the already converted proxies.
                    foreach (var messageFieldDevice in messageFieldbusDefinition.Proxies)
                    {
                        var deviceViewModel =
                            FieldDeviceProxyViewModel.ConvertFromProtobuf(messageFieldDevice);
                        FieldbusDefinitionViewModel.Proxies.Add(deviceViewModel);
                    }

                    for (int i = 0; i < messageFieldbusDefinition.Topology.Count; i++)
                    {
                        var networkNumber =
                            string.Format("Network {0}", i + 1);
                        var messageTopology = messageFieldbusDefinition.Topology[i];
                        var topologyViewModel = FieldbusTopologyViewModel.ConvertFromProtobuf(messageTopology,
                            FieldbusDefinitionViewModel.Proxies.ToList(), networkNumber, this);
                        FieldbusDefinitionViewModel.Topologies.Add(topologyViewModel);
                    }

                    FieldbusDefinitionViewModel.SelectedTopologyIndex = 0;

                    // The file name is set and the definition marked unchanged before both hashes
                    // are set to the hash of the loaded message, which leaves the loaded
                    // definition with no unsaved changes.
                    FieldbusDefinitionViewModel.FileName = fileName;
                    FieldbusDefinitionViewModel.SetUnchanged();
                    JournalViewModel.Items.AddMessage($"'{fileName}' opened.");
                    var newHash = CalcHash(messageFieldbusDefinition);
                    LastSavedHash = newHash;
                    CurrentHash = newHash;
                }
            }
            catch (Exception e)
            {
                // Any exception from opening, parsing or converting is shown in an error box, and
                // the method returns normally.
                MessageBoxEx.ShowError(View, e);
            }
        }

        /// <summary>
        /// Returns true only when the file was written. If no file name is set, or the file no
        /// longer exists on disk, control goes to Save As.
        /// </summary>
        private bool SaveConfigFile()
        {
            if (string.IsNullOrEmpty(FieldbusDefinitionViewModel.FileName) || !File.Exists(FieldbusDefinitionViewModel.FileName))
            {
                // There has no file been specified yet. Let the user choose the file name.
                return SaveConfigFileAsImpl();
            }

            if (!ConsistencyCheck())
            {
                return false;
            }
            return SaveConfigFileImpl(FieldbusDefinitionViewModel.FileName);
        }

        /// <summary>
        /// The consistency check runs before the file dialog, so the user is asked for a name only
        /// for a definition that passes.
        /// </summary>
        private bool SaveConfigFileAsImpl()
        {
            if (!ConsistencyCheck())
            {
                return false;
            }

            // Suggested name shown in the save dialog, which writes the chosen path back through
            // the ref parameter.
            var fileName = "Sima2TpdTopology.s2nd"; // to be overwritten

            var workingPath = Cdt2Settings.UserSettings.DefaultWorkingPath;

            var resultOk = SaveFileDialogEx.ShowDialog(ref fileName,
                new FileDialogSettings(workingPath, null, FileExtensionType.S2ND,
                    "Save SIMA² Network Definition File",
                    true));
            if (!resultOk)
            {
                return false;
            }

            // The new directory is remembered before writing, just as in OpenConfigFile.
            Cdt2Settings.UserSettings.DefaultWorkingPath = Path.GetDirectoryName(fileName);
            Cdt2Settings.Save();
            
            return SaveConfigFileImpl(fileName);
        }

        /// <summary>
        /// Converts the view models to the Protobuf message. Topology order is kept, so on the next
        /// open topology i is again named "Network i+1".
        /// </summary>
        private FieldbusDefinition GetFieldbusDefinition()
        {
            var fieldbusDefinition = new FieldbusDefinition();

            var fieldbusFielddeviceTypeProxies = FieldbusDefinitionViewModel.Proxies.Select(ThirdPartyDeviceDefinitionDialogViewModel.ConvertToProtobufModel).ToList();
            var fieldbusTopologies = FieldbusDefinitionViewModel.Topologies.Select(FieldbusTopologyViewModel.ConvertToProtobufModel).ToList();

            fieldbusDefinition.Proxies.AddRange(fieldbusFielddeviceTypeProxies);
            fieldbusDefinition.Topology.AddRange(fieldbusTopologies);
            
            return fieldbusDefinition;
        }

        /// <summary>
        /// Callers run ConsistencyCheck before calling this.
        /// </summary>
        private bool SaveConfigFileImpl(string filename)
        {
            var fieldbusDefinition = GetFieldbusDefinition();

            try
            {
                // The definition is written to a temporary file that then replaces the existing
                // one, so a failing File.Create or WriteTo leaves the old content in place.
                var tempFilename = filename + ".tmp";
                using (var output = File.Create(tempFilename))
                {
                    fieldbusDefinition.WriteTo(output);
                }

                // The overload with the overwrite flag replaces an existing target file.
                File.Move(tempFilename, filename, true);

                // These run only after the new file has replaced the old one without an
                // exception.
                FieldbusDefinitionViewModel.FileName = filename;
                FieldbusDefinitionViewModel.SetUnchanged();
                // The hash comes from the same message that was written, so it matches the file on
                // disk.
                LastSavedHash = CalcHash(fieldbusDefinition);
                JournalViewModel.Items.AddMessage(@"'" + FieldbusDefinitionViewModel.FileName + @"' saved.");
                return true;
            }
            catch (Exception e)
            {
                MessageBoxEx.ShowError(View, e);
                return false;
            }
        }

        /// <summary>
        /// Clears the journal first, so it shows only this run's findings. Every check runs even
        /// after a failure, so all problems are listed together. A single error box follows if any
        /// check failed.
        /// </summary>
        public bool ConsistencyCheck()
        {
            JournalViewModel.ClearJournal();

            bool result = true;
            foreach (var proxy in FieldbusDefinitionViewModel.Proxies)
            {
                result = ThirdPartyDeviceDefinitionDialogViewModel.ProxyConsistencyCheck(proxy, JournalViewModel, ref result);
            }

            // Groups proxies by device type. For example, three proxies of one type give one group
            // of count 3 and one error, tagged with the last proxy of the group so that
            // double-clicking it selects that proxy.
            var sameFieldDeviceTypeDevices = FieldbusDefinitionViewModel.Proxies.GroupBy(x => x.FieldbusDeviceType)
                .ToList().Where(x => x.Count() > 1);
            if (sameFieldDeviceTypeDevices.Any())
            {
                foreach (var sameDeviceType in sameFieldDeviceTypeDevices)
                {
                    JournalViewModel.Items.AddError(
                        string.Format("Third party fieldbus device type '{0}' is used more than once in 3rd party device type definition.",
                            sameDeviceType.Key),
                        sameDeviceType.Last());
                    result = false;
                }
            }

            // Each topology checks itself; no early exit, so errors from all four networks are
            // journaled.
            foreach (var topology in FieldbusDefinitionViewModel.Topologies)
            {
                if (!topology.ConsistencyCheck())
                {
                    result = false;
                }
            }

            if (!result)
            {
                MessageBoxEx.ShowError(View, "3rd party device definition not valid.");
            }

            return result;
        }

        /// <summary>
        /// Null-conditional invoke, so raising the event with no subscriber does nothing. Virtual,
        /// so a derived class can change how tab changes are signalled.
        /// </summary>
        protected virtual void InvokeSelectTabChanged(JournalDoubleClickInfo e)
        {
            JournalDoubleClicked?.Invoke(this, e);
        }
    }
}
