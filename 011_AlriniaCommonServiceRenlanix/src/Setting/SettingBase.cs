using System;

namespace Alrinia.Common.Service.Renlanix.Setting
{
    /// <summary>
    /// Base Class of Setting.
    /// Use Setting instead, if you need access to the setting value.
    /// </summary>
    public class SettingBase
    {
        private object _defaultValue;

        /// <summary>
        /// Unique name and identifier of the setting
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Additional text that describes the setting
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Value used as a return value set by a derived class
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Default Value is also Value.
        /// </summary>
        public object DefaultValue
        {
            get => _defaultValue;
            // Assigning DefaultValue also overwrites Value, so set the default before any custom
            // value.
            set => _defaultValue = Value = value;
        }
        /// <summary>
        /// Type of setting
        /// </summary>
        public Type ValueType { get; set; }
    }
}
