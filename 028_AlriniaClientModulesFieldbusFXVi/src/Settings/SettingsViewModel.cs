using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;

namespace Alrinia.Client.Modules.Fieldbus.FX.View.Settings {
    /// <summary>
    /// Viewmodel for SettingsViewModel. This class is need to consider MVVM.
    /// </summary>
    public class SettingsViewModel : ISettingsViewModel, INotifyPropertyChanged {
        /// <summary>
        /// A component that encapsulates all settings functions. 
        /// </summary>
        public FbusSettings FbusSettings { get; set; }

        /// <summary>
        /// This collection contains all settings.
        /// When you change a setting value, you have to call #Save() to apply ir.
        /// </summary>
        public Collection<Setting> SettingCollection {
            // Throws NullReferenceException when FbusSettings is null, for example after Dispose.
            get {
                return FbusSettings.AllSettings;    
            }
        }

        /// <summary>
        /// This collection contains all groups.
        /// A group contains some related settings.
        /// </summary>
        public Collection<SettingGroup> GroupCollection {
            get {
                return FbusSettings.AllGroups;
            }
        }

        /// <summary>
        /// The last exception message.
        /// </summary>
        public string ErrorMessage {
            get {
                return FbusSettings == null ? null : FbusSettings.ErrorMessage;
            }
        }

        /// <summary>
        /// Status of last operation. If an error occurs, it returns true.
        /// </summary>
        public bool HasError {
            get {
                if(FbusSettings == null)
                    return true;
                else
                    return FbusSettings.HasError;
            }
        }

        /// <summary>
        /// If any setting is changed this property is set to true.
        /// You can test it, if you want force the user to save the changes.
        /// </summary>
        public bool IsValid {
            get {
                if(FbusSettings == null)
                    return false;
                else
                    return FbusSettings.AreValid;
            }
        }

        /// <summary>
        /// This property is used to avoid multiple load/save operations.
        /// If all settings are loaded or saved, it returns false.
        /// </summary>
        public bool IsBusy { get; set; }

        internal SettingsView View {get; set; }

        /// <summary>
        /// Set to false when the view model's settings must outlive its view, for example to keep
        /// unsaved values while the view is unloaded and loaded again, such as a tab being switched.
        /// </summary>
        public bool EnableDisposeByUnload { get; set; } = true;

        /// <summary>
        /// Occurs when adapter is changed.
        /// </summary>
        public event EventHandler AdapterChangedEvent;

        /// <summary>
        /// Initializes a new instance of #SettingsViewModel.
        /// </summary>
        /// <param name="fieldbus">requested fieldbus</param>
        /// <param name="settingFolder"></param>
        /// <param name="optionalSavedSettings">Saved settings for a adapter.</param>
        public SettingsViewModel(IFieldbus fieldbus, string settingFolder, SavedSettings optionalSavedSettings = null) {
            Init(fieldbus, FieldbusType.Undefined, settingFolder, optionalSavedSettings);
        }

        /// <summary>
        /// Initializes a new instance of #SettingsViewModel without fieldbus parameter.
        /// </summary>
        /// <param name="fieldbusType">requested fieldbus</param>
        /// <param name="settingFolder"></param>
        /// <param name="optionalSavedSettings">Saved settings for a adapter.</param>
        public SettingsViewModel(FieldbusType fieldbusType, string settingFolder, SavedSettings optionalSavedSettings = null) {
            Init(null, fieldbusType, settingFolder, optionalSavedSettings);
        }

