using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Firmware
{
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class FirmwareDescription : INotifyPropertyChanged
    {
        private FirmwareDescriptionStatus _statusField;

        private string _commentField;

        private string _releaseInfoField;

        private string _releasedOnField;

        private string[] _featuresField;

        private string[] _bugfixesField;

        private string[] _infosField;

        private string _nameField;

        public event PropertyChangedEventHandler PropertyChanged;

        public FirmwareDescriptionStatus Status
        {
            get => _statusField;

            set
            {
                _statusField = value;
                RaisePropertyChanged("Status");
            }
        }

        public string Comment
        {
            get => _commentField;

            set
            {
                _commentField = value;
                RaisePropertyChanged("Comment");
            }
        }

        public string ReleaseInfo
        {
            get => _releaseInfoField;

            set
            {
                _releaseInfoField = value;
                RaisePropertyChanged("ReleaseInfo");
            }
        }

        public string ReleasedOn
        {
            get => _releasedOnField;

            set
            {
                _releasedOnField = value;
                RaisePropertyChanged("ReleasedOn");
            }
        }

        [XmlArrayItem("Note", IsNullable = false)]
        public string[] Features
        {
            get => _featuresField;

            set
            {
                _featuresField = value;
                RaisePropertyChanged("Features");
            }
        }

        [XmlArrayItem("Note", IsNullable = false)]
        public string[] Bugfixes
        {
            get => _bugfixesField;

            set
            {
                _bugfixesField = value;
                RaisePropertyChanged("Bugfixes");
            }
        }

        [XmlArrayItem("Note", IsNullable = false)]
        public string[] Infos
        {
            get => _infosField;

            set
            {
                _infosField = value;
                RaisePropertyChanged("Infos");
            }
        }

        public string Name
        {
            get => _nameField;

            set
            {
                _nameField = value;
                RaisePropertyChanged("Name");
            }
        }

        public string GetStatusText()
        {
            switch (Status)
            {
                case FirmwareDescriptionStatus.Undefined:
                    return "undefined";

                case FirmwareDescriptionStatus.Blocked:
                    return "blocked";

                case FirmwareDescriptionStatus.ReleaseForProduction:
                    return "ReleaseForProduction";

                case FirmwareDescriptionStatus.ReleaseForService:
                    return "SpecialRelease";

                default:
                    return "undefined";
            }
        }

        public bool IsBlocked()
        {
            return Status == FirmwareDescriptionStatus.Blocked;
        }

        public bool IsReleaseForService()
        {
            return Status == FirmwareDescriptionStatus.ReleaseForService;
        }

        public bool IsReleaseForProduction()
        {
            return Status == FirmwareDescriptionStatus.ReleaseForProduction;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;

            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
