using System;
using System.Collections.Generic;

namespace Alrinia.Common.Service.Renlanix.Setting
{
    public class Setting<T> : SettingBase
    {
        public T Value
        {
            get => GetValue(base.Value);
            set => base.Value = value;
        }

        /// <summary>
        /// The values the setting offers for selection (empty when any value is allowed).
        /// </summary>
        public List<T> Values { get; } = new List<T>();

        /// <summary>
        /// Units shown beside the value.
        /// </summary>
        public List<string> Units { get; } = new List<string>();

        public Setting()
        {
            ValueType = typeof(T);
        }

        /// <summary>
        /// A setting with a name, the values to select from and its default (which is also its
        /// first value).
        /// </summary>
        public Setting(string name, List<T> values, T defaultValue, List<string> units = null)
            : this()
        {
            Name = name;
            if (values != null)
                Values.AddRange(values);
            if (units != null)
                Units.AddRange(units);
            DefaultValue = defaultValue;
        }

        /// <summary>
        /// Returns the value when its type is T or derived from T. For int settings a string is
        /// parsed. Anything else gives default(T). Example for T int: "42" gives 42, while "x" and
        /// a double 4.2 both give 0.
        /// </summary>
        protected T GetValue(object value)
        {
            var output = default(T);
            if (value == null)
                return output;

            var valueType = value.GetType();
            if (valueType == typeof(T) || valueType == Nullable.GetUnderlyingType(typeof(T)) || valueType.IsSubclassOf(typeof(T)))
            {
                output = (T)value;
            }

            if (typeof(int) == typeof(T) && value.GetType() == typeof(string))
            {
                int.TryParse(value.ToString(), out var intValue);
                output = (T)(object)intValue;
            }

            return output;
        }
    }
}
