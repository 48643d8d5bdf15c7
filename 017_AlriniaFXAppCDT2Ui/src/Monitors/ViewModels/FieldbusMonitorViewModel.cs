using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp.API;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusTcp;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profibus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profinet;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Script;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Script.Models;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Testbus;
using Alrinia.Client.Modules.Fieldbus.FX.View.Settings;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Journal;
using Alrinia.FX.App.CDT2.Ui.Monitors.Common;
using Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels;
using Alrinia.FX.App.CDT2.Ui.Monitors.Scripts;
using Alrinia.FX.App.CDT2.Ui.Monitors.Views;
using DevExpress.Xpf.Docking.Base;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Win32;
using Assembly = System.Reflection.Assembly;
using FieldbusFactory = Alrinia.Client.Modules.Fieldbus.Common.Logic.FieldbusFactory;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels
{
    /// <summary>
    /// Inherits the window base class, which supplies IsBusy, BusyMessage, View, Set,
    /// RaisePropertyChanged and the load and close hooks overridden further down.
    /// </summary>
    public class FieldbusMonitorViewModel : Alrinia.FX.App.Common.Ui.Window.Base.BaseWindowViewModel
    {
        #region Texts

        /// <summary>
        /// Each text property passes its own name to GetLocalText through CallerMemberName, so the
        /// property name is the lookup key that LanguageInit registers.
        /// </summary>
        public string T_FieldbusMonitor_DoOff => GetLocalText();

        public string T_FieldbusMonitor_DoStart => GetLocalText();

        public string T_FieldbusMonitor_DoClear => GetLocalText();

        public string T_FieldbusMonitor_DoStop => GetLocalText();

        public string T_FieldbusMonitor_MoveTest => GetLocalText();

        /// <summary>
        /// Looks up the text registered under the given name in the fieldbus localization table.
        /// When called without an argument, the compiler fills in the name of the calling member.
        /// </summary>
        internal string GetLocalText([CallerMemberName] string propertyName = null)
        {
            return Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Localization.GetText(propertyName);
        }

        /// <summary>
        /// Subscribes to language changes, registers the German and English texts for the toolbar
        /// properties under their property names, adds the alternative ids, and then sets the
        /// fieldbus target language with GetTextFromResource as the lookup for all other ids.
        /// Registration comes before SetupLanguage so the keys exist when the language is applied.
        /// LanguageDeInit must undo the subscription.
        /// </summary>
        private void LanguageInit()
        {
            var instance = Alrinia.Client.Modules.Localization.Common.Logic.Service.LocalizationService.Instance;
            instance.LanguageChanged += OnLanguageChanged;
     
            // Überschreiben
            Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Localization.Add(nameof(T_FieldbusMonitor_DoOff), "AUS", "OFF");
            Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Localization.Add(nameof(T_FieldbusMonitor_DoStart), "DATA-EX", "DATA-EX");
            Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Localization.Add(nameof(T_FieldbusMonitor_DoClear), "Clear", "Clear");
            Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Localization.Add(nameof(T_FieldbusMonitor_DoStop), "Stop", "Stop");
            Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Localization.Add(nameof(T_FieldbusMonitor_MoveTest), "Fahrtest", "Move Test");
            InitSpecificLanguage();

            // Ziellanguage setzen
            Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.SetupLanguage(instance.CurrentCulture.Name, GetTextFromResource);
        }

        /// <summary>
        /// Removes the handler added in LanguageInit. CleanUp calls this last, so the singleton
        /// localization service no longer holds a reference to this view model.
        /// </summary>
        private void LanguageDeInit()
        {
            var instance = Alrinia.Client.Modules.Localization.Common.Logic.Service.LocalizationService.Instance;
            instance.LanguageChanged -= OnLanguageChanged;
        }

        /// <summary>
        /// Resolves a text id for the fieldbus library. The id is first mapped through
        /// AlternativeTextIds, so T_Profibus_BaudRate is looked up as the Modbus baud-rate text,
        /// and then requested from the localization service as a soft text. A result of exactly "?"
        /// becomes null; any other value, including null or empty, is returned unchanged.
        /// </summary>
        internal string GetTextFromResource(string id)
        {
            if (AlternativeTextIds.ContainsKey(id))
            {
                id = AlternativeTextIds[id];
            }

            var textValue = Alrinia.Client.Modules.Localization.Common.Logic.Service.LocalizationService.Instance.GetText(id, Alrinia.Client.Modules.Utils.Common.Logic.Text.TextType.Soft);
            if (!string.IsNullOrEmpty(textValue))
            {
                if (textValue == "?")
                {
                    return null;
                }

                return textValue;
            }
            return textValue;
        }

        /// <summary>
        /// Reapplies the new culture to the fieldbus library, this time without the resource lookup
        /// delegate. It then asks the selected device, if any, to refresh its texts by calling
        /// SetLanguage with an empty string.
        /// </summary>
        private void OnLanguageChanged(object sender, EventArgs e)
        {
            // Ziellanguage neu setzen
            Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.SetupLanguage(Alrinia.Client.Modules.Localization.Common.Logic.Service.LocalizationService.Instance.CurrentCulture.Name);
            SelectedDevice?.SetLanguage("");
        }
        #endregion

        #region Settings

        /// <summary>
        /// Typed view of the saved monitor settings. It is null until CreateUserSettings has run,
        /// or when the stored settings object has another type; SaveMonitorSettings checks for
        /// this.
        /// </summary>
        internal FieldbusMonitorSettings MonitorSettings => MonitorSavedSettings?.Settings as FieldbusMonitorSettings;

        /// <summary>
        /// Bus settings held by the settings dialog's view model. Any null link in the chain gives
        /// null, which UpdateModuleConfig and StoreModuleConfig check for.
        /// </summary>
        internal FieldbusSettings FieldbusSettings => SettingsViewModel?.FbusSettings?.FieldbusSavedSettings?.Settings as FieldbusSettings;

        internal Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.SavedSettings MonitorSavedSettings;

        internal Alrinia.Client.Modules.Fieldbus.FX.View.Settings.SettingsViewModel SettingsViewModel;

        /// <summary>
        /// Creates the monitor's saved-settings object, named after the bus type followed by
        /// "Monitor", in the fieldbus documents folder. It builds the settings view model over it,
        /// loads it from disk, and copies filter, image layout and device panel width into the view
        /// model properties. It needs Fieldbus, so Init calls it after CreateFieldbus; the property
        /// setters fire their update hooks while no device is selected, so those hooks return
        /// early.
        /// </summary>
        private void CreateUserSettings()
        {
            var path = SpecialFolders.AppDocumentsPathFieldbus;

            // Settings
            MonitorSavedSettings = new SavedSettings($"{Fieldbus.FieldbusType}Monitor", new FieldbusMonitorSettings(), path);
            SettingsViewModel = new SettingsViewModel(Fieldbus, path, MonitorSavedSettings)
            {
                CommandsAreVisible = false,
                EnableDisposeByUnload = false
            };

            SettingsViewModel.Load(true);

            // Filter
            HiddenFilter.SettingValue = MonitorSettings.HiddenFilter.Value;
            HiddenFilter.ReadFromSetting();
            IsFilterActive = MonitorSettings.EnableFilter.Value;

            // Images
            IsInputImageFirst = MonitorSettings.EnableInputImageFirst.Value;
            AreImagesHorizontal = MonitorSettings.EnableImagesHorizontal.Value;

            // Devices
            DeviceInfoWidth = new GridLength(MonitorSettings.DeviceInfoWidth.Value);
        }

        /// <summary>
        /// Copies the current view state into the ShadowValue fields of the settings and writes
        /// them with MonitorSavedSettings.Save. It returns silently when the settings view model or
        /// the settings are already gone, as can happen during cleanup. A FileLoadException is
        /// journaled and shown in a message box; other exceptions propagate to the caller.
        /// </summary>
        public void SaveMonitorSettings()
        {
            try
            {
                if (SettingsViewModel == null || MonitorSettings == null)
                {
                    // Wenn wir hier im Cleanup sind, ist es u.U. schon gelöscht
                    return;
                }

                // Filter
                HiddenFilter.WriteToSetting();
                MonitorSettings.ActivateAnimationOnValueChange.ShadowValue = this.AnimationActive;
                MonitorSettings.HiddenFilter.ShadowValue = HiddenFilter.SettingValue;
                MonitorSettings.EnableFilter.ShadowValue = IsFilterActive;

                // Image
                MonitorSettings.EnableInputImageFirst.ShadowValue = IsInputImageFirst;
                MonitorSettings.EnableImagesHorizontal.ShadowValue = AreImagesHorizontal;

                // Device
                MonitorSettings.DeviceInfoWidth.ShadowValue = (int)DeviceInfoWidth.Value;

                MonitorSavedSettings.Save();
            }
            catch (FileLoadException fle)
            {
                var msg = "FileLoadException: " + fle.Message;
                JournalErr(msg);
                MessageBoxEx.Show(Application.Current.MainWindow, msg, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Warning, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Opens the modal settings dialog. Before showing it, it hides the Profibus user
        /// parameters when the user may not edit them and writes the selected device's
        /// configuration index into ModuleConfiguration (-1 without a device). Only when the dialog
        /// returns true are the values applied, the module configuration and filter stored, the
        /// settings saved, and the process image item lists of the devices cleared.
        /// </summary>
        private void ShowSettings()
        {
            AdjustSpecificSettings();

            FieldbusSettings.ModuleConfiguration.Value = SelectedDevice?.DevDesc.ConfigIndex ?? -1;
            SettingsViewModel.Reset();

            // Settings View aufrufen
            var configCmd = IsSpecificConfigurationDialogEnabled() ? new Action(ShowSpecificConfigurationSettings) : null;
            var vm = new FieldbusSettingsViewModel(SettingsViewModel, configCmd) { EnableSave = false };
            var v = new FieldbusSettingsView(new SettingsView(SettingsViewModel));

            // On cancel the method returns before Update, so nothing entered in the dialog is
            // applied or saved.
            if (!WindowHelper.ShowWindowModal(View, v, vm))
            {
                return;
            }

            // Daten übernehmen, wenn wir für "Save" gestimmt haben
            SettingsViewModel.Update();

            // ModuleConfiguration wird verändert, aber noch nicht abgelegt
            StoreModuleConfig(SelectedDevice);

            MonitorSettings.HiddenFilter.ShadowValue = HiddenFilter.SettingValue;

            SettingsViewModel.Save();

            // The process image items of every device are cleared. Only the selected device is
            // rebuilt at once through PreInit; the others are rebuilt when OnSelectedDeviceChanged
            // next selects them.
            foreach (var fbmDev in FieldbusDevices)
            {
                fbmDev.ProcessImageOutItems.Clear();
                fbmDev.ProcessImageInItems.Clear();
            }

            SelectedDevice?.PreInit();
        }

        private void DisposeSettings()
        {
            SettingsViewModel?.Dispose();
        }
        #endregion

        #region Specific 

        /// <summary>
        /// Bus type that the test bus emulates. It is set from the test connection dialog and
        /// copied to Fieldbus.DemoFieldbusType, which HandledFieldbusType and InitLogo read in demo
        /// mode.
        /// </summary>
        internal Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.FieldbusType DemoFieldbusType { get; set; }

        /// <summary>
        /// Mirrors the choice made in the test dialog. It is also copied to the static
        /// TestDevice.EnableVariantMpv, so the setting applies to all test devices in the process.
        /// </summary>
        internal bool EnableVariantMpv { get; set; }

        /// <summary>
        /// Maps text ids requested by the fieldbus library to ids that the localization service
        /// provides. GetTextFromResource consults it before every lookup.
        /// </summary>
        internal Dictionary<string, string> AlternativeTextIds = new Dictionary<string, string>();

        /// <summary>
        /// Uses Dictionary.Add, so it can run only once per instance; a second call throws because
        /// the key already exists.
        /// </summary>
        internal void InitSpecificLanguage()
        {
            AlternativeTextIds.Add("T_Profibus_BaudRate", "T_ModbusConnectionSettingsWindow_Baudrate");
        }

        /// <summary>
        /// Returns true only for Profinet. ShowSettings uses it to decide whether the settings
        /// dialog gets a configuration action.
        /// </summary>
        internal bool IsSpecificConfigurationDialogEnabled()
        {
            if (FieldbusType == FieldbusType.Profinet)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the connection view model and window for the current bus type, shows them modally
        /// and takes over the adapter the user picked. It returns false and clears SelectedAdapter
        /// when the type has no dialog, the dialog is cancelled, or no adapter was chosen. A true
        /// result means SelectedAdapter is set and has been written to both the fieldbus settings
        /// and MonitorSettings.AdapterName.
        /// </summary>
        private bool ShowSpecificConnectionSettings()
        {
            FieldbusConnectionViewModel connectVm = null;
            string title = $"{FieldbusType} {Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ConnectionSettings_ConnectionSettings_572}";

            switch (FieldbusType)
            {
                // Profinet and Profibus switch off automatic reading of device values before their
                // dialog opens. ProfinetPcap shares the Profinet view model and view but leaves
                // auto reading as it is.
                case FieldbusType.Profinet:
                    // Profinet-Station tauchen hier manchmal nicht auf, AutoLoad scheint helfen
                    Fieldbus.EnableAutoReadDeviceValues = false;
                    connectVm = new ProfinetConnectionViewModel(SettingsViewModel.FbusSettings, title);
                    break;
                case FieldbusType.ProfinetPcap:
                    connectVm = new ProfinetConnectionViewModel(SettingsViewModel.FbusSettings, title);
                    break;
                case FieldbusType.Profibus:
                    // Profibus-Station tauchen hier manchmal nicht auf, AutoLoad scheint helfen
                    Fieldbus.EnableAutoReadDeviceValues = false;
                    connectVm = new ProfibusConnectionViewModel(SettingsViewModel.FbusSettings, title);
                    break;
                case FieldbusType.ModbusRtu:
                    connectVm = new ModbusConnectionViewModel(SettingsViewModel.FbusSettings, title);
                    break;
                case FieldbusType.ModbusTcp:
                    connectVm = new ModbusTcpConnectionViewModel(SettingsViewModel.FbusSettings, title);
                    break;
                case FieldbusType.Testbus:
                    // Wichtig: AdapterItems müssen populiert werden! Und eins der vorhandenen Items selektiert sein,
                    // ansonsten wir SelectedAdapter im TestbusConnectionViewModel 'verschlimmbessert'
                    SettingsViewModel.SetAdapter(Fieldbus.Adapters.FirstOrDefault(), true);
                    connectVm = new TestbusConnectionViewModel(SettingsViewModel.FbusSettings, title);

                    // Aus irgendeinem schwer zu verstehenden Grund muss der SelectedAdapter hier explizit gesetzt
                    // werden, ansonsten steht er im ConnectionSettings Dialog nicht richtig auf dem im SettingsViewModel gewählten Item
                    (connectVm as TestbusConnectionViewModel).SelectedAdapter = SettingsViewModel.FbusSettings.SelectedAdapter;

                    break;
            }

            // Init admits only the six types handled in the switch above, so connectVm is null
            // only if this method runs with some other type.
            if (connectVm == null)
            {
                return false;
            }

            connectVm.FieldbusMonitorViewModel = this;
            // Denn sonst kann wieder ein falscher Adapter ausgewählt sein
            SelectedAdapter = connectVm.SelectedAdapter;

            // Connection View aufrufen
            System.Windows.Window connectView = null;

            // The window is chosen by the same bus type; ProfinetPcap reuses the Profinet window.
            switch (FieldbusType)
            {
                case FieldbusType.Profinet:
                case FieldbusType.ProfinetPcap:
                    connectView = new ProfinetConnectionView();
                    break;
                case FieldbusType.Profibus:
                    connectView = new ProfibusConnectionView();
                    break;
                case FieldbusType.ModbusRtu:
                    connectView = new ModbusConnectionView();
                    break;
                case FieldbusType.ModbusTcp:
                    connectView = new ModbusTcpConnectionView();
                    break;
                case FieldbusType.Testbus:
                    connectView = new TestbusConnectionView();
                    break;
            }

            // A true result from ShowWindowModal counts as confirmation. A false result, or a
            // missing window, clears SelectedAdapter and reports failure.
            if (connectView != null && WindowHelper.ShowWindowModal(View, connectView, connectVm))
            {
                if (connectVm.SelectedAdapter != null)
                {
                    SelectedAdapter = connectVm.SelectedAdapter;
                    // Jetzt ist unser SelectedAdapter richtig (aus der ConnectionView)
                    SettingsViewModel.SetAdapter(SelectedAdapter, true);
                    MonitorSettings.AdapterName.Value = SelectedAdapter.Name;

                    // For the test bus, the emulated bus type and the MPV variant chosen in the
                    // dialog are copied to this view model, to the fieldbus and to the static
                    // TestDevice setting.
                    if (connectVm is TestbusConnectionViewModel testVm)
                    {
                        DemoFieldbusType = testVm.SelectedFieldbusType;
                        Fieldbus.DemoFieldbusType = DemoFieldbusType;
                        EnableVariantMpv = testVm.IsVariantMpvSelected;
                        Alrinia.Client.Modules.Fieldbus.Common.Logic.Testbus.TestDevice.EnableVariantMpv = EnableVariantMpv;
                    }
                }
                else
                {
                    SelectedAdapter = null;
                    return false;
                }
            }
            else
            {
                SelectedAdapter = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// For Modbus RTU and Modbus TCP it shows the discovery dialog and returns its modal
        /// result; a false result stops the discovery before it starts. For every other type it
        /// returns true at once, so DiscoverDevicesAsync continues without a dialog.
        /// </summary>
        private bool ShowSpecificDiscoverySettings()
        {
            ViewModelBase dscVm = null;
            if (FieldbusType == FieldbusType.ModbusRtu || FieldbusType == FieldbusType.ModbusTcp)
            {
                dscVm = new ModbusDiscoveryViewModel(SelectedAdapter, MonitorSettings);
            }

            if (dscVm == null)
            {
                return true;
            }

            System.Windows.Window dscView = null;
            if (FieldbusType == FieldbusType.ModbusRtu || FieldbusType == FieldbusType.ModbusTcp)
            {
                dscView = new ModbusDiscoveryView();
            }

            if (dscView == null)
            {
                return true;
            }

            // Modbus Discovery View aufrufen
            return WindowHelper.ShowWindowModal(View, dscView, dscVm);
        }
        /// <summary>
        /// Opens the Profinet module configuration dialog for the selected device; the permission
        /// service decides whether the dialog gets configuration rights. With another bus type, or
        /// with no selected device, nothing is shown. ShowSettings passes this method in as the
        /// configuration action.
        /// </summary>
        private void ShowSpecificConfigurationSettings()
        {
            // Profisnet-Configuration (Modulares Pnet-Gerät)
            ViewModelBase vm = null;
            if (FieldbusType == FieldbusType.Profinet && SelectedDevice != null)
            {
                vm = new ProfinetConfigurationViewModel(SelectedDevice.FbusDevice, _permissionService.Permissions.HasProfinetConfigurationRights);
            }
            if (vm == null)
            {
                return;
            }

            System.Windows.Window v = null;
            if (FieldbusType == FieldbusType.Profinet)
            {
                v = new ProfinetConfigurationView();
            }

            if (v == null)
            {
                return;
            }

            WindowHelper.ShowWindowModal(View, v, vm);
        }

        /// <summary>
        /// Runs before the settings and help dialogs. It changes something only when the bus
        /// settings are Profibus settings and IsUserParameterEditEnabled is false; in that case the
        /// group of the user parameter list is cleared.
        /// </summary>
        private void AdjustSpecificSettings()
        {
            ProfibusSettings profiSet = SettingsViewModel.FbusSettings.FieldbusSavedSettings.Settings as ProfibusSettings;

            if (!IsUserParameterEditEnabled && profiSet != null)
            {
                // Ist zwar schon ein Hack, aber jetzt ist der Eintrag für den Benutzer nicht sichtbar
                profiSet.UserParameterList.Group = null;
            }
        }
        #endregion

        #region Properties

        private FieldbusType _fieldbusType;
        public FieldbusType FieldbusType
        {
            get => _fieldbusType;
            set => Set(ref _fieldbusType, value);
        }

        private CyclicState _cyclicState;
        public CyclicState CyclicState
        {
            get => _cyclicState;
            set => Set(ref _cyclicState, value);
        }

        /// <summary>
        /// A null or empty value is replaced by the default, which is the empty string, so the
        /// setter never stores null.
        /// </summary>
        private string _cyclicCounter = _cyclicCounterDefault;
        public string CyclicCounter
        {
            get => _cyclicCounter;
            set => Set(ref _cyclicCounter, string.IsNullOrEmpty(value) ? _cyclicCounterDefault : value);
        }

        private string _cyclicText;
        public string CyclicText
        {
            get => _cyclicText;
            set => Set(ref _cyclicText, value);
        }

        /// <summary>
        /// Toolbar and cyclic brushes start with the Off color. DiscoverDevicesAsync switches them
        /// to the discovery color and sets them back in its finally block.
        /// </summary>
        private Brush _toolbarColor = BrushForStateOff;
        public Brush ToolbarColor
        {
            get => _toolbarColor;
            set => Set(ref _toolbarColor, value);
        }

        private Brush _toolbarActiveColor = BrushForStateOff;
        public Brush ToolbarActiveColor
        {
            get => _toolbarActiveColor;
            set => Set(ref _toolbarActiveColor, value);
        }

        private Visibility _toolClearStopVisibility;
        public Visibility ToolClearStopVisibility
        {
            get => _toolClearStopVisibility;
            set => Set(ref _toolClearStopVisibility, value);
        }

        private Brush _cyclicColor = BrushForStateOff;
        public Brush CyclicColor
        {
            get => _cyclicColor;
            set => Set(ref _cyclicColor, value);
        }

        private Brush _cyclicColorFg = Brushes.Black;
        public Brush CyclicColorFg
        {
            get => _cyclicColorFg;
            set => Set(ref _cyclicColorFg, value);
        }

        /// <summary>
        /// Setting this reapplies the hidden filter to the selected device's process images. The
        /// update runs on every set, even when the value is unchanged, and does nothing while no
        /// device is selected.
        /// </summary>
        private bool _isFilterActive;
        public bool IsFilterActive
        {
            get => _isFilterActive;
            set
            {
                Set(ref _isFilterActive, value);
                UpdateImagesByHiddenFilter(_selectedDevice);
            }
        }
        /// <summary>
        /// Holds the hidden items and layout values per device description. Its string form lives
        /// in MonitorSettings.HiddenFilter and is written back by SaveMonitorSettings and
        /// StoreModuleConfig.
        /// </summary>
        internal HiddenFilter HiddenFilter = new HiddenFilter();

        /// <summary>
        /// The setter enables or disables all items of the selected device through
        /// UpdateFilterAlterable.
        /// </summary>
        private bool _isFilterAlterable;
        public bool IsFilterAlterable
        {
            get => _isFilterAlterable;
            set
            {
                Set(ref _isFilterAlterable, value);
                UpdateFilterAlterable();
            }
        }

        private bool _enableFilterAlterable;
        public bool EnableFilterAlterable
        {
            get => _enableFilterAlterable;
            set => Set(ref _enableFilterAlterable, value);
        }

        /// <summary>
        /// Both layout flags call UpdateImagesView, which sets the panel orientation and asks the
        /// selected device to reorient its images.
        /// </summary>
        private bool _isInputImageFirst;
        public bool IsInputImageFirst
        {
            get => _isInputImageFirst;
            set
            {
                Set(ref _isInputImageFirst, value);
                UpdateImagesView();
            }
        }

        private bool _areImagesHorizontal;
        public bool AreImagesHorizontal
        {
            get => _areImagesHorizontal;
            set
            {
                Set(ref _areImagesHorizontal, value);
                UpdateImagesView();
            }
        }

        /// <summary>
        /// Central busy gate. It keeps IsNotWaiting as its inverse and refreshes only the wait
        /// indicators (setActive is false, so the state panels stay as they are). It then makes WPF
        /// re-query every command's CanExecute, because most of those checks test !IsWaiting.
        /// </summary>
        private bool _isWaiting;
        public bool IsWaiting
        {
            get => _isWaiting;
            set
            {
                Set(ref _isWaiting, value);
                IsNotWaiting = !value;
                UpdateStateInfoVisiblity(false);
                CommandManager.InvalidateRequerySuggested();
            }
        }

        private bool _isNotWaiting;
        public bool IsNotWaiting
        {
            get { return _isNotWaiting; }
            set { Set(ref _isNotWaiting, value); }
        }

        /// <summary>
        /// True while idle or while a discovery runs. It raises no change notification of its own.
        /// </summary>
        public bool IsNotWaitingOrDiscovering
        {
            get { return _isNotWaiting || IsDeviceDiscoveringStarted; }
        }

        private IAdapter _selectedAdapter;
        public IAdapter SelectedAdapter
        {
            get => _selectedAdapter;
            set
            {
                Set(ref _selectedAdapter, value);
            }
        }

        private bool _isDemoMode;
        public bool IsDemoMode
        {
            get { return _isDemoMode; }
            set { Set(ref _isDemoMode, value); }
        }

        /// <summary>
        /// Set when construction fails or when the user declines a dialog. The type-taking
        /// constructor closes the window through CloseCancel when it is true.
        /// </summary>
        public bool InitCanceled { get; set; }

        public JournalViewModel JournalService { get; private set; }

        public ObservableCollectionEx<FieldbusMonitorDevice> FieldbusDevices { get; private set; }

        private bool _isAdapterAvailable;
        public bool IsAdapterAvailable
        {
            get => _isAdapterAvailable;
            // Set by CreateFieldbus from the adapter count. Init shows the connection dialog only
            // when it is true, and discovery outside demo mode requires it.
            set => Set(nameof(IsAdapterAvailable), ref _isAdapterAvailable, value);
        }

        public bool IsADeviceIsSelected => SelectedDevice != null;

        public bool IsADeviceIsActive => GetActiveDevice() != null;

        /// <summary>
        /// True only when the active device, or else the selected one, exists and its bus device
        /// reports IsDiscovered.
        /// </summary>
        public bool IsADeviceIsActiveOrSelected
        {
            get
            {
                FieldbusMonitorDevice dev;
                return GetActiveOrSelectedDevice(out dev);
            }
        }
        #endregion

        #region Device

        // Init & Clean

        internal IFieldbus Fieldbus;
        /// <summary>
        /// Set at the start of CleanUp and never reset. Discovery and its info messages check it so
        /// they stop quietly once the window is closing.
        /// </summary>
        internal bool IsCleanupActive;

        /// <summary>
        /// True from the start of DiscoverDevicesAsync until its finally block; another discovery
        /// request while it is true stops the running one instead of starting a new one.
        /// IsDeviceDiscoveringStopped records that StopDeviceDiscovery has already been called in
        /// this run.
        /// </summary>
        public bool IsDeviceDiscoveringStarted { get; set; }

        public bool IsDeviceDiscoveringStopped { get; set; }

        private FieldbusMonitorDevice _selectedDevice;
        /// <summary>
        /// The setter starts ChangeSelectedDeviceAsync without awaiting it. The getter returns the
        /// new device as soon as OnSelectedDeviceChanged has assigned it; PropertyChanged follows
        /// only after the device's PreInit has finished. Setting the device that is already
        /// selected, or setting any device while IsWaiting is true, is ignored.
        /// </summary>
        public FieldbusMonitorDevice SelectedDevice
        {
            get => _selectedDevice;
            set
            {
                ChangeSelectedDeviceAsync(value);
            }
        }

        /// <summary>
        /// Cyclic state of the active device, or Off when no device is active. The selected device
        /// is not considered.
        /// </summary>
        public CyclicState CurrentState => GetActiveDevice()?.FbusDevice.CyclicState ?? CyclicState.Off;

        /// <summary>
        /// In demo mode the emulated bus type counts instead of Testbus, so the permission and help
        /// checks treat the device as if it were on the emulated bus.
        /// </summary>
        public FieldbusType HandledFieldbusType => !IsDemoMode ? FieldbusType : Fieldbus.DemoFieldbusType;

        /// <summary>
        /// Returns -1 cast to DeviceType when no device, or no bus device, is selected.
        /// </summary>
        public DeviceType CurrentDeviceType => SelectedDevice?.FbusDevice?.DeviceType ?? (DeviceType)(-1);

        internal bool HasMoveTestRight => _permissionService?.Permissions?.HasFieldbusMoveTestRights ?? false;

        internal bool HasUserParameterEditRight => _permissionService?.Permissions?.HasFieldbusEditMoveTestRights ?? false;

        /// <summary>
        /// True only when the user has the edit right, the handled bus type is Profibus, Modbus RTU
        /// or Modbus TCP, and the selected device is AC1 or AC2. For example, a Modbus TCP demo
        /// with an AC2 device and the right gives true; the same device on Profinet gives false.
        /// </summary>
        internal bool IsUserParameterEditEnabled
        {
            get
            {
                if (HasUserParameterEditRight)
                {
                    if (HandledFieldbusType == FieldbusType.Profibus || HandledFieldbusType == FieldbusType.ModbusRtu || HandledFieldbusType == FieldbusType.ModbusTcp)
                    {
                        return CurrentDeviceType == DeviceType.AC1 || CurrentDeviceType == DeviceType.AC2;
                    }
                }

                return false;
            }
        }

        #endregion

        #region Init, CleanUP

        private bool _isCleanupDone;
        /// <summary>
        /// Ensures the start hint or the select hint is shown at most once per window.
        /// ShowStartDiscoveryInfo and ShowSelectDeviceInfo share this flag, so only the first of
        /// the two boxes ever appears.
        /// </summary>
        private bool _showStartDiscoveryDone;
        private static string _cyclicCounterDefault = "";
        /// <summary>
        /// Named system mutex for the adapter, used only for Profibus and Modbus RTU. _mutexOwned
        /// tells whether this instance holds it; OnViewClosed releases it.
        /// </summary>
        private Mutex _comPortMutex;
        private bool _mutexOwned;
        private PermissionService _permissionService;
        private IUserInfoManager _userInfoManager;
        private Dispatcher _dispatcher;
        /// <summary>
        /// Action run by the cancel button of the busy overlay. DiscoverDevicesAsync sets it to
        /// StopDiscovery.
        /// </summary>
        private Action CancelAction;
        /// <summary>
        /// While true, JournalMsg drops messages. The move test sets it during a run, so the
        /// journal shows the script output from MoveTestDebug (which uses JournalInfo) but not
        /// ordinary messages or fieldbus log events.
        /// </summary>
        public bool IgnoreJournalMsg;
        
        /// <summary>
        /// Defaults to Profinet. Unlike the other constructor, it lets exceptions from Init escape
        /// and does not close the window when InitCanceled is set.
        /// </summary>
        public FieldbusMonitorViewModel(PermissionService permissionService)
        {
            Init(FieldbusType.Profinet, permissionService);
        }

        /// <summary>
        /// Runs Init and turns any exception into an error box; a message that mentions the named
        /// driver DLL gets a localized driver-error prefix. After a failure, or when Init set
        /// InitCanceled, it closes through CloseCancel, which also starts CleanUp.
        /// </summary>
        public FieldbusMonitorViewModel(FieldbusType fbusType, PermissionService permissionService)
        {
            try
            {
                Init(fbusType, permissionService);
            }
            catch (Exception exc)
            {
                InitCanceled = true;
                var msg = exc.Message;
                if (msg.Contains("papi.dll"))
                {
                    msg = $"{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_DriverError} (SOFTING).{Environment.NewLine}{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Error_Details_355} {msg}";
                }
                MessageBoxEx.Show(Application.Current.MainWindow, msg, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }

            if (InitCanceled)
            {
                CloseCancel();
            }
        }
        
        /// <summary>
        /// Order matters here. The bus type is validated and stored first, and the dispatcher,
        /// journal and device list are created before CreateFieldbus because that method writes to
        /// the journal. Settings, commands, move test and language come next, since they read
        /// Fieldbus and MonitorSettings. Driver, adapter and connection dialog are checked last,
        /// and any of them can set InitCanceled; in design mode the method stops right after
        /// storing the type and dispatcher.
        /// </summary>
        private void Init(FieldbusType fbusType, PermissionService permissionService)
        {
            // The test bus always runs in demo mode, which skips the adapter checks and the Modbus
            // dialog in DiscoverDevicesAsync.
            if (fbusType == FieldbusType.Testbus)
            {
                IsDemoMode = true;
            }

            _permissionService = permissionService;
            _userInfoManager = permissionService.UserInfoManager;

            // Only these six bus types are accepted. Any other type throws the localized
            // not-supported text, with $FBusType$ replaced by the type name.
            switch (fbusType)
            {
                case FieldbusType.ProfinetPcap:
                case FieldbusType.Profinet:
                case FieldbusType.Profibus:
                case FieldbusType.ModbusRtu:
                case FieldbusType.ModbusTcp:
                case FieldbusType.Testbus:
                    break;
                default:
                    throw new Exception(Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_TypeNotSupported.Replace("$FBusType$", fbusType.ToString()));
            }

            FieldbusType = fbusType;
            // Captured here so that journal entries and command refreshes raised on other threads
            // are posted to the thread that created this view model.
            _dispatcher = Dispatcher.CurrentDispatcher;

            if (IsInDesignModeStatic)
            {
                return;
            }

            // The chained assignment sets all four flags to false; IsWaiting's setter also sets
            // IsNotWaiting to true and refreshes the commands.
            IsBusy = IsWaiting = _isCleanupDone = IsCleanupActive = false;
            
            CancelationInit();

            JournalService = new JournalViewModel();
            FieldbusDevices = new ObservableCollectionEx<FieldbusMonitorDevice>();

            bool isInitDone = false;
            try
            {
                // A failure while creating the fieldbus is journaled and rethrown to the
                // constructor.
                isInitDone = CreateFieldbus();
            }
            catch (Exception exc)
            {
                JournalErr(exc);
                throw;
            }

            CreateUserSettings();
            InitCommands();
            InitMoveTest();
            LanguageInit();

            // With an invalid driver, the error box is shown here only if CreateFieldbus did not
            // already show it. CreateFieldbus shows it when no adapter exists, and in that case
            // returns false.
            if (!Fieldbus.IsDriverValid)
            {
                if (isInitDone)
                {
                    // Der Treiberfehler wurde noch nicht vorher angezeigt
                    ShowDriverError(fbusType);
                }
                InitCanceled = true;
            }
            else
            {
                // The connection dialog runs only when adapters exist. Cancelling it ends Init at
                // once, before the visibilities are set up.
                if (IsAdapterAvailable)
                {
                    if (!ShowSpecificConnectionSettings())
                    {
                        InitCanceled = true;
                        return;
                    }
                }

                // Without a selected adapter the user is told, and the init counts as cancelled.
                if (SelectedAdapter == null)
                {
                    ShowAdapterError();
                    InitCanceled = true;
                }
            }
            
            InitVisibilities();

            if (SelectedAdapter == null)
            {
                return;
            }

            // Only Profibus and Modbus RTU use the adapter mutex, which keeps two monitors from
            // opening the same adapter; all other types skip this block.
            var isController = FieldbusType == FieldbusType.Profibus || FieldbusType == FieldbusType.ModbusRtu;
            if (isController)
            {
                var name = GetMutexName(SelectedAdapter.Name);
                try
                {
                    // Passing true requests ownership when the mutex is created. The out value is
                    // true only if this call created the mutex; false means another holder already
                    // has it, so the handle is dropped and init is cancelled.
                    _comPortMutex = new Mutex(true, name, out _mutexOwned);
                    if (!_mutexOwned)
                    {
                        _comPortMutex?.Close();
                        _comPortMutex?.Dispose();
                        _comPortMutex = null;

                        var msgMtx = $"Adapter '{SelectedAdapter.Name}' already in use";
                        MessageBoxEx.ShowWarning(Application.Current.MainWindow, msgMtx);
                        InitCanceled = true;
                        return;
                    }

                    Alrinia.Client.Modules.Logger.Common.Logic.Log.Info($"Mutex '{name}' successfully acquired");
                }
                catch (AbandonedMutexException exc)
                {
                    // eine Exception wird aber geworfen, der Mutex geht aber in unseren Besitz über
                    _mutexOwned = true;
                    Alrinia.Client.Modules.Logger.Common.Logic.Log.Warning($"Mutex '{name}' was taken over (AbandonedMutexException)", exc);
                }
                catch (Exception exc)
                {
                    Alrinia.Client.Modules.Logger.Common.Logic.Log.Error($"Error while creating of the Mutex '{name}'", exc);
                    _comPortMutex = null;
                    _mutexOwned = false;
                }
            }
        }

        /// <summary>
        /// Tears the monitor down in order. It marks cleanup as active, closes the move test and
        /// drops its permission handler, deselects the device (which stores its module
        /// configuration, unless IsWaiting blocks the change), and saves and then disposes the
        /// settings. It then awaits each device's Dispose before clearing the list and detaching
        /// and disposing the fieldbus. Settings are saved before disposal because
        /// SaveMonitorSettings reads SettingsViewModel.
        /// </summary>
        private async Task CleanUp()
        {
            IsCleanupActive = true;

            ShowMoveTest(true);
            SelectedDevice = null;

            SaveMonitorSettings();
            DisposeSettings();

            await DisposeMonitorDevices();

            FieldbusDevices?.Clear();

            if (Fieldbus != null)
            {
                Fieldbus.Logger.LogError.LogEvent -= OnLogErrorEvent;
                Fieldbus?.Dispose();
            }

            LanguageDeInit();
        }

        /// <summary>
        /// Starts CleanUp without awaiting it; the part of CleanUp before its first pending await
        /// runs before the base close. Marking cleanup as done keeps OnViewClosed from starting it
        /// a second time.
        /// </summary>
        protected override void CloseOK()
        {
            var task = CleanUp();
            _isCleanupDone = true;
            base.CloseOK();
        }

        /// <summary>
        /// Same sequence as CloseOK, for the cancel path; the constructor uses this path when init
        /// fails.
        /// </summary>
        protected override void CloseCancel()
        {
            var task = CleanUp();
            _isCleanupDone = true;
            base.CloseCancel();
        }

        /// <summary>
        /// Releases the adapter mutex first. ReleaseMutex throws ApplicationException when the
        /// calling thread does not own the mutex, and ObjectDisposedException after it has been
        /// closed; both are ignored, and the handle is closed and cleared in finally. If neither
        /// close path has run CleanUp, it is started here and any fault is logged from a
        /// continuation on the default scheduler.
        /// </summary>
        protected override void OnViewClosed()
        {
            if (_comPortMutex != null)
            {
                try
                {
                    _comPortMutex.ReleaseMutex();
                }
                catch (ApplicationException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
                finally
                {
                    try
                    {
                        _comPortMutex?.Close();
                        _comPortMutex?.Dispose();
                    }
                    catch
                    {
                    }

                    _comPortMutex = null;
                }
            }

            if (!_isCleanupDone)
            {
                CleanUp().ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        Alrinia.Client.Modules.Logger.Common.Logic.Log.Error("Error while CleanUp", t.Exception);
                    }

                    return;
                }, TaskScheduler.Default);
            }

            base.OnViewClosed();
        }

        /// <summary>
        /// Declared async void because it overrides a void hook. It shows the intro help first when
        /// AutoHelpIntro is set, then runs the base load and starts automatic discovery, or shows
        /// the hint instead.
        /// </summary>
        protected override async void OnViewLoaded()
        {
            if (MonitorSettings.AutoHelpIntro == true)
            {
                ShowHelp();
            }

            base.OnViewLoaded();
            await AutoStartDiscoveryAsync();
        }

        /// <summary>
        /// Forwards short messages from the fieldbus error log into the journal as warnings
        /// (isWarning is true, isErr is false); a null message becomes empty. CreateFieldbus
        /// subscribes this handler and CleanUp removes it.
        /// </summary>
        private void OnLogErrorEvent(object sender, Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.LoggerEventArgs args)
        {
            JournalMsg(args.ShortMessage ?? "", false, true);
        }

        /// <summary>
        /// Disposes the devices one after another and awaits each one, so one device's teardown
        /// finishes before the next starts.
        /// </summary>
        internal async Task DisposeMonitorDevices()
        {
            if (FieldbusDevices != null)
            {
                foreach (var device in FieldbusDevices)
                {
                    await device.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// The cancel button command can run only while IsBusy is true, and it calls whatever
        /// CancelAction holds at that moment.
        /// </summary>
        private void CancelationInit()
        {
            CancelButtonCommand = new RelayCommand(CancelRegistrationInProgress, () => IsBusy);
            ShowCancelButton = true;
            CancelButtonTitle = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Cancel;
        }

        private void CancelRegistrationInProgress()
        {
            CancelAction?.Invoke();
        }

        public ICommand CancelButtonCommand { get; private set; }
        public bool ShowCancelButton { get; private set; }
        public string CancelButtonTitle { get; private set; }

        /// <summary>
        /// Creates the bus object through the static factory or through Fieldbus.Create, depending
        /// on the library setting. It then enables exceptions, hooks the error log and refreshes
        /// the adapter list. The driver info and each adapter are journaled; with no adapter it
        /// writes a warning and shows the driver error box. It returns true only when at least one
        /// adapter exists, which also tells Init that the driver error has not been shown yet.
        /// </summary>
        private bool CreateFieldbus()
        {
            // Create instance

            if (Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.UseStaticFieldbusLibraries)
            {
                Fieldbus = FieldbusFactory.Instance.Create(_fieldbusType);
            }
            else
            {
                Fieldbus = Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.Create(_fieldbusType);
            }

            Fieldbus.EnableExceptions = true;
            Fieldbus.Logger.LogError.LogEvent += OnLogErrorEvent;
            Fieldbus.UpdateAdapters();

            IsAdapterAvailable = Fieldbus.Adapters.Count > 0;

            JournalMsg($"{Fieldbus.FieldbusType}: {Fieldbus.DriverInfo}");

            bool isInitDone = IsAdapterAvailable;
            if (isInitDone)
            {
                JournalMsg($"{Fieldbus.FieldbusType}: {Fieldbus.Adapters.Count} {Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_Adapter}");
                foreach (var item in Fieldbus.Adapters)
                {
                    JournalMsg($"{Fieldbus.FieldbusType}: {Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_Adapter} = {item.Description}");
                }
            }
            else
            {
                JournalService.Items.AddWarning(Fieldbus.FieldbusType + ": " + Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ConnectDialog_NoAdapterAvailable_4215);
                ShowDriverError(Fieldbus.FieldbusType);
            }
            return isInitDone;
        }

        /// <summary>
        /// Used when automatic discovery is off. It shows the start hint once per window, and only
        /// when extended info is enabled.
        /// </summary>
        private void ShowStartDiscoveryInfo()
        {
            if (!MonitorSettings.ShowExtendedInfo.Value || _showStartDiscoveryDone)
            {
                return;
            }

            _showStartDiscoveryDone = true;
            var msg = $"{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_StartWithDiscovery}{Environment.NewLine}{Environment.NewLine}{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_StartWithSelect}{Environment.NewLine}{Environment.NewLine}{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_SettingsHelp}";
            MessageBoxEx.Show(Application.Current.MainWindow, msg, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Information, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Runs after a discovery that did not auto-select a device, and returns at once during
        /// cleanup. If a settings object is missing, a diagnostic line and an error are journaled;
        /// the method then stops unless the device list is empty. An empty device list gives only
        /// the not-found note. Otherwise the select hint appears once, if extended info is enabled.
        /// </summary>
        private void ShowSelectDeviceInfo(bool withAutostart)
        {
            string details = string.Empty;
            string emptyValue = string.Empty;
            // True only when the adapter and its device list both exist and the list is empty; a
            // null list counts as not empty.
            bool isEmptyDevices = SelectedAdapter != null && SelectedAdapter.Devices != null && SelectedAdapter.Devices.Count <= 0;

            if (IsCleanupActive)
            {
                // Es wurde etwas abgebrochen
                return;
            }

            // Names the first missing link in the chain MonitorSavedSettings, MonitorSettings,
            // ShowExtendedInfo. The method then returns before it touches MonitorSettings again,
            // unless the device list is empty, in which case only the not-found note follows.
            if (MonitorSavedSettings == null)
            {
                emptyValue = nameof(MonitorSavedSettings);
            }
            else if (MonitorSettings == null)
            {
                emptyValue = $"{nameof(MonitorSettings)} ({MonitorSavedSettings.Settings})";
            }
            else if (MonitorSettings.ShowExtendedInfo == null)
            {
                emptyValue = $"{nameof(MonitorSettings)}.{nameof(MonitorSettings.ShowExtendedInfo)}";
            }

            if (!string.IsNullOrEmpty(emptyValue))
            {
                details = $"Discovery: Autostart = {withAutostart}, {emptyValue} = null, " +
                    $"Fieldbus = {Fieldbus?.FieldbusType}, Adapters = {Fieldbus?.Adapters?.Count}, " +
                    $"Devices = {SelectedAdapter?.Devices?.Count}, Device = {SelectedDevice?.Address}";

                JournalInfo($"{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_BinaryFileConverter_ErrorLog_3803}: {details}");
                JournalErr(Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_DiscoveryError);

                if (!isEmptyDevices)
                {
                    return;
                }
            }

            if (isEmptyDevices)
            {
                JournalInfo(Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_DeviceConnection_TheActuatorWasntFound);
                return;
            }

            if (!MonitorSettings.ShowExtendedInfo.Value || _showStartDiscoveryDone)
            {
                return;
            }

            _showStartDiscoveryDone = true;
            var msg = $"{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_StartWithSelect}{Environment.NewLine}{Environment.NewLine}{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_SettingsHelp}";
            MessageBoxEx.Show(Application.Current.MainWindow, msg, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Information, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// OK clears InitCanceled; any other answer sets it.
        /// </summary>
        private void ShowAdapterError()
        {
            var msg = $"{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ConnectDialog_NoAdapterAvailable_4215}";
            MessageBoxResult res = MessageBoxEx.Show(Application.Current.MainWindow, msg, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Error, MessageBoxButton.OKCancel, MessageBoxImage.Hand);
            InitCanceled = res != MessageBoxResult.OK;
        }

        /// <summary>
        /// For Profinet, two web addresses are inserted into the driver hint at the $URL1$ and
        /// $URL2$ placeholders, each on its own line. The button choice sets InitCanceled the same
        /// way as in ShowAdapterError.
        /// </summary>
        private void ShowDriverError(FieldbusType fbusType)
        {
            var msg = $"{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_DriverError}";
            if (fbusType == FieldbusType.Profinet)
            {
                var ethernetInfo = $"{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_DriverInfo_Profinet.Replace("$URL1$", $"{Environment.NewLine}https://www.win10pcap.org/").Replace("$URL2$", $"{Environment.NewLine}https://www.winpcap.org/")}";
                msg = $"{msg}.{Environment.NewLine}{ethernetInfo}";
            }
            MessageBoxResult res = MessageBoxEx.Show(Application.Current.MainWindow, msg, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Error, MessageBoxButton.OKCancel, MessageBoxImage.Hand);
            InitCanceled = res != MessageBoxResult.OK;
        }

        /// <summary>
        /// Without a file name it picks UserParameter.html when user parameters are editable, and
        /// Intro.html otherwise. The help window appears only if the view model loaded a non-empty
        /// text; showing it clears AutoHelpIntro, the flag that OnViewLoaded checks.
        /// </summary>
        private void ShowHelp(string filename)
        {
            AdjustSpecificSettings();

            if (string.IsNullOrEmpty(filename))
            {
                filename = IsUserParameterEditEnabled ? "UserParameter.html" : "Intro.html";
            }

            var vm = new FieldbusHelpViewModel(this, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Help, filename);
            if (!string.IsNullOrEmpty(vm.HelpText))
            {
                WindowHelper.ShowWindowModal(View, new FieldbusHelpView(vm), vm);
                MonitorSettings.AutoHelpIntro = false;
            }
        }

        /// <summary>
        /// Holding Ctrl while requesting help switches to a test mode: the view's automation ids
        /// are collected and shown in the help window instead of a help file. If the view returns
        /// no ids, normal help follows.
        /// </summary>
        private void ShowHelp()
        {
            if (IsControlKeyPressed())
            {
                var allHelpFiles = TestAutomationStart();
                if (allHelpFiles != null && allHelpFiles.Any())
                {
                    var vm = new FieldbusHelpViewModel(this, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Help, allHelpFiles);
                    WindowHelper.ShowWindowModal(View, new FieldbusHelpView(vm), vm);
                    return;
                }
            }

            ShowHelp(null);
        }

        /// <summary>
        /// ShowSpecificConnectionSettings clears SelectedAdapter when the dialog fails or is
        /// cancelled, so the adapter in use before the dialog is put back.
        /// </summary>
        private void ShowConnectionSettings()
        {
            var previousAdapter = SelectedAdapter;
            if (!ShowSpecificConnectionSettings())
            {
                SelectedAdapter = previousAdapter;
            }
        }

        private void ShowMoveTest()
        {
            ShowMoveTest(false);
        }

        /// <summary>
        /// With forceClose, the dialog is disposed and the permission handler removed, which is how
        /// CleanUp uses it. Otherwise the dialog's visibility is toggled and the returned task is
        /// discarded.
        /// </summary>
        private void ShowMoveTest(bool forceClose)
        {
            if (forceClose)
            {
                DisposeMoveTestDialog();
                return;
            }

            _ = ToggleMoveTestVisibility();
        }

        /// <summary>
        /// Caches data definition services under the key "identCode-version". On a cache miss it
        /// loads a service for the product type mapped from the ident code. The service may load a
        /// different version than requested, so the key is rebuilt from LoadedVersion before
        /// storing, and the ContainsKey check prevents a duplicate Add. For example, a request for
        /// 7-A that loads version B is stored under 7-B: a later request for 7-B hits the cache,
        /// while one for 7-A loads again.
        /// </summary>
        internal async Task<DataDefinitionServiceRenlanix> GetDataDefService(int identCode, string dataDefinitionVersion)
        {
            var version = $"{identCode}-{dataDefinitionVersion}";

            DataDefinitionServiceRenlanix ddServ;
            if (_dataDefinitionServices.ContainsKey(version))
            {
                ddServ = _dataDefinitionServices[version];
            }
            else
            {
                ddServ = new DataDefinitionServiceRenlanix(Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix.DeviceIdentTypeExtensions.MapToProductType(Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix.DeviceIdentTypeExtensions.MapToDeviceIdentType(identCode)), _userInfoManager);

                // Hier: MakroActuator = false (auch wenn am Gerät evtl. mehrere Versionen bereitstehen)
                await ddServ.LoadFromStreamProviderAsync(new Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider.ResourceStreamProviderDataDefinition(Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix.DeviceIdentTypeExtensions.MapToProductType(Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix.DeviceIdentTypeExtensions.MapToDeviceIdentType(identCode))), dataDefinitionVersion, false);
                dataDefinitionVersion = ddServ.LoadedVersion;

                version = $"{identCode}-{dataDefinitionVersion}";
                if (!_dataDefinitionServices.ContainsKey(version))
                {
                    _dataDefinitionServices.Add(version, ddServ);
                }
            }

            return ddServ;
        }

        #region Move Test
        /// <summary>
        /// Stored in MoveTestUserValues through CallerMemberName, like the move test heights.
        /// Before the first set, MoveTestGet returns the default that ScriptHelper gives for this
        /// property.
        /// </summary>
        public string MoveTestScriptFilename
        {
            get { return (string)MoveTestGet(); }
            set { MoveTestSet(value); }
        }

        /// <summary>
        /// The default script file that OpenMoveTestDialogAsync compiles, and the documentation
        /// file that MoveTestCopyDoc puts into the script folder before editing.
        /// </summary>
        private string _moveTestScriptFilenameDefault = "MoveTestScript.cs";
        private string _moveTestScriptDocFilename = "Fahrtest.txt";

        #endregion Move Test

        #region Others

        /// <summary>
        /// The Global\ prefix makes the name visible across all sessions on the machine. A null
        /// adapter name yields the bare prefix; an adapter named COM3 gives the prefix followed by
        /// COM3.
        /// </summary>
        public static string GetMutexName(string adapterName)
        {
            return "Global\\ALRINIA_CDT_FieldbusMonitor_" + (adapterName ?? string.Empty);
        }

        private readonly object _mutexLock = new object();

        /// <summary>
        /// ignoreIsWaiting lets internal callers bypass the IsWaiting gate that blocks changes from
        /// the UI. PropertyChanged for SelectedDevice is raised only after OnSelectedDeviceChanged
        /// has finished, including the device's PreInit.
        /// </summary>
        private async Task ChangeSelectedDeviceAsync(FieldbusMonitorDevice device, bool ignoreIsWaiting = false)
        {
            if (!ignoreIsWaiting && IsWaiting)
            {
                return;
            }

            if (device == _selectedDevice)
            {
                return;
            }

            await OnSelectedDeviceChanged(device);

            RaisePropertyChanged(nameof(SelectedDevice));
        }

        /// <summary>
        /// SingleOrDefault throws when more than one device is active, so at most one device may be
        /// active at any time.
        /// </summary>
        private FieldbusMonitorDevice GetActiveDevice()
        {
            return FieldbusDevices?.SingleOrDefault(x => x.IsActive);
        }

        /// <summary>
        /// The out value is the active device, or else the selected one. It is set even when the
        /// method returns false because that device is not discovered.
        /// </summary>
        private bool GetActiveOrSelectedDevice(out FieldbusMonitorDevice device)
        {
            device = FieldbusDevices.SingleOrDefault(x => x.IsActive);
            if (device == null)
            {
                device = SelectedDevice;
            }

            return device != null && device.FbusDevice != null && device.FbusDevice.IsDiscovered;
        }

        /// <summary>
        /// Joins the numbers with commas, with none after the last one; [1, 2, 3] gives "1,2,3",
        /// and an empty list gives an empty string.
        /// </summary>
        private string GetIntListString(List<int> intList)
        {
            var strb = new StringBuilder();
            var lastIndex = intList.Count();
            for (int i = 0; i < intList.Count(); i++)
            {
                strb.Append(intList[i]);
                if (i < lastIndex - 1)
                {
                    strb.Append(',');
                }
            }
            return strb.ToString();
        }

        private bool IsControlKeyPressed()
        {
            return Keyboard.Modifiers.HasFlag(ModifierKeys.Control);
        }

        private void JournalClear()
        {
            JournalService.Items.Clear();
        }

        /// <summary>
        /// Filtered entry point to the journal. While IgnoreJournalMsg is set, the message is
        /// dropped completely and is not even logged; JournalInfo is not filtered.
        /// </summary>
        private void JournalMsg(string message, bool isErr = false, bool isWarning = false)
        {
            if (IgnoreJournalMsg)
            {
                return;
            }

            JournalInfo(message, isErr, isWarning);
        }

        /// <summary>
        /// Writes to the debug IO log and the application log right away. The journal entry is
        /// posted through the dispatcher at ContextIdle priority, so callers on any thread can use
        /// this method, and entries appear once the UI is idle. When both flags are set, the
        /// warning flag wins over the error flag.
        /// </summary>
        private void JournalInfo(string message, bool isErr = false, bool isWarning = false)
        {
            DebugWriteLine(message);
            Log.Info(message);
            _dispatcher.BeginInvoke(() =>
            {
                if (isWarning)
                {
                    JournalService.Items.AddWarning(message);
                }
                else if (isErr)
                {
                    JournalService.Items.AddError(message);
                }
                else
                {
                    JournalService.Items.AddMessage(message);
                }
            }, DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Prefixes the message with the application-error text and journals it as an error. It
        /// then drains the fieldbus error log: each stored entry is journaled as a Detail line and
        /// logged, and the list is cleared so the next call does not repeat the same details.
        /// </summary>
        private void JournalErr(string message)
        {
            string msgFb = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Application_Error + ": " + message;
            JournalMsg(msgFb, true);
            Log.Error(message);

            // Logging der Details ist wichtig - aber später evtl. die meisten LogEvents ignorieren (DebugLog.ShowLogs = false)
            if (Fieldbus != null)
            {
                foreach (var item in Fieldbus.Logger.LogError.GetList())
                {
                    msgFb = "Detail: " + item.Message;
                    JournalMsg(msgFb, true);
                    Log.Error(item.Message);
                }
                Fieldbus.Logger.LogError.Clear();
            }
        }

        /// <summary>
        /// Chains the messages of the exception and of all its inner exceptions with arrows. The
        /// type name in the text is that of the innermost exception, because ex has been moved down
        /// the chain; an outer A with an inner B gives B's type name and "message A --&gt; message
        /// B".
        /// </summary>
        private void JournalErr(Exception ex)
        {
            var msgDetails = ex.Message;
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
                msgDetails += " --> " + ex.Message;
            }

            JournalErr(Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ExceptionMessage.Replace("$EXCEPTION$", ex.GetType().Name).Replace("$MESSAGE$", msgDetails));
            Log.Error(ex);
        }

        /// <summary>
        /// Adds a timestamp with hours down to milliseconds and a fixed tag, then writes the line
        /// to the debug IO log.
        /// </summary>
        private void DebugWriteLine(string msg)
        {
            IoLogger.Debug($"[{DateTime.Now:HH:mm:ss.fff}] FieldbusMonitorDevice: {msg}");
        }

        /// <summary>
        /// Returns null when the view is not a FieldbusMonitorView.
        /// </summary>
        private List<string> TestAutomationStart()
        {
            JournalInfo("Show Automation-ID's");
            return (View as FieldbusMonitorView)?.GetAutomationIdInfo();
        }

        /// <summary>
        /// Runs a test command against the view and journals the result. An exception is journaled
        /// with its message only and then rethrown.
        /// </summary>
        public string TestAutomationId(string cmd)
        {
            var view = View as FieldbusMonitorView;
            if (view == null)
            {
                JournalInfo("Test Automation-ID: view is null");
                return null;
            }

            try
            {
                var msg = view.TestAutomationId(cmd);
                JournalInfo($"Test Automation-ID: {cmd}  => {msg}");
                return msg;
            }
            catch (Exception exc)
            {
                JournalErr(exc.Message);
                throw;
            }
        }
        #endregion

        #region Commands

        public RelayCommand ShowHelpCommand { get; private set; }
        public RelayCommand ShowSettingsCommand { get; private set; }
        public RelayCommand OffCommunicationCommand { get; private set; }
        public RelayCommand ClearCommunicationCommand { get; private set; }
        public RelayCommand StartCommunicationCommand { get; private set; }
        public RelayCommand StopCommunicationCommand { get; private set; }
        public RelayCommand EditProcessImageCommand { get; private set; }
        public RelayCommand SearchForDevicesCommand { get; private set; }
        public RelayCommand ShowMoveTestCommand { get; private set; }
        public RelayCommand ShowDemoCommand { get; private set; }
        public RelayCommand ShowConnectionSettingsCommand { get; private set; }
        public RelayCommand StopDiscoveringCommand { get; private set; }
        public RelayCommand<SelectedItemChangedEventArgs> SelectedDeviceChangedCommand { get; private set; }

        /// <summary>
        /// All CanExecute checks are evaluated again whenever WPF re-queries, which IsWaiting and
        /// StateHasChanged force. Each state command needs a device and a current state that
        /// differs from its target; Start, for example, is enabled for an active or selected
        /// discovered device that is not in Operate. Settings and Connection are enabled only while
        /// the active device is Off, which includes having no active device. Search needs no active
        /// device, a selected adapter, and either no waiting or a running discovery, so the same
        /// button can also stop a discovery.
        /// </summary>
        private void InitCommands()
        {
            OffCommunicationCommand = new RelayCommand(OffCommunication, () => CurrentState != CyclicState.Off && !IsWaiting);
            StartCommunicationCommand = new RelayCommand(StartCommunication, () => IsADeviceIsActiveOrSelected && CurrentState != CyclicState.Operate && !IsWaiting);
            StopCommunicationCommand = new RelayCommand(StopCommunication, () => IsADeviceIsSelected && CurrentState != CyclicState.Stop && !IsWaiting);
            ClearCommunicationCommand = new RelayCommand(ClearCommunication, () => IsADeviceIsActiveOrSelected && CurrentState != CyclicState.Clear && !IsWaiting);
            ShowHelpCommand = new RelayCommand(ShowHelp);
            ShowSettingsCommand = new RelayCommand(ShowSettings, () => CurrentState == CyclicState.Off && !IsWaiting);
            ShowConnectionSettingsCommand = new RelayCommand(ShowConnectionSettings, () => CurrentState == CyclicState.Off && !IsWaiting);
            ShowMoveTestCommand = new RelayCommand(ShowMoveTest, () => IsADeviceIsActiveOrSelected && CurrentState != CyclicState.Operate && !IsWaiting);
            SearchForDevicesCommand = new RelayCommand(DiscoverDevices, () => !IsADeviceIsActive && ((!IsWaiting || IsDeviceDiscoveringStarted) && SelectedAdapter != null));
            SelectedDeviceChangedCommand = new RelayCommand<SelectedItemChangedEventArgs>(SelectedDeviceChanged);
            StopDiscoveringCommand = new RelayCommand(StopDiscovering);
        }

        /// <summary>
        /// Uses the active device if there is one, otherwise the selected one. For ProfinetPcap
        /// devices behind an internal gateway the change is refused with a warning. IsWaiting
        /// blocks the other commands while the state changes; if ChangeCyclicState throws, the
        /// error is written to the journal and rethrown, and IsWaiting is reset.
        /// </summary>
        private async Task DoCommunication(CyclicState newState)
        {
            FieldbusMonitorDevice dev = GetActiveDevice();
            if (dev == null)
            {
                dev = SelectedDevice;
            }
            if (dev == null)
            {
                return;
            }

            // Ohne Einschränkung immer möglich. Warnung prüfen
            if (dev.FbusDevice.Fieldbus.FieldbusType == FieldbusType.ProfinetPcap)
            {
                var epi = ((dev.FbusDevice as EthernetIpDevice)?.ApiDevice as IDeviceApi);
                if (epi != null && epi.HasInternalGateway)
                {
                    MessageBoxEx.Show(Application.Current.MainWindow, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_EthernetIpGateway, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Warning, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            }

            // IsWaiting is set only after the gateway check, so a refused change never blocks the
            // commands.
            IsWaiting = true;
            try
            {
                await dev.ChangeCyclicState(newState);
                DebugWriteLine($"{newState} finished");
            }
            catch (Exception exc)
            {
                JournalErr(exc);
                throw;
            }
            finally
            {
                IsWaiting = false;
            }
        }

        /// <summary>
        /// These handlers start DoCommunication and return without awaiting it; DoCommunication
        /// journals its own errors.
        /// </summary>
        private async void StartCommunication()
        {
            _ = DoCommunication(CyclicState.Operate);
        }

        private async void ClearCommunication()
        {
            _ = DoCommunication(CyclicState.Clear);
        }

        private async void StopCommunication()
        {
            _ = DoCommunication(CyclicState.Stop);
        }

        private async void OffCommunication()
        {
            _ = DoCommunication(CyclicState.Off);
        }

        /// <summary>
        /// Posts a CanExecute re-query to the UI thread at ContextIdle priority, so it may be
        /// called from any thread.
        /// </summary>
        internal void StateHasChanged()
        {
            _dispatcher.BeginInvoke(() =>
            {
                CommandManager.InvalidateRequerySuggested();
            }, DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Tree selection handler. An item without a data context clears the selection, and a data
        /// context that is not a FieldbusMonitorDevice also becomes null through the as-cast.
        /// </summary>
        private void SelectedDeviceChanged(SelectedItemChangedEventArgs selectedItem)
        {
            if (selectedItem.Item?.DataContext == null)
            {
                SelectedDevice = null;
                return;
            }

            SelectedDevice = selectedItem.Item.DataContext as FieldbusMonitorDevice;
        }

        /// <summary>
        /// With AutoDiscovery on, discovery starts as soon as the view has loaded; otherwise the
        /// user gets the one-time hint to start it.
        /// </summary>
        private async Task AutoStartDiscoveryAsync()
        {
            if (MonitorSettings.AutoDiscovery.Value)
                await TryDiscoverDevices(true);
            else
                ShowStartDiscoveryInfo();
        }

        private async void DiscoverDevices()
        {
            await TryDiscoverDevices(false);
        }

        private void StopDiscovering()
        {
            StopDiscovery();
        }
        #endregion

        #region Interfaces

        /// <summary>
        /// Once cleanup has begun, exceptions from discovery are swallowed; in normal operation
        /// they propagate to the caller.
        /// </summary>
        private async Task TryDiscoverDevices(bool withAutostart)
        {
            try
            {
                await DiscoverDevicesAsync(true);
            }
            catch (Exception)
            {
                if (!IsCleanupActive)
                {
                    // Nur im richtigen Betrieb weitergeben
                    throw;
                }
            }
        }

        /// <summary>
        /// Outside demo mode it needs an available and selected adapter and no active device. A
        /// call while a discovery runs acts as a toggle and stops it. Otherwise it shows the Modbus
        /// dialog if needed, deselects the device, switches the UI into discovery mode (busy
        /// overlay with cancel, discovery colors, Stop caption, IsWaiting and IsBusy), subscribes
        /// to the adapter events, awaits the adapter's discovery and merges the device list. The
        /// finally block restores the UI and unsubscribes even after an error. If exactly one
        /// device is known afterwards, it is selected and, with AutoConnect, started; otherwise the
        /// select hint follows.
        /// </summary>
        private async Task DiscoverDevicesAsync(bool withAutostart)
        {
            if (!IsDemoMode)
            {
                if (!IsAdapterAvailable || SelectedAdapter == null || IsADeviceIsActive)
                {
                    return;
                }
            }

            if (IsDeviceDiscoveringStarted)
            {
                StopDiscovery();
                return;
            }

            if (!IsDemoMode && !ShowSpecificDiscoverySettings())
            {
                return;
            }

            await ChangeSelectedDeviceAsync(null);

            BusyMessage = $"{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_DeviceDiscoveryViewModel_DevicesAreScanned}";
            CancelAction = StopDiscovery;

            IsDeviceDiscoveringStopped = false;
            IsDeviceDiscoveringStarted = true;
            ControlDiscoveryVisibility = Visibility.Visible;
            DiscoveryCmdSearchText = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.Stop;
            IsWaiting = base.IsBusy = true;

            SelectedDevice = null;
            CyclicColor = BrushForDiscovery;
            ToolbarColor = BrushForDiscovery;
            JournalMsg(Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_DeviceDiscoveryViewModel_DevicesAreScanned);

            try
            {
                // Removing each handler before adding it keeps exactly one subscription, even if
                // an earlier run left the handlers attached.
                SelectedAdapter.DiscoveryDeviceEvent -= OnDiscoveryDeviceEvent;
                SelectedAdapter.DiscoveryDeviceEvent += OnDiscoveryDeviceEvent;
                SelectedAdapter.DiscoveryFinishedEvent -= OnDiscoveryFinishedEvent;
                SelectedAdapter.DiscoveryFinishedEvent += OnDiscoveryFinishedEvent;

                JournalMsg(Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ProfibusMonitorWindowViewModel_DetectingActuatorsStarted);

                await SelectedAdapter.DiscoverDevicesAsync();
                await CheckDeviceList(SelectedAdapter.GetDevices());
            }
            catch (Exception exc)
            {
                JournalErr(exc);
            }
            finally
            {
                // StopDiscovery runs before IsDeviceDiscoveringStarted is cleared, because it does
                // nothing once that flag is false. If the user already stopped the run,
                // IsDeviceDiscoveringStopped prevents a second StopDeviceDiscovery call.
                StopDiscovery();
                IsWaiting = base.IsBusy = false;
                IsDeviceDiscoveringStarted = false;
                ControlDiscoveryVisibility = Visibility.Collapsed;
                DiscoveryCmdSearchText = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.Search;
                SelectedAdapter.DiscoveryDeviceEvent -= OnDiscoveryDeviceEvent;
                SelectedAdapter.DiscoveryFinishedEvent -= OnDiscoveryFinishedEvent;
                CyclicColor = BrushForStateOff;
                ToolbarColor = BrushForStateOff;
                JournalMsg(Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ProfibusMonitorWindowViewModel_ActuatorDetectionFinished);
            }

            // FieldbusDevices keeps the devices from earlier discoveries, so Count covers all
            // known devices, not only those found in this run.
            if (SelectedDevice == null && FieldbusDevices != null && MonitorSettings != null && !IsCleanupActive)
            {
                if (FieldbusDevices.Count == 1)
                {
                    await ChangeSelectedDeviceAsync(FieldbusDevices.First(), true);
                    if (IsCleanupActive)
                    {
                        // Es wurde etwas abgebrochen
                        return;
                    }

                    // The device was already selected just above, so this second call returns at
                    // once because nothing changes; Operate is then requested.
                    if (MonitorSettings.AutoConnect.Value)
                    {
                        await ChangeSelectedDeviceAsync(FieldbusDevices.First(), true);
                        StartCommunication();
                    }
                    else
                    {
                        ShowSelectDeviceInfo(withAutostart);
                    }
                }
                else
                {
                    ShowSelectDeviceInfo(withAutostart);
                }
            }
        }

        /// <summary>
        /// Acts only while a discovery runs. It asks the adapter to stop at most once per run,
        /// journals a failure to stop, and journals the stopped message on each call during the
        /// run.
        /// </summary>
        private void StopDiscovery()
        {
            if (IsDeviceDiscoveringStarted)
            {
                try
                {
                    if (!IsDeviceDiscoveringStopped)
                    {
                        SelectedAdapter.StopDeviceDiscovery();
                    }
                }
                catch (Exception exc)
                {
                    JournalErr(exc);
                }

                IsDeviceDiscoveringStopped = true;
                JournalMsg(Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_DiscoveryStopped);
            }
        }

        /// <summary>
        /// Handles the adapter's per-device discovery event. It updates the busy text, the current
        /// address (the address followed by the event message) and the number of devices the
        /// adapter holds so far. A null device shows "?" as the address and "--" in the busy text,
        /// and a discovered device gets the discovered suffix; for example, a discovered device at
        /// address 5 on an adapter that holds 2 devices sets the current address to "5" plus the
        /// message and the found count to "2".
        /// </summary>
        private void OnDiscoveryDeviceEvent(object sender, FieldbusMessageEventArgs e)
        {
            var adapter = sender as IAdapter;
            if (adapter == null)
            {
                return;
            }

            string address = e.Device == null ? "?" : e.Device.Address;
            int cntDevice = adapter.GetDevices().Count;
            string addrValue = e.Device != null ? address + (e.Device.IsDiscovered ? " -> " + $"{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_Discovered}" : "") : "--";
            
            BusyMessage = $"{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ModbusMonitorWindowViewModel_ModbusDevicesAreSearchedCurrentAddress} {addrValue}";
            DebugWriteLine($"{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_Discovered}: {cntDevice} {Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ModbusMonitor_Devices} / {addrValue}");
            DiscoveryCurrentAddress = address + e.Message;
            DiscoveryFoundDevices = cntDevice.ToString();
        }

        /// <summary>
        /// Shows an ellipsis once the adapter reports that discovery has finished.
        /// </summary>
        private void OnDiscoveryFinishedEvent(object sender, FieldbusErrorEventArgs e)
        {
            DiscoveryCurrentAddress = "...";
        }

        /// <summary>
        /// Wraps a bus device in a FieldbusMonitorDevice that shares this monitor's fieldbus,
        /// dispatcher and journal, and appends it to FieldbusDevices. The caller uses the returned
        /// device to set its availability.
        /// </summary>
        private FieldbusMonitorDevice AddDevice(IDevice fbusDevice, string adapter, string address, int identCode, int profibusIdentNumber, string tag, string serialNumber, string firmwareVersion, string dataDefinitionVersion, string devValuesStr, bool isDemo = false)
        {
            FieldbusMonitorDevice dev = new FieldbusMonitorDevice(this, Fieldbus, fbusDevice, _dispatcher, isDemo, adapter, address, identCode, profibusIdentNumber, tag, serialNumber, firmwareVersion, dataDefinitionVersion, devValuesStr)
            {
                JournalService = JournalService
            };
            FieldbusDevices.Add(dev);

            return dev;
        }

        /// <summary>
        /// Merges the adapter's devices into FieldbusDevices by address. All known devices are
        /// first marked unavailable. Each adapter device with an address and a valid description is
        /// journaled with its image sizes, read again if it is still unidentified, added if its
        /// address is new, and marked available if it is discovered. Devices without an address are
        /// skipped, and those without a valid description are reported as errors and not added;
        /// finally the fieldbus language is applied again.
        /// </summary>
        private async Task CheckDeviceList(List<IDevice> devices)
        {
            if (devices == null)
            {
                return;
            }

            // Reset aller Geräte
            foreach (var item in FieldbusDevices)
            {
                item.IsAvailable = false;
            }

            // Überprüfung der Geräte
            foreach (var adapterDevice in devices)
            {
                // An unidentified device gets a plain read first. If it is still unidentified
                // afterwards, the block below reads it once more with the cyclic state set to
                // AcyclicOnly and then back to Off; errors there produce only a debug line.
                if (!adapterDevice.IsIdentified)
                {
                    // Benötigte Werte lesen
                    await adapterDevice.ReadDeviceValuesAsync();
                }

                if (!string.IsNullOrEmpty(adapterDevice.Address))
                {
                    var msgId = $"{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Extras_Device_95} '{adapterDevice.Name}'";
                    if (adapterDevice.DeviceDescription == null || !adapterDevice.DeviceDescription.IsValid)
                    {
                        JournalErr($"{msgId}: {Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_ErrorImages}");
                    }
                    else
                    {
                        var dv = adapterDevice.DeviceDescription;
                        JournalMsg($"{msgId}: {Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_OutputImage}: {dv.OutputImage.ByteCount} {Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ProfibusMonitor_Byte_625}, {dv.OutputImage.DataList.Length} {Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_ImageGroups}");
                        JournalMsg($"{msgId}: {Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_InputImage}: {dv.InputImage.ByteCount} {Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ProfibusMonitor_Byte_625}, {dv.InputImage.DataList.Length} {Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Fieldbus_ImageGroups}");

                        if (!adapterDevice.IsIdentified)
                        {
                            try
                            {
                                await adapterDevice.ChangeCyclicStateAsync(CyclicState.AcyclicOnly);
                                await adapterDevice.ReadDeviceValuesAsync();
                                await adapterDevice.ChangeCyclicStateAsync(CyclicState.Off);
                            }
                            catch (Exception exc)
                            {
                                DebugWriteLine("Error while reading device values: " + exc.Message);
                            }
                        }

                        // Devices are matched by address with string Equals. A known address keeps
                        // its existing monitor device, whose availability is updated; a new
                        // address adds a device.
                        var fbusMonDevice = FieldbusDevices.FirstOrDefault(x => x.FbusDevice.Address.Equals(adapterDevice.Address));
                        if (fbusMonDevice == null)
                        {
                            var dupl = adapterDevice.DeviceValues;
                            // Tag, serial number and firmware come from the device values. The
                            // profibus ident number is 0 and the data definition version is null
                            // here; in demo mode the device is flagged as a demo device.
                            fbusMonDevice = AddDevice(adapterDevice, "adapter", adapterDevice.Address, adapterDevice.IdentCode, 0, dupl.DeviceTag.Value,
                                dupl.SerialNumber.Value, dupl.FirmwareVersion.Value, null, dupl.ToString(), IsDemoMode);
                        }

                        fbusMonDevice.IsAvailable = adapterDevice.IsDiscovered;
                    }
                }
            }

            // Ziellanguage neu setzen
            Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.SetupLanguage(Alrinia.Client.Modules.Localization.Common.Logic.Service.LocalizationService.Instance.CurrentCulture.Name, GetTextFromResource);

            DebugWriteLine($"Devices still in Monitor = {FieldbusDevices.Count}");
        }
        #endregion

        #region Move Test Commands
        public RelayCommand MoveTestStartCommand { get; set; }
        public RelayCommand MoveTestStopCommand { get; set; }
        public RelayCommand MoveTestEditCommand { get; set; }
        public RelayCommand MoveTestLoadCommand { get; set; }
        public RelayCommand MoveTestSaveCommand { get; set; }
        public RelayCommand MoveTestTextboxLostFocusCommand { get; set; }
        #endregion Move Test Commands

        #region Move Test Properties
        /// <summary>
        /// The move test dialog counts as open exactly while MoveTestVisibility is Visible.
        /// ToggleMoveTestVisibility and CloseMoveTestDialog decide by this.
        /// </summary>
        public bool IsMoveTestVisible => _moveTestVisibility == Visibility.Visible;

        public Visibility MoveTestVisibility
        {
            get { return _moveTestVisibility; }
            set { Set(ref _moveTestVisibility, value); }
        }

        public Brush MoveTestColor
        {
            get { return _moveTestColor; }
            set { Set(ref _moveTestColor, value); }
        }

        public bool IsMoveTestRunning
        {
            get { return _isMoveTestRunning; }
            set { Set(ref _isMoveTestRunning, value); }
        }

        public string[] MoveTestFunctions
        {
            get { return _moveTestFunctions; }
            set { Set(ref _moveTestFunctions, value); }
        }

        /// <summary>
        /// Also shows the description of the chosen function when the script has one; otherwise the
        /// previous description stays.
        /// </summary>
        public int MoveTestFunctionIndex
        {
            get { return _moveTestFunctionIndex; }
            set
            {
                Set(ref _moveTestFunctionIndex, value);
                if (_script.GetFunctionDescription(value, out string descr))
                {
                    MoveTestDescription = descr;
                }
            }
        }

        public string MoveTestDescription
        {
            get { return _moveTestDescription; }
            set { Set(ref _moveTestDescription, value); }
        }

        public string MoveTestInfo
        {
            get { return _moveTestInfo; }
            set { Set(ref _moveTestInfo, value); }
        }

        public string MoveTestTime
        {
            get { return _moveTestTime; }
            set { Set(ref _moveTestTime, value); }
        }

        public int MoveTestCounter
        {
            get { return _moveTestCounter; }
            set { Set(ref _moveTestCounter, value); }
        }

        public string MoveTestStartStopText
        {
            get { return _moveTestStartStopText; }
            set { Set(ref _moveTestStartStopText, value); }
        }

        public string MoveTestEditText
        {
            get { return _moveTestEditText; }
            set { Set(ref _moveTestEditText, value); }
        }

        public string MoveTestSetting
        {
            get { return _moveTestSetting; }
            set { Set(ref _moveTestSetting, value); }
        }

        public string MoveTestSettingFilename
        {
            get { return _moveTestSettingFilename; }
            set { Set(ref _moveTestSettingFilename, value); }
        }

        public string MoveTestSettingDir
        {
            get { return _moveTestSettingDir; }
            set { Set(ref _moveTestSettingDir, value); }
        }

        public int MoveTestRepetitions
        {
            get { return _moveTestRepetitions; }
            set { Set(ref _moveTestRepetitions, value); }
        }

        public int MoveTestRepetitionDelay
        {
            get { return _moveTestRepetitionDelay; }
            set { Set(ref _moveTestRepetitionDelay, value); }
        }

        public int MoveTestSampleRate
        {
            get { return _moveTestSampleRate; }
            set { Set(ref _moveTestSampleRate, value); }
        }

        public int MoveTestSpeed
        {
            get { return _moveTestSpeed; }
            set { Set(ref _moveTestSpeed, value); }
        }

        public int MoveTestSetpointIncrement
        {
            get { return _moveTestSetpointIncrement; }
            set { Set(ref _moveTestSetpointIncrement, value); }
        }

        /// <summary>
        /// These layout values are stored in MoveTestUserValues, like MoveTestScriptFilename, so
        /// MoveTestSave writes them after the --- line and loading a settings file restores them
        /// through reflection.
        /// </summary>
        public GridLength MoveTestSettingsHeight
        {
            get { return (GridLength)MoveTestGet(); }
            set { MoveTestSet(value); }
        }

        public int MoveTestImageHeight
        {
            get { return (int)MoveTestGet(); }
            set { MoveTestSet(value); }
        }

        public int MoveTestJournalHeight
        {
            get { return (int)MoveTestGet(); }
            set { MoveTestSet(value); }
        }

        private Visibility _moveTestVisibility;
        private Brush _moveTestColor = _moveTestStandardColor;
        private bool _isMoveTestRunning;
        private string[] _moveTestFunctions;
        private int _moveTestFunctionIndex;
        private string _moveTestDescription;
        private string _moveTestInfo;
        private string _moveTestTime;
        private int _moveTestCounter;
        private string _moveTestStartStopText;
        private string _moveTestEditText = "Hallo";
        private string _moveTestSetting;
        private string _moveTestSettingFilename;
        private string _moveTestSettingDir;
        private MoveTestModel _script;
        /// <summary>
        /// Store for the view-side move test values, keyed by property name. It is written after
        /// the --- marker in settings files.
        /// </summary>
        private Dictionary<string, object> MoveTestUserValues { get; set; } = new Dictionary<string, object>();

        public int _moveTestRepetitions;
        public int _moveTestRepetitionDelay;
        public int _moveTestSampleRate;
        public int _moveTestSpeed;
        public int _moveTestSetpointIncrement;

        #endregion Move Test Properties

        #region Move Test Methods

        /// <summary>
        /// Evaluates the permissions once, subscribes to later changes (removing first so there is
        /// only one subscription), creates the move test commands and sets the start values. It
        /// reads MonitorSettings through OnPermissionsChanged, so it must run after
        /// CreateUserSettings.
        /// </summary>
        public void InitMoveTest()
        {
            OnPermissionsChanged(null, EventArgs.Empty);
            _permissionService.PermissionsChanged -= OnPermissionsChanged;
            _permissionService.PermissionsChanged += OnPermissionsChanged;

            MoveTestStartCommand = new RelayCommand(OnMoveTestStart);
            MoveTestEditCommand = new RelayCommand(OnMoveTestEdit, () => _isEditMoveTestAllowed);
            MoveTestLoadCommand = new RelayCommand(OnMoveTestLoad, () => !IsMoveTestRunning);
            MoveTestSaveCommand = new RelayCommand(OnMoveTestSave, () => !IsMoveTestRunning);
            MoveTestTextboxLostFocusCommand = new RelayCommand(OnMoveTestTextboxLostFocus);

            MoveTestStartStopText = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Ribbon_Start;
            MoveTestSettingsHeight = new GridLength(200.0, GridUnitType.Pixel);
            MoveTestScriptFilename = _moveTestScriptFilenameDefault;

            MoveTestVisibility = Visibility.Collapsed;
            MoveTestInfo = "Noch nicht gestartet";
        }

        private bool _isEditMoveTestAllowed;

        /// <summary>
        /// Editing and visibility require both the move test right and the EnableMoveTest setting.
        /// Losing either one force-closes the dialog and disposes the script.
        /// </summary>
        private void OnPermissionsChanged(object sender, EventArgs e)
        {
            _isEditMoveTestAllowed = HasMoveTestRight && MonitorSettings.EnableMoveTest.Value;

            ControlMoveTestVisibility = _isEditMoveTestAllowed ? Visibility.Visible : Visibility.Collapsed;
            MoveTestEditText = _isEditMoveTestAllowed ? "Skript bearbeiten (wird mit Standardtool für die Extension .cs geöffnet)" : "Keine Berechtigung (an Service oder SWR wenden)";
            if (!_isEditMoveTestAllowed)
            {
                CloseMoveTestDialog(true);
            }
        }

        /// <summary>
        /// Copies only the first dropped file into the default script folder and journals either
        /// success or the error. A null or empty list does nothing.
        /// </summary>
        public void MoveTestOnDragOver(string[] files)
        {
            if (files == null || files.Length < 1) return;
            string file = files[0];

            string sucInfo = "Folgende Datei wurde in das Standard-Feldbus-Skript-Verzeichnis kopiert werden";
            try
            {
                ScriptHelper.CopyFileToDefaultFolder(file);
            }
            catch (Exception exc)
            {
                sucInfo = $"Folgende Datei konnte nicht in das Standard-Feldbus-Skript-Verzeichnis kopiert werden ({exc.Message})";
            }

            MoveTestDebug($"{sucInfo}: {file}");
        }

        // Dialog-Methoden

        public async Task ToggleMoveTestVisibility()
        {
            // Opens the dialog when it is hidden and closes it when it is shown; closing is
            // synchronous, opening compiles the script and is awaited.
            if (IsMoveTestVisible)
            {
                CloseMoveTestDialog(false);
            }
            else
            {
                await OpenMoveTestDialogAsync();
            }
        }

        /// <summary>
        /// Without forceClose it returns while the dialog is hidden; with forceClose the script is
        /// disposed even then. ModuleTestPreClose restores images and heights only if
        /// ModuleTestPreOpen saved them.
        /// </summary>
        public void CloseMoveTestDialog(bool forceClose = false)
        {
            if (!IsMoveTestVisible && !forceClose)
            {
                return;
            }

            _script?.Dispose();
            _script = null;

            MoveTestVisibility = Visibility.Collapsed;
            ModuleTestPreClose();

            IsMoveTestRunning = false;
        }

        /// <summary>
        /// Final teardown: the permission handler is removed before closing, so a later permission
        /// change cannot act on the closed dialog.
        /// </summary>
        public void DisposeMoveTestDialog()
        {
            _permissionService.PermissionsChanged -= OnPermissionsChanged;
            CloseMoveTestDialog(true);
        }

        /// <summary>
        /// Refused while the dialog is open, a test is running, or the view model is busy. It hides
        /// most process image items, clears the journal and compiles the script file against a
        /// fixed list of assemblies. On success it wires the callbacks, loads the settings file
        /// named after the script and fills the function list. A compile error or any exception
        /// force-closes the dialog, and IsBusy is reset at the end in every case.
        /// </summary>
        public async Task OpenMoveTestDialogAsync()
        {
            if (IsMoveTestVisible || IsMoveTestRunning || IsBusy)
            {
                return;
            }
            
            _permissionService.PermissionsChanged -= OnPermissionsChanged;
            _permissionService.PermissionsChanged += OnPermissionsChanged;

            _script?.Dispose();
            _script = null;
            bool ok = true;

            IsBusy = true;

            try
            {
                ModuleTestPreOpen();

                JournalClear();
                MoveTestInfo = "Script kompilieren ...";
                MoveTestTime = "0";

                var fbusNs = ScriptHelper.FieldbusNamespace;
                // References handed to the compiler; the script can use types from these
                // assemblies, including this UI assembly.
                string[] asmNames =
                {
                    "System.dll", "Microsoft.CSharp.dll", "netstandard.dll",  fbusNs + ".Script.dll", fbusNs + ".DeviceDescription.dll", fbusNs + ".Fieldbus.dll", "Alrinia.FX.App.CDT2.Ui.dll",
                };

                // Skript-Code einlesen und kompilieren

                MoveTestDebug("Skript lesen und kompilieren ...");
                // The edit permission is passed on to the compile helper; whether the script
                // signature is valid is journaled right after.
                _script = await ScriptHelper.CompileFileAsync<MoveTestModel>(Assembly.GetExecutingAssembly(), MoveTestScriptFilename, null, asmNames, _isEditMoveTestAllowed);
                MoveTestDebug($"Skript Pfad: {_script.ScriptPath}");
                MoveTestDebug($"Skript-Signatur gültig: {(_script.IsSignatureValid ? "Ja" : "Nein")}");

                if (_script.HasError)
                {
                    ok = false;
                    MoveTestDebug("Compile Error: " + _script.GetErrorText());
                    MoveTestDebug("Error Line: " + _script.GetErrorLine());
                }
                else
                {
                    // A missing culture name counts as German. Any name that starts with "de",
                    // such as de-DE, sets IsLanguageGerman.
                    string lang = Alrinia.Client.Modules.Localization.Common.Logic.Service.LocalizationService.Instance.CurrentCulture.Name;
                    if (string.IsNullOrEmpty(lang))
                    {
                        lang = "de";
                    }

                    _script.Clear();
                    _script.IsLanguageGerman = lang.ToLower().StartsWith("de");
                    // These callbacks let the script switch communication, write messages, drive
                    // bits and report property changes back into this view model.
                    _script.CmdCallbackAsync = MoveTestCmdCallback;
                    _script.MessageCallback = MoveTestMessageCallback;
                    _script.BitItemCallback = MoveTestBitItemCallback;
                    _script.SetCallback = MoveTestSetPropCallback;
                    _script.PreInit();
                    SetSettingsToString();

                    MoveTestSettingDir = ScriptHelper.DefaultFolderFieldbusScriptPath;
                    MoveTestSettingFilename = _script.Name + ".txt";
                    // Loads the settings file without a dialog. A missing file just returns false,
                    // and the script keeps its own defaults.
                    MoveTestLoad(false);

                    // One entry per test function; a function without a description leaves its
                    // slot null.
                    var funcList2 = new string[_script.TestFunctions.Count];
                    for (int i = 0; i < _script.TestFunctions.Count; i++)
                    {
                        if (_script.GetFunctionDescription(i, out string descr))
                        {
                            funcList2[i] = descr;
                        }
                    }
                    MoveTestFunctions = funcList2;
                    MoveTestFunctionIndex = 0;

                    MoveTestDebug($"Language = {(_script.IsLanguageGerman ? "de" : "en")}");
                    MoveTestInfo = "Script OK";
                }
            }
            catch (Exception exc)
            {
                ok = false;
                MoveTestDebug($"Fahrtest-Dialog kann nicht geöffnet werden: {exc.Message}");
            }

            if (!ok)
            {
                CloseMoveTestDialog(true);
            }

            MoveTestVisibility = ok ? Visibility.Visible : Visibility.Collapsed;
            IsBusy = false;
        }

        // Skript-Methoden

        private async void OnMoveTestStart()
        {
            // Start and stop toggle. Starting needs a selected device and a compiled script: the
            // script is reset, the chosen function is set, ordinary journal messages are
            // suppressed, the script is initialized for the device, the polling loop starts and
            // MainAsync is awaited. The finally block de-initializes the script, signals the loop
            // to end and waits for it; the loop's FinishMoveTest then restores the button and the
            // journal filter.
            if (IsMoveTestRunning)
            {
                OnMoveTestStop();
                return;
            }

            if (IsMoveTestRunning || SelectedDevice == null || _script == null)
            {
                return;
            }

            var device = SelectedDevice.FbusDevice;
            Task taskLoop = null;

            try
            {
                _finishMoveTest = false;
                IsMoveTestRunning = true;
                IgnoreJournalMsg = true;
                MoveTestStartStopText = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.Stop;
                MoveTestColor = _moveTestBusyColor;

                _script.Clear();

                _script.Counter = 1;

                KeyValuePair<Func<Task>, string> item;
                // The returned flag is discarded; item pairs the function to run (Key) with its
                // description (Value).
                _ = _script.GetFunctionItem(MoveTestFunctionIndex, out item);
                _script.TestFunction = item.Key;
                MoveTestDebug($"==> Skript-Funktion wird gestartet: {item.Key.Method.Name} - {item.Value}", true);

                // InitAsync must complete before the polling loop starts and before MainAsync runs
                // the chosen function.
                await _script.InitAsync(device);
                taskLoop = StartMoveTestLoop();

                await _script.MainAsync();
            }
            catch (Exception exc)
            {
                MoveTestDebug($"Skript Exception: {exc.Message}");
            }
            finally
            {
                if (_script?.HasError ?? false)
                {
                    MoveTestDebug($"Skript Fehler: {_script.GetErrorText()}");
                }

                var task = _script?.DeInitAsync();
                if (task != null)
                {
                    await task;
                }

                // _finishMoveTest is the loop's stop signal. It is set only after DeInitAsync has
                // finished, so time and counter keep updating until the script is fully shut down.
                _finishMoveTest = true;
                if (taskLoop != null)
                {
                    await taskLoop;
                }

                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Requires the edit permission. It makes sure the documentation file exists in the script
        /// folder before opening the script in the external editor, and journals any error the
        /// helper reports.
        /// </summary>
        private void OnMoveTestEdit()
        {
            if (!_isEditMoveTestAllowed)
            {
                return;
            }

            if (!MoveTestCopyDoc())
            {
                return;
            }

            var error = ScriptHelper.OpenScriptForEdit(_script);
            if (error != null)
            {
                MoveTestDebug($"Skript Fehler: {error}");
            }
        }

        /// <summary>
        /// Marks the test as no longer running and asks the script to cancel; the running
        /// OnMoveTestStart then finishes its finally block.
        /// </summary>
        private void OnMoveTestStop()
        {
            if (!IsMoveTestRunning)
            {
                return;
            }

            IsMoveTestRunning = false;
            _script.Cancel();
        }

        /// <summary>
        /// Runs at the end of the polling loop, on the pool thread that ran the loop. It restores
        /// the start caption and color, reports whether the script was cancelled, and turns
        /// ordinary journal messages back on.
        /// </summary>
        private void FinishMoveTest()
        {
            MoveTestColor = _moveTestStandardColor;
            MoveTestStartStopText = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Ribbon_Start;
            var isCanceled = _script?.IsCanceled ?? false;
            MoveTestInfo = "Beendet" + (isCanceled ? " - abgebrochen" : string.Empty);
            MoveTestDebug("Skript-Methode beendet" + (isCanceled ? " - wurde abgebrochen" : string.Empty));
            IgnoreJournalMsg = false;
            IsMoveTestRunning = false;
        }
        #endregion

        #region Move Test Commands

        /// <summary>
        /// Loading and saving are both refused while a test is running, and both go through a file
        /// dialog.
        /// </summary>
        private void OnMoveTestLoad()
        {
            if (IsMoveTestRunning )
            {
                return;
            }

            MoveTestLoad(true);
        }

        private void OnMoveTestSave()
        {
            if (IsMoveTestRunning)
            {
                return;
            }

            MoveTestSave(true);
        }

        /// <summary>
        /// Parses the edited settings text back into the script values when the text box loses
        /// focus, without reapplying the image filters.
        /// </summary>
        public void OnMoveTestTextboxLostFocus()
        {
            SetSettingsFromString();
        }

        #endregion Move Test Commands

        #region Move Test Callbacks

        /// <summary>
        /// Script commands: #comstart requests Operate and #comoff requests Off for the active or
        /// selected device through DoCommunication; any other command is ignored. The result is
        /// true unless DoCommunication throws.
        /// </summary>
        private async Task<bool> MoveTestCmdCallback(ScriptModel sender, string cmd)
        {
            if (cmd.Equals("#comstart"))
            {
                await DoCommunication(CyclicState.Operate);
            }
            else if (cmd.Equals("#comoff"))
            {
                await DoCommunication(CyclicState.Off);
            }

            return true;
        }

        /// <summary>
        /// A message that starts with #newinfo carries a new info line after a pipe:
        /// "#newinfo|Cycle 3" sets MoveTestInfo to "Cycle 3" and journals only that text. Without a
        /// second part, the whole message is journaled.
        /// </summary>
        private bool MoveTestMessageCallback(ScriptModel sender, object obj)
        {
            var msg = obj.ToString();
            if (msg.StartsWith("#newinfo"))
            {
                var list = msg.ToString().Split('|');
                if (list.Length >= 2)
                {
                    MoveTestInfo = list[1];
                    msg = MoveTestInfo;
                }
            }

            MoveTestDebug(msg);
            return true;
        }

        /// <summary>
        /// When the script changes a property, the settings text is rebuilt from the script's user
        /// values; the value itself is passed back unchanged.
        /// </summary>
        private object MoveTestSetPropCallback(ScriptModel sender, string propName, object value)
        {
            SetSettingsToString();
            return value;
        }

        /// <summary>
        /// Mirrors a bit write from the script into the selected device's view. The bit item id is
        /// looked up in BitMapping; for output images only, a UIntXViewModel receives the value as
        /// ulong and a BitViewModel is checked when the value is positive. The method returns -1
        /// without a selected device or mapping, otherwise the value; in the default unchecked
        /// context a negative value cast to ulong wraps, so -1 becomes 18446744073709551615.
        /// </summary>
        private int MoveTestBitItemCallback(BitItem bitItem, int value)
        {
            if (SelectedDevice == null)
            {
                return -1;
            }

            bool ok = SelectedDevice.BitMapping.TryGetValue(bitItem.Id, out var obj);
            if (!ok)
            {
                return -1;
            }

            // The IsOutput flag of the item's grandparent decides; for input images nothing is
            // written.
            if (bitItem.Parent.Parent.IsOutput)
            {
                if (obj is UIntXViewModel vmX)
                {
                    vmX.Value = (ulong)value;
                }
                else if (obj is BitViewModel vmBit)
                {
                    vmBit.IsChecked = value > 0;
                }
            }

            // Hier kann noch Value überschrieben werden
            return value;
        }
        #endregion Move Test Callback

        #region Move Test Other Methods

        /// <summary>
        /// Polls on a pool thread every 100 ms until _finishMoveTest is set. It shows the script
        /// timer in seconds with one decimal (12345 ms shows as 12.3), shows the counter, and
        /// selects the first journal item. Once the flag is set, it runs FinishMoveTest once.
        /// </summary>
        private async Task StartMoveTestLoop()
        {
            await Task.Run(async () =>
            {
                while (!_finishMoveTest)
                {
                    var v1 = (_script?.TimerValue ?? 0) / 1000.0f;
                    MoveTestTime = $"{v1:F1}";
                    MoveTestCounter = _script?.Counter ?? 0;
                    JournalService.SelectedMessage = JournalService.Items[0];
                    await Task.Delay(100);
                }
                FinishMoveTest();
            });
        }

        #endregion Move Test Other Methods

        /// <summary>
        /// Prefixes each message with the script time, the time since the previous message (both as
        /// seconds.milliseconds) and the script id, then advances the split timer so the next span
        /// starts here. For example, a time of 12345 with a previous split of 10000 gives [012.345]
        /// (002.345); with ignoreTime both values stay 0. It writes through JournalInfo, so
        /// IgnoreJournalMsg does not filter it.
        /// </summary>
        private void MoveTestDebug(string msg, bool ignoreTime = false)
        {
            long span = 0;
            long time = 0;
            var id = _script?.IdNumber ?? 0;
            if (!ignoreTime)
            {
                span = _script?.SplitTimerValue ?? 0;
                time = _script?.TimerValue ?? 0;
                if (_script != null)
                {
                    _script.SplitTimerValue = time;
                }

                span = time - span;
            }
            var info = $"[{time/1000:D3}.{time % 1000:D3}] ({span / 1000:D3}.{span % 1000:D3}) {id:D2} - {msg}";
            JournalInfo(info);
        }

        /// <summary>
        /// Hides output items 1 to 3 and input items 1, 2, 3 and 5 (one-based) of the selected
        /// device. It then saves the current output image and journal heights so ModuleTestPreClose
        /// can restore them.
        /// </summary>
        private void ModuleTestPreOpen()
        {
            var hiddenOutImg = GetHiddenListByIndexList(SelectedDevice, false, new int[] { 1, 2, 3 });
            var hiddenInImg = GetHiddenListByIndexList(SelectedDevice, true, new int[] { 1, 2, 3, 5 });
            UpdateImagesByHiddenFilter(SelectedDevice, hiddenInImg, hiddenOutImg);

            _moveTestImageHeightSave = (int)OutputImageHeight.Value;
            MoveTestImageHeight = _moveTestImageHeightSave;

            _moveTestJounalHeightSave = (int)JournalHeight.Value;
            MoveTestJournalHeight = _moveTestJounalHeightSave;
        }

        /// <summary>
        /// A saved image height of 0 means nothing was saved, so there is nothing to restore.
        /// Otherwise the normal filter and module layout of the selected device are applied again;
        /// the saved heights are restored afterwards so they win over the ones UpdateModuleConfig
        /// sets, and both saves are reset to 0.
        /// </summary>
        private void ModuleTestPreClose()
        {
            if (_moveTestImageHeightSave == 0)
                return;

            UpdateImagesByHiddenFilter(SelectedDevice);
            UpdateModuleConfig(SelectedDevice);

            OutputImageHeight = new GridLength(_moveTestImageHeightSave, GridUnitType.Pixel);
            JournalHeight = new GridLength(_moveTestJounalHeightSave, GridUnitType.Pixel);

            MoveTestImageHeight = _moveTestImageHeightSave = 0;
            MoveTestJournalHeight = _moveTestJounalHeightSave = 0;
        }

        private bool _finishMoveTest;
        private int _moveTestImageHeightSave;
        private int _moveTestJounalHeightSave;

        #region Move Test Methods

        /// <summary>
        /// Without a dialog it reads the settings file named MoveTestSettingFilename from the
        /// default script folder. With a dialog the user picks a file, whose name then becomes
        /// MoveTestSettingFilename. A read error returns false without a message, and the text is
        /// applied including the image filter update.
        /// </summary>
        private bool MoveTestLoad(bool withDialog)
        {
            OpenFileDialog dlg = null;
            string settingPath = Path.Combine(ScriptHelper.DefaultFolderFieldbusScriptPath, MoveTestSettingFilename);
            if (withDialog)
            {
                dlg = new OpenFileDialog()
                {
                    Title = $"{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_FirmwareCompatibilityEditor_LoadConfig}",
                    Filter = $"Setting (.txt)|*.txt",
                    DefaultExt = ".txt",
                    FileName = MoveTestSettingFilename,
                    InitialDirectory = ScriptHelper.DefaultFolderFieldbusScriptPath,
                    AddExtension = true,
                    CheckPathExists = true,
                    CheckFileExists = false,
                };

                var result = dlg.ShowDialog();
                if (!(result.HasValue && result.Value))
                {
                    return false;
                }

                settingPath = dlg.FileName;
            }

            try
            {
                using (var txtReader = new StreamReader(settingPath))
                {
                    var txt = txtReader.ReadToEnd();
                    SetSettingsFromString(txt, true);
                }
            }
            catch (Exception)
            {
                return false;
            }

            if (withDialog)
            {
                MoveTestSettingFilename = Path.GetFileName(settingPath);
            }

            return true;
        }

        /// <summary>
        /// Writes the script values as text (refreshed by SetSettingsToString), then a --- line,
        /// then the view values as key = value lines, so that loading can tell the two parts apart.
        /// An error is journaled and returns false; with a dialog, the chosen name becomes
        /// MoveTestSettingFilename.
        /// </summary>
        private bool MoveTestSave(bool withDialog)
        {
            SaveFileDialog dlg = null;
            string settingPath = Path.Combine(ScriptHelper.DefaultFolderFieldbusScriptPath, MoveTestSettingFilename);

            if (withDialog)
            {
                dlg = new SaveFileDialog()
                {
                    Title = $"{Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_FirmwareCompatibilityEditor_SaveConfig}",
                    Filter = $"Setting (.txt)|*.txt",
                    DefaultExt = ".txt",
                    FileName = MoveTestSettingFilename,
                    InitialDirectory = ScriptHelper.DefaultFolderFieldbusScriptPath,
                    AddExtension = true,
                    CheckPathExists = true,
                    CheckFileExists = false,
                };

                var result = dlg.ShowDialog();
                if (!(result.HasValue && result.Value))
                {
                    return false;
                }

                settingPath = dlg.FileName;
            }

            try
            {
                using (var txtWriter = new StreamWriter(settingPath))
                {
                    SetSettingsToString();
                    var strb = new StringBuilder();
                    strb.AppendLine("---");
                    foreach (var pair in MoveTestUserValues)
                    {
                        strb.AppendLine($"{pair.Key} = {pair.Value}");
                    }

                    txtWriter.Write(MoveTestSetting + strb);
                }
            }
            catch (Exception exc)
            {
                MoveTestDebug($"Einstellungen konnten nicht gespeichert werden ({exc.Message}): {settingPath}");
                return false;
            }

            if (withDialog)
            {
                MoveTestSettingFilename = Path.GetFileName(dlg.FileName);
            }

            return true;
        }
        #endregion Move Test Methods

        #region Move Test HelperMethods

        /// <summary>
        /// Ensures the documentation file exists in the script folder: an existing file is kept,
        /// otherwise it is written from an embedded resource. A missing or empty resource returns
        /// false silently; a failed write is journaled.
        /// </summary>
        private bool MoveTestCopyDoc()
        {
            string docPath = Path.Combine(ScriptHelper.DefaultFolderFieldbusScriptPath, _moveTestScriptDocFilename);
            if (File.Exists(docPath))
            {
                return true;
            }

            var content = ScriptHelper.GetTextFromResource(Assembly.GetExecutingAssembly(), _moveTestScriptDocFilename);
            if (string.IsNullOrEmpty(content))
            {
                return false;
            }

            bool ok = ScriptHelper.WriteToFile(docPath, content);
            if (!ok)
            {
                MoveTestDebug($"Skript-Datei ist fehlerhaft oder kann nicht in folgendes Verzeichnis kopiert werden: {docPath}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Formats the script's user values as aligned key = value lines, padding each key to the
        /// longest one; keys Speed and Repeat give "Speed  = …" and "Repeat = …". It also copies
        /// the current output image and journal heights into the move test layout values.
        /// </summary>
        private void SetSettingsToString()
        {
            if (_script == null)
            {
                return;
            }

            var strb = new StringBuilder();
            int len = 0;
            foreach (var pair in _script.UserValues)
            {
                if (pair.Key.Length > len)
                {
                    len = pair.Key.Length;
                }
            }

            foreach (var pair in _script.UserValues)
            {
                strb.AppendLine($"{pair.Key.PadRight(len)} = {pair.Value}");
            }

            MoveTestSetting = strb.ToString();
            MoveTestImageHeight = (int)OutputImageHeight.Value;
            MoveTestJournalHeight = (int)JournalHeight.Value;
        }

        /// <summary>
        /// Parses key = value lines from the given text, or from MoveTestSetting when the text is
        /// empty. Lines before a line starting with - set script properties; lines after it set
        /// properties of this view model through reflection. Only the first two parts of a split on
        /// = are used, so a value that contains = is cut off. Any exception is swallowed; text that
        /// came from a file is written back afterwards in normalized form.
        /// </summary>
        private void SetSettingsFromString(string content = null, bool doImagesUpdate = false)
        {
            if (_script == null)
            {
                return;
            }

            bool useText = !string.IsNullOrEmpty(content);
            if (!useText)
            {
                content = MoveTestSetting;
            }
            using (var sr = new StringReader(content))
            {
                try
                {
                    string line;
                    bool useView = false;
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.StartsWith("-"))
                        {
                            useView = true;
                            continue;
                        }

                        var tokens = line.Split('=');
                        if (tokens.Length >= 2)
                        {
                            string key = tokens[0].Trim();
                            string val = tokens[1].Trim();
                            MoveTestSetUserValue(key, val, useView);
                        }
                    }

                    // SetpointValues feed SetpointList and SpeedValues feed SpeedList. Both arrays
                    // get the length of the longer list, and the shorter one is padded with its
                    // last number; setpoints 10,20,30 and speeds 5 give [10,20,30] and [5,5,5].
                    var spdList = ConvertToStringList(_script.SetpointValues);
                    var cmdList = ConvertToStringList(_script.SpeedValues);
                    var maxCnt = Math.Max(spdList.Count, cmdList.Count);
                    _script.SetpointList = ConvertToIntArray(spdList, maxCnt);
                    _script.SpeedList = ConvertToIntArray(cmdList, maxCnt);

                    OutputImageHeight = new GridLength(MoveTestImageHeight, GridUnitType.Pixel);
                    JournalHeight = new GridLength(MoveTestJournalHeight, GridUnitType.Pixel);
                    if (doImagesUpdate)
                    {
                        var hiddenOutItemList = ValueHelper.ToIntArray(_script.ProcessImagesOUT);
                        var hiddenInItemList = ValueHelper.ToIntArray(_script.ProcessImagesIN);
                        var hiddenOutImg = GetHiddenListByIndexList(SelectedDevice, false, hiddenOutItemList);
                        var hiddenInImg = GetHiddenListByIndexList(SelectedDevice, true, hiddenInItemList);
                        UpdateImagesByHiddenFilter(SelectedDevice, hiddenInImg, hiddenOutImg);
                    }
                }
                catch (Exception)
                {
                }
            }

            if (useText)
            {
                SetSettingsToString();
            }
        }

        /// <summary>
        /// Stores the value under the calling property's name and raises PropertyChanged, even when
        /// the value has not changed.
        /// </summary>
        private void MoveTestSet(object value, [CallerMemberName] string propertyName = null)
        {
            MoveTestUserValues[propertyName] = value;
            RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// Returns the stored value or, before any set, the default that ScriptHelper gives for
        /// that property of this type.
        /// </summary>
        private object MoveTestGet([CallerMemberName] string propertyName = null)
        {
            return MoveTestUserValues.ContainsKey(propertyName) ? MoveTestUserValues[propertyName] : ScriptHelper.GetDefaultPropertyValue(GetType(), propertyName);
        }

        /// <summary>
        /// Without useView, the value goes to the script property of that name. With useView it
        /// must name a public property of this view model; unknown names are ignored. The text is
        /// converted to the property type, and GridLength takes a second path through int, so "250"
        /// becomes a 250-pixel GridLength.
        /// </summary>
        private void MoveTestSetUserValue(string propertyName, object value, bool useView = false)
        {
            if (!useView)
            {
                _script.SetPropertyValue(propertyName, value);
                return;
            }

            var pInfo = GetType().GetProperty(propertyName);
            if (pInfo == null)
            {
                return;
            }

            bool ok = ScriptHelper.ConvertValue(pInfo.PropertyType, ref value);
            if (!ok)
            {
                if (pInfo.PropertyType == typeof(GridLength))
                {
                    object o = value;
                    ok = ScriptHelper.ConvertValue(typeof(int), ref o);
                    if (!ok)
                    {
                        return;
                    }

                    value = new GridLength((int)o, GridUnitType.Pixel);
                }
            }

            pInfo.SetValue(this, value);
        }

        /// <summary>
        /// Splits on space, comma, semicolon, pipe, minus, equals, dot and tab, and drops empty
        /// parts; "10, 20;30" gives 10, 20 and 30. Because minus and dot are separators, "-5"
        /// yields 5, and "1.5" yields 1 and 5.
        /// </summary>
        private List<string> ConvertToStringList(string stringLine)
        {
            var list = new List<string>();
            var strings = stringLine.Split(' ', ',', ';', '|', '-', '=', '.', '\t');
            foreach (var str in strings)
            {
                if (!string.IsNullOrEmpty(str))
                {
                    list.Add(str);
                }
            }
            return list;
        }

        /// <summary>
        /// Builds an array of maxCnt entries, or one entry per string when maxCnt is negative. An
        /// unparsable string repeats the last parsed number (0 before any). Missing entries are
        /// filled with defaultValue, or with the last value when defaultValue is int.MaxValue;
        /// ["7","x"] with maxCnt 4 gives [7,7,7,7].
        /// </summary>
        private int[] ConvertToIntArray(IEnumerable<string> strList, int maxCnt = -1, int defaultValue = int.MaxValue)
        {
            var list = strList as string[] ?? strList.ToArray();
            var cnt = maxCnt < 0 ? list.Count() : maxCnt;
            var arr = new int[cnt];

            var useIndex = defaultValue == int.MaxValue ? 0 : defaultValue;
            int i = 0;
            foreach (string val in list)
            {
                if (i >= cnt)
                {
                    break;
                }

                if (int.TryParse(val, out int v))
                {
                    arr[i++] = v;
                    useIndex = v;
                }
                else
                {
                    arr[i++] = useIndex;
                }
            }

            if (defaultValue == int.MaxValue)
            {
                defaultValue = useIndex;
            }

            while (i < cnt)
            {
                arr[i] = defaultValue;
                i++;
            }

            return arr;
        }
        #endregion Move Test Methods

        /// <summary>
        /// Shared colors: light gray for state Off, orange for a running discovery, light green for
        /// a running move test and light yellow for an idle move test.
        /// </summary>
        internal static Brush BrushForStateOff = Brushes.LightGray;
        private static Brush _moveTestBusyColor = Brushes.LightGreen;
        internal static Brush BrushForDiscovery = Brushes.Orange;
        private static Brush _moveTestStandardColor = Brushes.LightYellow;

        #region Specific-Properties

        /// <summary>
        /// Cache used by GetDataDefService, keyed by ident code and loaded version.
        /// </summary>
        private readonly Dictionary<string, DataDefinitionServiceRenlanix> _dataDefinitionServices = new Dictionary<string, DataDefinitionServiceRenlanix>();
        private Visibility _controlWaitVisibility = Visibility.Collapsed;
        private Visibility _controlOutputVisibility;
        private Visibility _controlInputVisibility;
        private Visibility _controlNotActiveVisibility;
        private Visibility _controlStopVisibility;
        private Visibility _controlNoneWaitVisibility;
        private Visibility _controlMoveTestVisibility;
        private Thickness _borderOffThickness;
        private Thickness _borderOperateThickness;
        private Thickness _bordeClearThickness;
        private Thickness _borderStopThickness;

        private Visibility _imageEthernetIpVisibility;
        private Visibility _imageProfinetVisibility;
        private Visibility _imageProfibusVisibility;
        private Visibility _imageModbusVisibility;
        private Visibility _imageTestbusVisibility;
        private Orientation _imagesOrientation;
        private string _processImage1Text;
        private string _processImage2Text;
        private GridLength _outputImageHeight;
        private GridLength _outputImageWidth;
        private GridLength _journalHeight;
        private GridLength _deviceInfoWidth;
        private bool _animationActive;
        private string _discoveryFoundDevices;
        private string _discoveryCurrentAddress;
        private Visibility _controlDiscoveryVisibility = Visibility.Collapsed;
        private string _discoveryCmdSearchText = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.Search;
        private List<IDevice> _checkDeviceList;
        private ManualResetEvent _checkDeviceListEvent = new ManualResetEvent(false);

        public Visibility ControlOutputVisibility
        {
            get { return _controlOutputVisibility; }
            set { Set(ref _controlOutputVisibility, value); }
        }

        public Visibility ControlInputVisibility
        {
            get { return _controlInputVisibility; }
            set { Set(ref _controlInputVisibility, value); }
        }

        public Visibility ControlNotActiveVisibility
        {
            get { return _controlNotActiveVisibility; }
            set { Set(ref _controlNotActiveVisibility, value); }
        }

        public Visibility ControlStopVisibility
        {
            get { return _controlStopVisibility; }
            set { Set(ref _controlStopVisibility, value); }
        }

        public Visibility ControlWaitVisibility
        {
            get { return _controlWaitVisibility; }
            set { Set(ref _controlWaitVisibility, value); }
        }

        public Visibility ControlNoneWaitVisibility
        {
            get { return _controlNoneWaitVisibility; }
            set { Set(ref _controlNoneWaitVisibility, value); }
        }

        public Visibility ControlMoveTestVisibility
        {
            get { return _controlMoveTestVisibility; }
            set { Set(ref _controlMoveTestVisibility, value); }
        }

        public Visibility ControlDiscoveryVisibility
        {
            get { return _controlDiscoveryVisibility; }
            set { Set(ref _controlDiscoveryVisibility, value); }
        }

        public Thickness BorderOffThickness
        {
            get { return _borderOffThickness; }
            set { Set(ref _borderOffThickness, value); }
        }

        public Thickness BorderOperateThickness
        {
            get { return _borderOperateThickness; }
            set { Set(ref _borderOperateThickness, value); }
        }

        public Thickness BorderClearThickness
        {
            get { return _bordeClearThickness; }
            set { Set(ref _bordeClearThickness, value); }
        }

        public Thickness BorderStopThickness
        {
            get { return _borderStopThickness; }
            set { Set(ref _borderStopThickness, value); }
        }

        public Visibility ImageEthernetIpVisibility
        {
            get { return _imageEthernetIpVisibility; }
            set { Set(ref _imageEthernetIpVisibility, value); }
        }

        public Visibility ImageProfinetVisibility
        {
            get { return _imageProfinetVisibility; }
            set { Set(ref _imageProfinetVisibility, value); }
        }

        public Visibility ImageProfibusVisibility
        {
            get { return _imageProfibusVisibility; }
            set { Set(ref _imageProfibusVisibility, value); }
        }

        public Visibility ImageModbusVisibility
        {
            get { return _imageModbusVisibility; }
            set { Set(ref _imageModbusVisibility, value); }
        }

        public Visibility ImageTestbusVisibility
        {
            get { return _imageTestbusVisibility; }
            set { Set(ref _imageTestbusVisibility, value); }
        }

        public Orientation ImagesOrientation
        {
            get { return _imagesOrientation; }
            set { Set(ref _imagesOrientation, value); }
        }

        public string ProcessImage1Text
        {
            get { return _processImage1Text; }
            set { Set(ref _processImage1Text, value); }
        }

        public string ProcessImage2Text
        {
            get { return _processImage2Text; }
            set { Set(ref _processImage2Text, value); }
        }

        public GridLength OutputImageHeight
        {
            get { return _outputImageHeight; }
            set { Set(ref _outputImageHeight, value); }
        }

        public GridLength OutputImageWidth
        {
            get { return _outputImageWidth; }
            set { Set(ref _outputImageWidth, value); }
        }

        public GridLength JournalHeight
        {
            get { return _journalHeight; }
            set { Set(ref _journalHeight, value); }
        }

        public GridLength DeviceInfoWidth
        {
            get { return _deviceInfoWidth; }
            set { Set(ref _deviceInfoWidth, value); }
        }

        public bool AnimationActive
        {
            get { return _animationActive; }
            set { Set(ref _animationActive, value); }
        }

        public string DiscoveryFoundDevices
        {
            get { return _discoveryFoundDevices; }
            set { Set(ref _discoveryFoundDevices, value); }
        }

        public string DiscoveryCurrentAddress
        {
            get { return _discoveryCurrentAddress; }
            set { Set(ref _discoveryCurrentAddress, value); }
        }

        public string DiscoveryCmdSearchText
        {
            get { return _discoveryCmdSearchText; }
            set { Set(ref _discoveryCmdSearchText, value); }
        }
        #endregion Specific-Properties

        #region Specific-Methods
        /// <summary>
        /// Sets the start layout: the Off border highlighted, the state panels showing not active,
        /// vertical images with default sizes, the bus logo, and filter editing switched off;
        /// IsFilterAlterable false also calls UpdateFilterAlterable.
        /// </summary>
        internal void InitVisibilities()
        {
            ToolClearStopVisibility = Visibility.Visible;
            ControlInputVisibility = Visibility.Collapsed;
            ControlOutputVisibility = Visibility.Collapsed;
            ControlNotActiveVisibility = Visibility.Visible;
            ControlStopVisibility = Visibility.Collapsed;

            BorderOffThickness = new Thickness(3);
            BorderOperateThickness = new Thickness(0);

            ImagesOrientation = Orientation.Vertical;
            OutputImageHeight = new GridLength(200);
            OutputImageWidth = new GridLength(200);
            JournalHeight = new GridLength(150);
            DeviceInfoWidth = new GridLength(300);

            InitLogo();
            EnableFilterAlterable = true;
            IsFilterAlterable = false;
        }

        /// <summary>
        /// For the test bus, the Testbus logo is shown together with the logo of the emulated bus
        /// type; otherwise only the logo of the real bus type is shown. ProfinetPcap uses the
        /// EthernetIp image, and both Modbus variants share one image.
        /// </summary>
        internal void InitLogo()
        {
            if (FieldbusType == FieldbusType.Testbus)
            {
                ImageTestbusVisibility = Visibility.Visible;
                ImageEthernetIpVisibility = Fieldbus.DemoFieldbusType == FieldbusType.ProfinetPcap ? Visibility.Visible : Visibility.Collapsed;
                ImageProfinetVisibility = Fieldbus.DemoFieldbusType == FieldbusType.Profinet ? Visibility.Visible : Visibility.Collapsed;
                ImageProfibusVisibility = Fieldbus.DemoFieldbusType == FieldbusType.Profibus ? Visibility.Visible : Visibility.Collapsed;
                ImageModbusVisibility = Fieldbus.DemoFieldbusType == FieldbusType.ModbusRtu || Fieldbus.DemoFieldbusType == FieldbusType.ModbusTcp ? Visibility.Visible : Visibility.Collapsed;
            }
            else
            {
                ImageTestbusVisibility = Visibility.Collapsed;
                ImageEthernetIpVisibility = FieldbusType == FieldbusType.ProfinetPcap ? Visibility.Visible : Visibility.Collapsed;
                ImageProfinetVisibility = FieldbusType == FieldbusType.Profinet ? Visibility.Visible : Visibility.Collapsed;
                ImageProfibusVisibility = FieldbusType == FieldbusType.Profibus ? Visibility.Visible : Visibility.Collapsed;
                ImageModbusVisibility = FieldbusType == FieldbusType.ModbusRtu || FieldbusType == FieldbusType.ModbusTcp ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// With setActive, the state panels are updated: the input panel is visible when input is
        /// active, hidden but still taking space when only output is active, and collapsed
        /// otherwise. The not-active panel shows when neither is active and the device is not
        /// stopped, and the stop panel shows when the active device is in Stop. The wait panels
        /// follow IsWaiting on every call.
        /// </summary>
        internal void UpdateStateInfoVisiblity(bool setActive, bool inActive = false, bool outActive = false)
        {
            var stop = CurrentState == CyclicState.Stop;
            if (setActive)
            {
                ControlInputVisibility = inActive ? Visibility.Visible : (outActive ? Visibility.Hidden : Visibility.Collapsed);
                ControlOutputVisibility = outActive ? Visibility.Visible : Visibility.Collapsed;
                ControlNotActiveVisibility = !outActive && !inActive && !stop ? Visibility.Visible : Visibility.Collapsed;
                ControlStopVisibility = stop ? Visibility.Visible : Visibility.Collapsed;
            }
            ControlNoneWaitVisibility = IsWaiting ? Visibility.Collapsed : Visibility.Visible;
            ControlWaitVisibility = IsWaiting ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Gives only the button of the current state a 3-pixel border. Other states, such as
        /// AcyclicOnly, leave all borders at 0.
        /// </summary>
        internal void UpdateCmdBorders(CyclicState state)
        {
            int currentStateBorderWidth = 3;
            BorderOffThickness = new Thickness(0);
            BorderOperateThickness = new Thickness(0);
            BorderClearThickness = new Thickness(0);
            BorderStopThickness = new Thickness(0);
            switch (state)
            {
                case CyclicState.Off:
                    BorderOffThickness = new Thickness(currentStateBorderWidth);
                    break;
                case CyclicState.Stop:
                    BorderStopThickness = new Thickness(currentStateBorderWidth);
                    break;
                case CyclicState.Clear:
                    BorderClearThickness = new Thickness(currentStateBorderWidth);
                    break;
                case CyclicState.Operate:
                    BorderOperateThickness = new Thickness(currentStateBorderWidth);
                    break;
            }
        }
        #endregion

        #region Specific-Methods

        /// <summary>
        /// For the old device: unselect it, read its hidden image state into the filter, and store
        /// its module configuration and layout. For the new device: select it, restore its module
        /// configuration and layout, await its PreInit and make its properties visible.
        /// _selectedDevice is assigned before PreInit is awaited, so the getter already returns the
        /// new device while it initializes.
        /// </summary>
        internal async Task OnSelectedDeviceChanged(FieldbusMonitorDevice changeToDevice)
        {
            if (_selectedDevice == changeToDevice)
            {
                return;
            }

            if (_selectedDevice != null)
            {
                _selectedDevice.IsSelected = false;
                UpdateByHiddenImages(_selectedDevice);
                StoreModuleConfig(_selectedDevice);
            }
            _selectedDevice = changeToDevice;
            if (_selectedDevice != null)
            {
                _selectedDevice.IsSelected = true;

                UpdateModuleConfig(_selectedDevice);

                await _selectedDevice.PreInit();

                if (!_selectedDevice.AreDevicePropertiesVisible)
                {
                    _selectedDevice.AreDevicePropertiesVisible = true;
                }
            }
        }

        /// <summary>
        /// Animation is on only when the setting exists and is true; a missing setting counts as
        /// off.
        /// </summary>
        internal void UpdateByGeneralSettings()
        {
            AnimationActive = MonitorSettings?.ActivateAnimationOnValueChange?.Value == true;
        }

        internal void UpdateFilterAlterable()
        {
            SelectedDevice?.EnableAllItems(IsFilterAlterable);
        }

        internal void UpdateImagesView()
        {
            ImagesOrientation = AreImagesHorizontal ? Orientation.Horizontal : Orientation.Vertical;
            SelectedDevice?.SetProcessImageOrientation();
        }

        /// <summary>
        /// Both methods key the filter by the device description's file name and work on the
        /// device's input and output item lists; a null device does nothing.
        /// </summary>
        internal void UpdateByHiddenFilters(FieldbusMonitorDevice monDevice)
        {
            if (monDevice == null)
            {
                return;
            }

            HiddenFilter.UpdateByHiddenFilters(monDevice.DevDesc.Filename, monDevice.ProcessImageInItems, monDevice.ProcessImageOutItems);
        }

        internal void UpdateByHiddenImages(FieldbusMonitorDevice monDevice)
        {
            if (monDevice == null)
            {
                return;
            }

            HiddenFilter.UpdateByHiddenImages(monDevice.DevDesc.Filename, monDevice.ProcessImageInItems, monDevice.ProcessImageOutItems);
        }

        /// <summary>
        /// Applies visibility to the device's image items, passing IsFilterActive and any explicit
        /// hidden lists, such as those the move test builds; null lists are passed on unchanged.
        /// </summary>
        internal void UpdateImagesByHiddenFilter(FieldbusMonitorDevice monDevice, bool[] inHiddenList = null, bool[] outHiddenList = null)
        {
            if (monDevice == null)
            {
                return;
            }

            HiddenFilter.UpdateImagesVisibility(monDevice.ProcessImageInItems, monDevice.ProcessImageOutItems, IsFilterActive, inHiddenList, outHiddenList);
        }

        /// <summary>
        /// Starts from standard sizes (output image 200 by 200, journal 150) and configuration
        /// index -1; the filter may replace them with values stored for the device's description
        /// file. The sizes are applied to the layout, and the configuration index is applied to the
        /// device description together with the settings' list of module configurations.
        /// </summary>
        internal void UpdateModuleConfig(FieldbusMonitorDevice monDevice)
        {
            if (monDevice == null || FieldbusSettings == null)
            {
                return;
            }

            const int normImageHeight = 200;
            const int normImageWidth = 200;
            const int normJournalHeight = 150;
            int outImageHeight = normImageHeight;
            int outImageWidth = normImageWidth;
            int outJournalHeight = normJournalHeight;
            int cfgIndex = -1;

            HiddenFilter.UpdateModuleConfig(monDevice.DevDesc.Filename, ref cfgIndex, ref outJournalHeight, ref outImageHeight, ref outImageWidth);

            OutputImageHeight = new GridLength(outImageHeight);
            OutputImageWidth = new GridLength(outImageWidth);
            JournalHeight = new GridLength(outJournalHeight);

            monDevice.DevDesc.SetConfiguration(cfgIndex, FieldbusSettings.ModuleConfiguration.ValueList);            
        }

        /// <summary>
        /// Reverse of UpdateModuleConfig. It puts the configuration index chosen in the settings
        /// into the device description, stores it with the current layout sizes (truncated to int)
        /// under the description file, and serializes the filter into its setting string.
        /// </summary>
        internal void StoreModuleConfig(FieldbusMonitorDevice monDevice)
        {
            if (monDevice == null || FieldbusSettings == null)
            {
                return;
            }

            // Neue Konfiguration ablegen
            monDevice.DevDesc.SetConfiguration(FieldbusSettings.ModuleConfiguration.Value, null);

            // Anzeigewerte ablegen
            HiddenFilter.StoreModuleConfig(monDevice.DevDesc.Filename, FieldbusSettings.ModuleConfiguration.Value, (int)JournalHeight.Value, (int)OutputImageHeight.Value, (int)OutputImageWidth.Value);
            HiddenFilter.WriteToSetting();
        }

        /// <summary>
        /// Maps the start and end of an image update onto IsWaiting, which blocks the commands
        /// while the update runs.
        /// </summary>
        internal void OnUpdateImagesProcess(bool isStartet)
        {
            IsWaiting = isStartet;
        }

        /// <summary>
        /// Returns one flag per input or output item, true by default; each one-based index in the
        /// list sets its flag to false, and indexes outside the range are ignored. For example, 5
        /// items with indexes 1, 3 and 9 give [false, true, false, true, true].
        /// </summary>
        internal bool[] GetHiddenListByIndexList(FieldbusMonitorDevice monDevice, bool isInput, int[] indexList)
        {
            var cnt = isInput ? monDevice.ProcessImageInItems.Count : monDevice.ProcessImageOutItems.Count;
            var retArr = new bool[cnt];

            // Default auf "alle Bits sichtbar"
            for (int i = 0; i < cnt; i++)
            {
                retArr[i] = true;
            }

            foreach (var item in indexList)
            {
                int index = item - 1;
                if (index >= 0 && index < retArr.Length)
                {
                    retArr[index] = false;
                }
            }

            return retArr;
        }
        #endregion
    }
}
