/*
 * Holds the editable list of third-party fieldbus device definitions (proxies) and topologies for
 * the integration dialog, and tracks whether any of them changed. Commands add, remove, reorder,
 * import and export proxies. Import and export go through a file dialog, remember the chosen
 * folder in the shared settings, and read or write one proxy as a protobuf message. The
 * collection-change handlers subscribe to each added item's PropertyChanged, so a child's Changed
 * notification raises this model's Changed flag, and any add, remove or reset of either collection
 * sets it too. SetUnchanged clears the flag down the tree, and Reset empties both collections.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Google.Protobuf;
using MaterialDesignThemes.Wpf;
using Alrinia.Automation.Sima2.Fieldbus;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.SelectionDialog;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels
{
    public class FieldbusDefinitionViewModel : ViewModelBase, IThirdPartyDeviceIntegrationTabIndexViewModel
    {
        /// <summary>
        /// Owning dialog model. It supplies the View used as owner of every modal window and
        /// message box, the settings object, and the journal that export writes to.
        /// </summary>
        private readonly ThirdPartyDeviceIntegrationDialogViewModel _thirdPartyDeviceIntegrationDialogViewModel;
        /// <summary>
        /// Shared settings. Import and export store the last used folder here and save it right
        /// away.
        /// </summary>
        private readonly CDT2Settings _cdt2Settings;

        private int _selectedTopologyIndex;
        private FieldDeviceProxyViewModel _selectedProxy;
        /// <summary>
        /// Dirty flag for the whole definition. The collection and child handlers set it, and
        /// within this class only SetUnchanged clears it.
        /// </summary>
        private bool _changed;
        private string _fileName;
        /// <summary>
        /// Bindable selected-tab indexes. Each setter raises PropertyChanged only when the value
        /// differs.
        /// </summary>
        private int _selectedWriteCommandsTabIndex;
        private int _selectedReadIndicationsTabIndex;
        private int _selectedProxyTabIndex;

        public RelayCommand AddThirdPartyDeviceDefinitionCommand { get; }

        public RelayCommand ImportThirdPartyDeviceDefinitionCommand { get; }

        public RelayCommand ExportThirdPartyDeviceDefinitionCommand { get; }

        public RelayCommand AddThirdPartyDeviceDefinitionFromTemplateCommand { get; }

        public RelayCommand<FieldDeviceProxyViewModel> RemoveThirdPartyDeviceDefinitionCommand { get; }

        public RelayCommand<FieldDeviceProxyViewModel> MoveThirdPartyDeviceDefinitionUpCommand { get; }

        public RelayCommand<FieldDeviceProxyViewModel> MoveThirdPartyDeviceDefinitionDownCommand { get; }

        public ObservableCollection<FieldDeviceProxyViewModel> Proxies { get; }

        public ObservableCollection<FieldbusTopologyViewModel> Topologies { get; }

        public FieldbusDefinitionViewModel(ThirdPartyDeviceIntegrationDialogViewModel thirdPartyDeviceIntegrationDialogViewModel)
        {
            _thirdPartyDeviceIntegrationDialogViewModel = thirdPartyDeviceIntegrationDialogViewModel;
            _cdt2Settings = _thirdPartyDeviceIntegrationDialogViewModel.Cdt2Settings;

            Proxies = new ObservableCollection<FieldDeviceProxyViewModel>();
            // The handler is attached before any proxy exists, so every proxy added later gets its
            // PropertyChanged subscription.
            Proxies.CollectionChanged += ProxiesOnCollectionChanged;

            Topologies = new ObservableCollection<FieldbusTopologyViewModel>();
            Topologies.CollectionChanged += TopologiesOnCollectionChanged;

            AddThirdPartyDeviceDefinitionCommand = new RelayCommand(AddThirdPartyDeviceDefinition);
            RemoveThirdPartyDeviceDefinitionCommand = new RelayCommand<FieldDeviceProxyViewModel>(RemoveThirdPartyDeviceDefinition);
            // MoveUp is enabled only when the proxy is not first, and MoveDown only when it is not
            // last. For example, with three proxies the one at index 2 fails 2 < 3 - 1 and cannot
            // move down.
            MoveThirdPartyDeviceDefinitionUpCommand = new RelayCommand<FieldDeviceProxyViewModel>(o => ObservableCollectionExtension<FieldDeviceProxyViewModel>.MoveUp(Proxies, o), o => Proxies.IndexOf(o) > 0);
            MoveThirdPartyDeviceDefinitionDownCommand = new RelayCommand<FieldDeviceProxyViewModel>(o => ObservableCollectionExtension<FieldDeviceProxyViewModel>.MoveDown(Proxies, o), o => Proxies.IndexOf(o) < Proxies.Count - 1);
            ImportThirdPartyDeviceDefinitionCommand = new RelayCommand(ImportThirdPartyDeviceDefinition);
            // Export is enabled only with a selection, because it serializes SelectedProxy.
            ExportThirdPartyDeviceDefinitionCommand = new RelayCommand(ExportThirdPartyDeviceDefinition, () => SelectedProxy != null);
            AddThirdPartyDeviceDefinitionFromTemplateCommand = new RelayCommand(AddThirdPartyDeviceDefinitionFromTemplate);
        }

        private void AddThirdPartyDeviceDefinitionFromTemplate()
        {
            // Three fixed choices, each pairing a device type with its display text; the first one
            // is preselected in the dialog.
            var items = new List<ValueDisplayItem<FieldbusDeviceType>>
            {
                new ValueDisplayItem<FieldbusDeviceType>(FieldbusDeviceType.Renlanix2, "AC 01.2"),
                new ValueDisplayItem<FieldbusDeviceType>(FieldbusDeviceType.Tigron, "TIGRON"),
                new ValueDisplayItem<FieldbusDeviceType>(FieldbusDeviceType.Profox, "PROFOX")
            };

            var dialogViewModel = new GenericSelectionDialogViewModel<FieldbusDeviceType>(items)
            {
                Title = new TranslatableString("Select 3rd Party Device From Template", TextType.Misc),
                SelectedValue = items.First().Value,
                PackIconKindSource = (PackIconKind)6901
            };

            // If the modal selection dialog is not confirmed, the method returns with no effect.
            if (!WindowHelper.ShowWindowModal(_thirdPartyDeviceIntegrationDialogViewModel.View, new GenericSelectionDialog(), dialogViewModel, Guid.NewGuid().ToString()))
                return;

            var selectedDeviceType = dialogViewModel.SelectedValue;

            MessageBoxEx.ShowError(_thirdPartyDeviceIntegrationDialogViewModel.View, "Not implemented yet");
        }

        private void ExportThirdPartyDeviceDefinition()
        {
            // Suggested file name. SaveFileDialogEx takes it by ref, and once confirmed it holds
            // the chosen path that every later step uses.
            var defaultFilename = "Sima2SingleTpdDef.s2dd";
            var defaultWorkingPath = _cdt2Settings.UserSettings.DefaultWorkingPath;
            var fileDialogSettings = new FileDialogSettings(defaultWorkingPath, null, Alrinia.Client.Modules.Core.Common.Logic.Base.Files.FileExtensionType.S2DD, "Export SIMA² third-party device definition");
            if (!SaveFileDialogEx.ShowDialog(ref defaultFilename, fileDialogSettings))
                return;

            // The folder of the chosen file becomes the new default and is saved before writing,
            // so it is kept even when the export fails.
            _cdt2Settings.UserSettings.DefaultWorkingPath = Path.GetDirectoryName(defaultFilename);
            _cdt2Settings.Save();

            // Conversion runs before the try block; only the file writing and the journal entry
            // below are covered by its error handling.
            var fielddeviceProxy = ThirdPartyDeviceDefinitionDialogViewModel.ConvertToProtobufModel(SelectedProxy);
            try
            {
                // The definition is written to a temporary file that then replaces any existing
                // one, so a failing write leaves the old content in place.
                var tempFilename = defaultFilename + ".tmp";
                using (var output = File.Create(tempFilename))
                {
                    fielddeviceProxy.WriteTo(output);
                }

                // The third argument allows overwriting; without it the move would throw when the
                // target file already exists.
                File.Move(tempFilename, defaultFilename, true);
                // Success is logged to the journal only after the move has completed.
                _thirdPartyDeviceIntegrationDialogViewModel.JournalViewModel.Items.AddMessage($"Third-party device definition '{SelectedProxy.Name}' saved as '{defaultFilename}'.");
            }
            catch (Exception exc)
            {
                // Any error from creating, writing or moving the file is shown to the user instead
                // of propagating.
                MessageBoxEx.ShowError(_thirdPartyDeviceIntegrationDialogViewModel.View, exc);
            }
        }

        private void ImportThirdPartyDeviceDefinition()
        {
            // Starts null; the open dialog fills it with the chosen path by ref.
            string filename = null;
            var defaultWorkingPath = _cdt2Settings.UserSettings.DefaultWorkingPath;
            var fileDialogSettings = new FileDialogSettings(
                defaultWorkingPath,
                null,
                Alrinia.Client.Modules.Core.Common.Logic.Base.Files.FileExtensionType.S2DD,
                "Import SIMA² third-party device definition");
            if (!OpenFileDialogEx.ShowDialog(ref filename, fileDialogSettings))
                return;

            // As in export, the folder is remembered and saved before the file is read, even if
            // reading later fails.
            _cdt2Settings.UserSettings.DefaultWorkingPath = Path.GetDirectoryName(filename);
            _cdt2Settings.Save();

            try
            {
                using (var input = File.OpenRead(filename))
                {
                    // The whole file is parsed as one FielddeviceProxy message and converted to a
                    // view model. If parsing fails, nothing is added and the catch below reports
                    // the error.
                    var fieldDeviceProxyViewModel = FieldDeviceProxyViewModel.ConvertFromProtobuf(FielddeviceProxy.Parser.ParseFrom(input));
                    // Adding fires ProxiesOnCollectionChanged, which subscribes to the proxy and
                    // sets Changed; the new proxy is then selected.
                    Proxies.Add(fieldDeviceProxyViewModel);
                    SelectedProxy = fieldDeviceProxyViewModel;
                }
            }
            catch (Exception exc)
            {
                MessageBoxEx.ShowError(_thirdPartyDeviceIntegrationDialogViewModel.View, exc);
            }
        }

        private void ProxiesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add subscribes and Remove unsubscribes the proxy's PropertyChanged. Replace, Move
            // and Reset leave subscriptions alone, and any other action throws.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    ((FieldDeviceProxyViewModel)e.NewItems[0]).PropertyChanged += OnProxyPropertyChanged;
                    break;
                case NotifyCollectionChangedAction.Remove:
                    ((FieldDeviceProxyViewModel)e.OldItems[0]).PropertyChanged -= OnProxyPropertyChanged;
                    break;
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Every collection change, including a Move from the reorder commands, marks the
            // definition changed. It also refreshes AnyProxiesDefined, which is computed and has
            // no setter to raise its own notification.
            Changed = true;
            RaisePropertyChanged(nameof(AnyProxiesDefined));
        }

        private void OnProxyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a proxy whose Changed became true propagates upward; a proxy resetting to false
            // leaves this flag as it is.
            if (e.PropertyName == nameof(FieldDeviceProxyViewModel.Changed))
            {
                var proxyViewModel = sender as FieldDeviceProxyViewModel;
                if (proxyViewModel != null && proxyViewModel.Changed)
                {
                    Changed = true;
                }
            }
        }

        private void TopologiesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    ((FieldbusTopologyViewModel)e.NewItems[0]).PropertyChanged += OnTopologyPropertyChanged;
                    break;
                case NotifyCollectionChangedAction.Remove:
                    ((FieldbusTopologyViewModel)e.OldItems[0]).PropertyChanged -= OnTopologyPropertyChanged;
                    break;
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Topology collection changes mark the definition changed but do not touch
            // AnyProxiesDefined, which depends only on Proxies.
            Changed = true;
        }

        private void OnTopologyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Unlike the proxy handler, any Changed notification from a topology sets the flag,
            // whatever the topology's new value is.
            if (e.PropertyName == nameof(FieldbusTopologyViewModel.Changed))
            {
                Changed = true;
            }
        }

        private void RemoveThirdPartyDeviceDefinition(FieldDeviceProxyViewModel fieldDeviceProxyViewModel)
        {
            // Removing raises a Remove notification, which unsubscribes the proxy and sets
            // Changed. A proxy not in the list raises nothing and changes nothing.
            Proxies.Remove(fieldDeviceProxyViewModel);
        }

        private void AddThirdPartyDeviceDefinition()
        {
            // Each new proxy starts with the name Device 1, so repeated adds give proxies with the
            // same name.
            var viewModel = FieldDeviceProxyViewModel.Create("Device 1");
            Proxies.Add(viewModel);
            SelectedProxy = viewModel;
        }

        public int SelectedTopologyIndex
        {
            get => _selectedTopologyIndex;
            set
            {
                if (value == _selectedTopologyIndex)
                    return;
                _selectedTopologyIndex = value;
                RaisePropertyChanged();
            }
        }

        public FieldDeviceProxyViewModel SelectedProxy
        {
            get => _selectedProxy;
            set
            {
                // Compared by reference, so selecting a distinct proxy with equal content still
                // raises PropertyChanged.
                if (ReferenceEquals(value, _selectedProxy))
                    return;
                _selectedProxy = value;
                RaisePropertyChanged();
            }
        }

        public bool AnyProxiesDefined => Proxies.Any();

        public bool Changed
        {
            get => _changed;
            set
            {
                // There is no equality check, so every assignment raises PropertyChanged, even
                // setting true when the flag is already true.
                _changed = value;
                RaisePropertyChanged();
            }
        }

        public string FileName
        {
            get => _fileName;
            set
            {
                if (value == _fileName)
                    return;
                _fileName = value;
                RaisePropertyChanged();
            }
        }

        public void SetUnchanged()
        {
            // Children are reset first and this flag last. If a topology raised a Changed
            // notification while being reset, its handler would set Changed back to true; the
            // final assignment clears it again.
            foreach (var proxy in Proxies)
            {
                proxy.SetUnchanged();
            }

            foreach (var topology in Topologies)
            {
                topology.SetUnchanged();
            }

            Changed = false;
        }

        public void Reset()
        {
            // Each topology's device list is emptied before the topology itself is dropped from
            // the collection.
            foreach (var topology in Topologies)
            {
                topology.Devices.Clear();
            }

            // Both clears raise Reset notifications, and the handlers answer them by setting
            // Changed to true, so the model ends Reset marked as changed.
            Proxies.Clear();
            Topologies.Clear();
        }

        public int SelectedWriteCommandsTabIndex
        {
            get => _selectedWriteCommandsTabIndex;
            set
            {
                if (value == _selectedWriteCommandsTabIndex)
                    return;
                _selectedWriteCommandsTabIndex = value;
                RaisePropertyChanged();
            }
        }

        public int SelectedReadIndicationsTabIndex
        {
            get => _selectedReadIndicationsTabIndex;
            set
            {
                if (value == _selectedReadIndicationsTabIndex)
                    return;
                _selectedReadIndicationsTabIndex = value;
                RaisePropertyChanged();
            }
        }

        public int SelectedProxyTabIndex
        {
            get => _selectedProxyTabIndex;
            set
            {
                if (value == _selectedProxyTabIndex)
                    return;
                _selectedProxyTabIndex = value;
                RaisePropertyChanged();
            }
        }
    }
}