        /// <summary>
        /// Initializes a new instance of #SettingsViewModel.
        /// </summary>
        /// <param name="fieldbus">requested fieldbus</param>
        /// <param name="fieldbusType"></param>
        /// <param name="settingFolder"></param>
        /// <param name="optionalSavedSettings">Saved settings for a adapter.</param>
        private void Init(IFieldbus fieldbus, FieldbusType fieldbusType, string settingFolder, SavedSettings optionalSavedSettings) {
            // Releases any earlier FbusSettings before new ones are made.
            Dispose();
            _fieldbus = fieldbus;
            _fieldbusType = fieldbusType;
            _settingFolder = settingFolder;
            _optionalSavedSettings = optionalSavedSettings;
            _optionalSettings = optionalSavedSettings?.Settings;
            // Neither a fieldbus nor a type is given, so FbusSettings stays null and the commands
            // stay unset (null), and IsReady is always false.
            if(fieldbus == null && fieldbusType == FieldbusType.Undefined)
                return;
            CommandsInit();
            if(fieldbus != null)
                FbusSettings = new FbusSettings(fieldbus, optionalSavedSettings, null, settingFolder, true, null);
            else
                FbusSettings = new FbusSettings(fieldbusType, null, optionalSavedSettings, null, settingFolder, true, null);
        }

        /// <summary>
        /// This method destroys ViewModel and clears all content.
        /// </summary>
        public void Dispose(bool fromUnload = false) {
            // A dispose from Unloaded is skipped when disabled; a direct call always disposes.
            if(fromUnload && !EnableDisposeByUnload)
                return;
            // Only what Unloaded disposed is made again by the next Loaded.
            _disposedByUnload = fromUnload && FbusSettings != null;
            FbusSettings?.Dispose();
            FbusSettings = null;
        }

        /// <summary>
        /// Makes the settings again from the construction arguments when Unloaded disposed them, so
        /// a view loaded again can show them.
        /// </summary>
        internal void InitAgainAfterUnload() {
            if(!_disposedByUnload)
                return;
            // Disposing FbusSettings also took the settings out of the optional saved settings.
            if(_optionalSavedSettings != null)
                _optionalSavedSettings.Settings = _optionalSettings;
            Init(_fieldbus, _fieldbusType, _settingFolder, _optionalSavedSettings);
        }

        private IFieldbus _fieldbus;
        private FieldbusType _fieldbusType;
        private string _settingFolder;
        private SavedSettings _optionalSavedSettings;
        private SettingsBase _optionalSettings;
        private bool _disposedByUnload;

        private Visibility _commandsVisibility;

