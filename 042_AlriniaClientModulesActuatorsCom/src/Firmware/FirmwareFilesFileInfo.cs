using Alrinia.Client.Modules.Utils.Common.Logic.Firmware;
using Alrinia.Common.General.Firmware;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware
{

    /// <summary>
    /// One firmware image entry of an installation list, serialized as XML attributes; raises
    /// PropertyChanged only when IsSelected changes.
    /// </summary>
    public class FirmwareFilesFileInfo : INotifyPropertyChanged
    {

        /// <summary>
        /// Compared without regard to case against the end of the file name without its extension.
        /// </summary>
        private readonly string _bootloaderImageName = "z047463b";


        private bool _isSelected;

        private string _fileNameRelativePath;

        private string _boardId;


        public event PropertyChangedEventHandler PropertyChanged;


        [XmlAttribute]
        [System.ComponentModel.DefaultValue(true)]
        public bool FileExists { get; set; } = true;


        /// <summary>
        /// True if the Image is selected for this update, false if not.
        /// Can only be changed if the image is selectable.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is selected; otherwise, <c>false</c>.
        /// </value>
        [XmlIgnore]
        public bool IsSelected
        {
            get
            {
                // An entry that is not selectable always reads as selected, and the getter stores
                // that value as well.
                if (!IsSelectable)
                {
                    _isSelected = true;
                }

                return _isSelected;
            }
            set
            {
                if(value == _isSelected)
                {
                    return;
                }

                // Not possible to change the selection
                if(!value && !IsSelectable)
                {
                    return;
                }

                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }



        /// <summary>
        /// Determines if the firmware file is a LLM Image file.
        /// source: based on the file name.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is LLM image file; otherwise, <c>false</c>.
        /// </value>
        [XmlAttribute]
        public bool IsLLMImageFile { get; set; }



        /// <summary>
        /// Determines if the firmware file is a bootloader image.
        /// source: based on the file name.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is bootloader image; otherwise, <c>false</c>.
        /// </value>
        [XmlAttribute]
        public bool IsBootloaderImage { get; set; }



        /// <summary>
        /// The board identifier
        /// </summary>
        [XmlIgnore]
        public string BoardId
        {
            get
            {
                if (_boardId != null)
                {
                    return _boardId;
                }

                // Computed once and cached. Controller entries take it from Version and all others
                // get an empty string; a later change to Version or FirmwareFileType is not
                // reflected.
                _boardId = FirmwareFileType == FirmwareFileType.Controller ? 
                    GetBoardIdFromVersion(Version) : 
                    string.Empty;

                return _boardId;
            }
        }



        /// <summary>
        /// True if the Image is selectable for this update, false if not.
        /// </summary>
        [XmlIgnore]
        public bool IsSelectable
        {
            get
            {
                bool isSelectable = FileExists;

                // Only DistributedSystem, Controller and LocalizationFile entries whose file
                // exists can be selected.
                if (isSelectable && 
                    FirmwareFileType != FirmwareFileType.DistributedSystem &&
                    FirmwareFileType != FirmwareFileType.Controller &&
                    FirmwareFileType != FirmwareFileType.LocalizationFile)
                {
                    isSelectable = false;
                }

                // Internal use, development only
                if (isSelectable &&
                    Name?.ToUpper().Trim() == "LLM BASE")
                {
                    isSelectable = false;
                }
                
                // Not updatable. Service computer software.
                if (isSelectable &&
                    Name?.ToUpper().Trim() == "FERNSTEUERUNG")
                {
                    isSelectable = false;
                }

                return isSelectable;
            }
        }



        /// <summary>
        /// index of this entry in the installation list file
        /// </summary>
        [XmlAttribute]
        public int LineIndex { get; set; }



        /// <summary>
        /// Name of the Firmware file, e.g. LLM FQM.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }



        /// <summary>
        /// Type of the component (e.g. Controller, LLM FQM...)
        /// </summary>
        [XmlAttribute]
        public FirmwareFileType FirmwareFileType { get; set; }
        


        [XmlAttribute]
        public int Number { get; set; }



        /// <summary>
        /// Relative path of the Firmware file
        /// </summary>
        [XmlAttribute]
        public string FileNameRelativePath
        {
            get => _fileNameRelativePath;
            set
            {
                _fileNameRelativePath = value;
                // value must not be null, or ToLower throws. Both flags are recomputed on every
                // assignment, including during XML deserialization.
                IsLLMImageFile = value.ToLower().Contains("adimage");
                IsBootloaderImage = Path.GetFileNameWithoutExtension(value).ToLower().EndsWith(_bootloaderImageName.ToLower());
            }
        }



        /// <summary>
        /// Version of the Firmware file. Can be empty.
        /// </summary>
        [XmlAttribute]
        public string Version { get; set; }



        public FirmwareFilesFileInfo()
        {
            
        }



        public FirmwareFilesFileInfo(FirmwareFileType firmwareFileType, string fileNameRelativePath) : this()
        {
            FirmwareFileType = firmwareFileType;
            FileNameRelativePath = fileNameRelativePath;
            // Name defaults to the file name with its extension, without the folders.
            Name = Path.GetFileName(FileNameRelativePath);
            Version = String.Empty;
        }



        /// <summary>
        /// Takes the first word of the version and drops its last '-' and everything after it, then
        /// removes every character that is not a letter or digit. For example, "AB_12-3 V1.2" gives
        /// "AB12". If there is no dash, or the dash is the first character, the result is empty.
        /// </summary>
        public static string GetBoardIdFromVersion(string version)
        {
            version = GetImageNumberFromImageVersionString(version);

            // could not extract number
            if (version == null)
            {
                return string.Empty;
            }

            if (string.IsNullOrWhiteSpace(version))
            {
                return string.Empty;
            }

            int indexOfDash = version.LastIndexOf('-');
            if (indexOfDash <= 0)
            {
                return string.Empty;
            }

            // remove characters after '-'
            version = version.Substring(0, indexOfDash);

            // remove special characters
            version = Regex.Replace(version, "[^a-zA-Z0-9]", "");

            return version;
        }



        public static string GetImageNumberFromImageVersionString(string version)
        {
            if (string.IsNullOrWhiteSpace(version))
            {
                return null;
            }

            // Returns the text before the first space, e.g. "AB-1 V2.0" gives "AB-1".
            return version.Trim().Split(' ').FirstOrDefault();
        }



        public static Version GetVersionFromImageVersionString(string versionString)
        {
            // Takes the first "V" followed by major.minor, e.g. "x V12.3.4" gives 12.3. It returns
            // null if there is no match, and throws if versionString is null.
            System.Text.RegularExpressions.Match vMatch = Regex.Match(versionString, @"V\d+\.\d+"); // matches a V and then {integer}.{integer}    
            if (vMatch.Success)
            {
                return new Version(vMatch.Value.Substring(1));
            }
            return null;
        }



        /// <summary>
        /// Returns true in general and false in case of LLM FQM.
        /// </summary>
        /// <returns>If the firmware should be selected by default or not.</returns>
        public bool GetDefaultSelectedState()
        {
            // Very special case: LLM FQM is not updated by default.
            if (Name?.ToUpper().Trim() == "LLM FQM")
            {
                return false;
            }
            
            return true;
        }



        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
