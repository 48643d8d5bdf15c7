/*
 * Bindable description of one command field: its name, value text, type, unit, and whether it
 * belongs to the request. Every property except Name and IsRequest raises PropertyChanged when
 * set. Setting EnumType fills EnumList and HasEnums from it, so a view can offer the enum names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart
{
    public class CommandValue : INotifyPropertyChanged
    {
        private string _value;
        private string _type;
        private Type _enumType;
        private List<string> _enumList;
        private bool _hasEnums;
        private string _unit;

        public string Name { get; set; }

        public string Value
        {
            get => _value;
            set
            {
                // PropertyChanged is raised even when the new value equals the old one.
                _value = value;
                OnPropertyChanged();
            }
        }

        public string Type
        {
            get => _type;
            set
            {
                _type = value;
                OnPropertyChanged();
            }
        }

        public Type EnumType
        {
            get => _enumType;
            set
            {
                _enumType = value;
                OnPropertyChanged();
                // A null EnumType gives an empty list rather than null, and HasEnums follows it.
                // One assignment raises three notifications: EnumType, EnumList and HasEnums.
                EnumList = _enumType != null ? new List<string>(Enum.GetNames(_enumType)) : new List<string>();
                HasEnums = _enumType != null;
            }
        }

        public List<string> EnumList
        {
            get => _enumList;
            set
            {
                _enumList = value;
                OnPropertyChanged();
            }
        }

        public bool HasEnums
        {
            get => _hasEnums;
            set
            {
                _hasEnums = value;
                OnPropertyChanged();
            }
        }

        public string Unit
        {
            get => _unit;
            set
            {
                _unit = value;
                OnPropertyChanged();
            }
        }

        public bool IsRequest { get; set; }

        public CommandValue Copy()
        {
            // This is a shallow copy. The new instance shares EnumType and the same EnumList
            // object, and since the event field is copied too, it also keeps the source's
            // PropertyChanged subscribers.
            return (CommandValue) MemberwiseClone();
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