        /// <summary>
        /// Returns if commands are visible or not.
        /// </summary>
        public bool CommandsAreVisible {
            get {
                return CommandsVisibility == Visibility.Visible;
            }

            set {
                CommandsVisibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Setter/Getter commands visibility
        /// </summary>
        public Visibility CommandsVisibility {
            get {
                return _commandsVisibility;
            }

            set {
                Set(ref _commandsVisibility, value);
            }
        }

        private string _loadCommandText = "Load";
        private string _saveCommandText = "Save";
        private string _defaultCommandText = "Default";
        private string _resetCommandText = "Reset";

        /// <summary>
        /// Setter/Getter Load command text
        /// </summary>
        public string LoadCommandText {
            get {
                return _loadCommandText;
            }

            set {
                Set(ref _loadCommandText, value);
            }
        }

        /// <summary>
        /// Setter/Getter Save command text
        /// </summary>
        public string SaveCommandText {
            get {
                return _saveCommandText;
            }

            set {
                Set(ref _saveCommandText, value);
            }
        }

        /// <summary>
        /// Setter/Getter Default command text
        /// </summary>
        public string DefaultCommandText {
            get {
                return _defaultCommandText;
            }

            set {
                Set(ref _defaultCommandText, value);
            }
        }

        /// <summary>
        /// Setter/Getter Reset command text
        /// </summary>
        public string ResetCommandText {
            get {
                return _resetCommandText;
            }

            set {
                Set(ref _resetCommandText, value);
            }
        }

        /// <summary>
        /// Command that executes the load settings operation.
        /// </summary>
        public ICommand LoadCommand {get; private set; }

        /// <summary>
        /// Command that executes the save settings operation.
        /// </summary>
        public ICommand SaveCommand {get; private set; }

        /// <summary>
        /// Command that executes the default settings operation.
        /// </summary>
        public ICommand DefaultCommand {get; private set; }

        /// <summary>
        /// Command that executes the reset operation.
        /// </summary>
        public ICommand ResetCommand {get; private set; }

        private void CommandsInit() {
            // CanExecute is only asked again when CommandManager requeries, so a change to IsBusy
            // alone does not refresh the buttons.
            LoadCommand = new RelayCommand(CmdLoad, () => { return !IsBusy; });
            SaveCommand = new RelayCommand(CmdSave, () => { return !IsBusy; });
            DefaultCommand = new RelayCommand(CmdDefault, () => { return !IsBusy; });
            ResetCommand = new RelayCommand(CmdReset, () => { return !IsBusy; });
        }

        private void CmdLoad() {
            Load();
        }

        private void CmdSave() {
            Save();
        }

        private void CmdDefault() {
            Default();
        }

        private void CmdReset() {
            Reset();
        }

        /// <summary>
        /// Set the selected <paramref name="adapter"/> to the internal FbusSettings object.
        /// </summary>
        /// <param name="adapter">adapter</param>
        public void SetAdapter(IAdapter adapter, bool doUpdateFromFile = true) {
            // Throws when FbusSettings is null. A null adapter is still stored, so it clears the
            // selection without raising the event.
            FbusSettings.SelectedAdapter = adapter;
            if(adapter == null)
                return;
            // Settings are loaded and the view is redrawn only when the new adapter gives valid
            // settings; otherwise the old tabs stay as they are.
            if(FbusSettings.AreValid)
            {
                if (doUpdateFromFile)
                    Load();
                // The view rebuilds its inputs on this event, so it must come after Load so the
                // new values show.
                if(AdapterChangedEvent != null)
                    AdapterChangedEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Method to load settings
        /// </summary>
        /// <param name="doUpdate">Set to true, to take the new values from the device.</param>
        /// <returns>true on success else false.</returns>
        public bool Load(bool doUpdate = false) {
            if(!IsReady())
                return false;
            var result = FbusSettings.Load(doUpdate);
            // Raised even when Load fails, so the bindings read the collection again in either
            // case.
            NotifySettingCollectionChanged();
            return result;
        }

        /// <summary>
        /// Method to save settings
        /// </summary>
        /// <returns>true on success else false.</returns>
        public bool Save() {
            if(!IsReady())
                return false;
            // No change notice here; saving does not change the values shown.
            return FbusSettings.Save();
        }

        /// <summary>
        /// Reset all settings to the last values.
        /// </summary>
        public void Reset() {
            if(!IsReady())
                return;

            FbusSettings.Reset();
            NotifySettingCollectionChanged();
        }

        /// <summary>
        /// Updates all settings from the device.
        /// </summary>
        public void Update() {
            if(!IsReady())
                return;

            // Unlike Load, Reset and Default, this raises no change notice, so bound inputs do not
            // refresh.
            FbusSettings.Update();
        }

        /// <summary>
        /// Set all settings to the default values and save it.
        /// </summary>
        public void Default() {
            if(!IsReady())
                return;

            FbusSettings.Default();
            NotifySettingCollectionChanged();
        }

        /// <summary>
        /// IsBusy is never set in this class; callers must set it around long operations to block
        /// both commands and direct calls.
        /// </summary>
        private bool IsReady() {
            return (!IsBusy && FbusSettings != null);
        }

        // Helper to update the data binding to the UI
        private void NotifySettingCollectionChanged() {
            // Only the collection property is raised, so bindings through indexed paths read every
            // setting again.
            if(PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs("SettingCollection"));
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected bool Set<T>(ref T field, T newValue, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) {
            // Equal values raise no event, so setting the same text or visibility again does
            // nothing.
            if (System.Collections.Generic.EqualityComparer<T>.Default.Equals(field, newValue)) return false;
            field = newValue;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
        #endregion
    }
}
