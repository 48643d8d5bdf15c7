/*
 * Persists the user-editable items of a SettingsBase to an XML file and reads them back. Assigning
 * Settings collects the items flagged IsUserValue into UserSettings, and assigning FolderPath or
 * FilePath fixes the target file, falling back to a path under the user's Documents folder. Each
 * user item has a committed Value and an edit buffer ShadowValue: Load fills only the buffers,
 * Update commits them, Reset discards them and Default refills them from defaults. With a named
 * prefix, file entries under other prefixes are kept in GeneralSavedSettings and written back on
 * Save. Failures are reported through Error and ErrorMessage, not exceptions.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    /// <summary>
    /// Loads and saves the user values of a SettingsBase as XML. The default file is
    /// Documents\Alrinia\Fieldbus\Config\&lt;Name&gt;.xml. Only members not marked XmlIgnore are
    /// written: Name, LastSelection and SavedSettingList.
    /// </summary>
    public class SavedSettings: IDisposable
    {
        #region public fields

        /// <summary>
        /// Serialized, and also the stem of a derived file name, so it must be set before
        /// FolderPath or an empty path is assigned.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Serialized as is; Load copies it from the file even when Settings is null.
        /// </summary>
        public string LastSelection { get; set; }

        [XmlIgnore]
        public SettingsBase Settings
        {
            get => _settings;
            set => SetSettings(value);
        }

        [XmlIgnore]
        public string FolderPath
        {
            get => _folderPath;
            set => SetFolderPath(value);
        }

        [XmlIgnore]
        public string FilePath
        {
            get => _filePath;
            set => SetFilePath(value);
        }

        /// <summary>
        /// Written only by SetFilePath, from the last segment of the assigned path.
        /// </summary>
        [XmlIgnore]
        public string FileName { get; private set; }

        [XmlIgnore]
        public bool IsDirectoryAvailable => CheckFilePath(true);

        [XmlIgnore]
        public bool IsFileAvailable => CheckFilePath(false);

        [XmlIgnore]
        public SavedSettingError Error { get; private set; }

        [XmlIgnore]
        public string ErrorMessage { get; private set; }
        [XmlIgnore]
        public bool HasError => Error != SavedSettingError.NoError || !string.IsNullOrEmpty(ErrorMessage);

        [XmlIgnore]
        public bool IsValid => Settings != null && !string.IsNullOrEmpty(FilePath);

        /// <summary>
        /// Serialized entries. Save rebuilds it; Load clears it and reads from a separately
        /// deserialized instance, so after Load it stays empty until the next Save.
        /// </summary>
        public List<SavedSetting> SavedSettingList { get; set; } = new List<SavedSetting>();

        [XmlIgnore]
        public List<Setting> UserSettings { get; private set; } = new List<Setting>();

        /// <summary>
        /// Entries read from the file whose Id lacks the current named prefix; Save writes them
        /// back first, so other prefixes' values survive.
        /// </summary>
        [XmlIgnore]
        public List<SavedSetting> GeneralSavedSettings { get; set; } = new List<SavedSetting>();

        #endregion

        #region private fields

        private SettingsBase _settings;
        private string _folderPath;
        private string _filePath;

        private const Environment.SpecialFolder DefaultFolderBasePath = Environment.SpecialFolder.MyDocuments;
        private const string DefaultFolderAlriniaPath = @"Alrinia\Fieldbus\Config";
        private const string DefaultFileExtension = ".xml";
        private bool _isFilePathChanged;

        #endregion

        #region construct

        /// <summary>
        /// Name is set before FolderPath because SetFolderPath and the default path both build the
        /// file name from it.
        /// </summary>
        public SavedSettings(string name, SettingsBase settings = null, string directoryPath = null)
        {
            Name = name;
            Settings = settings;
            FolderPath = directoryPath;
        }

        /// <summary>
        /// Needed by XmlSerializer, which requires a public parameterless constructor to create the
        /// instance in Load.
        /// </summary>
        public SavedSettings()
        {
        }

        #endregion

        #region dispose

        protected virtual void ClearError()
        {
            ErrorMessage = null;
            Error = SavedSettingError.NoError;
        }

        public void Dispose()
        {
            ClearError();
            Settings = null;
            // The object then reports SettingsNotDefined until a later Load or Save clears errors.
            Error = SavedSettingError.SettingsNotDefined;
        }

        #endregion

        #region load / save

        /// <summary>
        /// Reads the file into the ShadowValue of matching user settings; Value changes only when
        /// doUpdate is true. Returns false when no path is set, the file is missing or
        /// deserialization fails.
        /// </summary>
        public bool Load(bool doUpdate = false)
        {
            if (!ReCheckError())
            {
                return false;
            }

            if (!IsFileAvailable)
            {
                return false;
            }

            // Cleared before reading, so after a failed load both lists are empty.
            SavedSettingList.Clear();
            GeneralSavedSettings.Clear();
            SavedSettings fileData;
            try
            {
                // GetType() instead of the literal type lets a derived class serialize its own
                // members too.
                var serializer = new XmlSerializer(GetType());
                using (FileStream fileStream = new FileStream(FilePath, FileMode.Open))
                {
                    using (XmlReader reader = XmlReader.Create(fileStream))
                    {
                        fileData = (SavedSettings)serializer.Deserialize(reader);
                    }
                }

                if (fileData == null)
                {
                    Error = SavedSettingError.LoadingFailed;
                    return false;
                }
            }
            catch (Exception ex)
            {
                Error = SavedSettingError.LoadingFailed;
                ErrorMessage = ex.Message;
                return false;
            }

            LastSelection = fileData.LastSelection;
            if (Settings != null)
            {
                if (Settings.UseNamedPrefix)
                {
                    // Entries whose Id lacks the prefix are set aside untouched for Save to write
                    // back.
                    GeneralSavedSettings.AddRange(fileData.SavedSettingList.Where((x) =>
                        !x.Id.StartsWith(Settings.NamedPrefix)));
                }

                var savedList =
                    Settings.UseNamedPrefix
                    ? fileData.SavedSettingList.Where(x => x.Id.StartsWith(Settings.NamedPrefix)).ToList()
                    : fileData.SavedSettingList;
                foreach (var savedSetting in savedList)
                {
                    // The setting name is the text after the last '_', so Id "Net_Baud" matches
                    // the user setting named "Baud"; an Id without '_' is matched whole. Ids with
                    // no matching setting are dropped.
                    var idIndex = savedSetting.Id.LastIndexOf('_');
                    var name = idIndex < 0 ? savedSetting.Id : savedSetting.Id.Substring(idIndex + 1);
                    var setting = UserSettings.FirstOrDefault(x => x.Name.Equals(name));
                    if (setting != null)
                    {
                        setting.ShadowValue = savedSetting.Value;
                    }
                }

                // Without this step loaded values stay pending in ShadowValue until Update is
                // called.
                if (doUpdate)
                {
                    Update();
                }
            }

            return true;
        }

        public bool Save()
        {
            // Errors from earlier calls are cleared, and Update commits pending edits so the
            // written values match Value.
            ClearError();
            Update();
            if (!IsDirectoryAvailable)
            {
                return false;
            }

            // Preserved foreign entries go first; the current user settings are then appended.
            SavedSettingList.Clear();

            SavedSettingList.AddRange(GeneralSavedSettings);
            foreach (var setting in UserSettings)
            {
                // Without a named prefix the TextId is stored as the Id; with it, prefix plus
                // Name, which Load splits again at the last '_'.
                var id = setting.TextId;
                if (Settings.UseNamedPrefix)
                {
                    id = Settings.NamedPrefix + setting.Name;
                }

                var savedSetting = new SavedSetting(id, setting.Value);
                SavedSettingList.Add(savedSetting);
            }

            try
            {
                // Serializing to memory first means an exception here happens before
                // FileMode.Create truncates an existing file.
                var serializer = new XmlSerializer(GetType());
                using (var fileText = new StringWriter())
                {
                    serializer.Serialize(fileText, this);
                    string text = fileText.ToString();
                    // UTF-16 output matches the encoding="utf-16" declaration that XmlSerializer
                    // writes into a StringWriter.
                    using (var streamWriter = new StreamWriter(new FileStream(FilePath, FileMode.Create),
                        System.Text.Encoding.Unicode))
                    {
                        streamWriter.Write(text);
                    }
                }
            }
            catch (Exception ex)
            {
                Error = SavedSettingError.SavingFailed;
                ErrorMessage = ex.Message;
            }

            // Errors left from before Save are cleared at its start, so only errors of this save
            // make it return false.
            return !HasError;
        }

        #endregion

        #region GetSet

        /// <summary>
        /// Commits the edit buffer; each assignment runs Setting's type conversion and may raise
        /// its change event.
        /// </summary>
        public void Update()
        {
            foreach (var setting in UserSettings)
            {
                setting.Value = setting.ShadowValue;
            }
        }

        /// <summary>
        /// Discards pending edits by copying the committed value back into the buffer.
        /// </summary>
        public void Reset()
        {
            foreach (var setting in UserSettings)
            {
                setting.ShadowValue = setting.Value;
            }
        }

        /// <summary>
        /// Only the buffer is changed; the defaults take effect after Update or Save.
        /// </summary>
        public void Default()
        {
            foreach (var setting in UserSettings)
            {
                setting.ShadowValue = setting.DefaultValue;
            }
        }

        /// <summary>
        /// Both lists are rebuilt on every assignment, so foreign entries from an earlier Load are
        /// lost when Settings changes.
        /// </summary>
        private void SetSettings(SettingsBase settings)
        {
            _settings = settings;
            UserSettings.Clear();
            GeneralSavedSettings.Clear();
            if (settings == null)
            {
                Error = SavedSettingError.SettingsNotDefined;
                return;
            }

            foreach (var setting in settings.Items)
            {
                if (setting.IsUserValue)
                {
                    UserSettings.Add(setting);
                }
            }
        }

        private void SetFolderPath(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // Folder "C:\Cfg" with Name "Bus" becomes the file path "C:\Cfg\Bus.xml".
                value = Path.Combine(value, Name + DefaultFileExtension);
            }

            SetFilePath(value);
        }

        private void SetFilePath(string value)
        {
            _isFilePathChanged = !string.IsNullOrEmpty(value);
            if (_isFilePathChanged)
            {
                _filePath = value;
                FileName = Path.GetFileName(value);
                _folderPath = Path.GetDirectoryName(value);
            }
            else
            {
                // Assigning the property re-enters SetFilePath with a non-empty path, so FileName
                // and FolderPath are derived from the default path.
                FilePath = Path.Combine(Environment.GetFolderPath(DefaultFolderBasePath), DefaultFolderAlriniaPath, Name + DefaultFileExtension);
            }
        }

        private bool CheckFilePath(bool onlyFolder)
        {
            if (onlyFolder)
            {
                try
                {
                    if (Directory.Exists(FolderPath))
                    {
                        return true;
                    }

                    // Any failure to create the folder is swallowed; the existence check below
                    // decides the result.
                    Directory.CreateDirectory(FolderPath);
                }
                catch
                {
                }

                if (!Directory.Exists(FolderPath))
                {
                    Error = SavedSettingError.FolderNotExist;
                    return false;
                }
            }
            else
            {
                if (!File.Exists(FilePath))
                {
                    Error = SavedSettingError.FileNotExist;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Resets errors before each Load so only problems of that call are reported.
        /// </summary>
        private bool ReCheckError()
        {
            ClearError();
            if (string.IsNullOrEmpty(FilePath))
            {
                Error = SavedSettingError.FolderNotDefined;
            }

            return !HasError;
        }
        #endregion
    }
}
