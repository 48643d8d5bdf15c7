/*
 * Holds six integer communication timing settings in a static dictionary, where each property
 * reads and writes the entry under its own name. Before any access, an assigned LoadCallback gets
 * the chance to fill the values from storage. Every write made outside a load runs SaveCallback
 * while EnableSave is on. SetProperty and GetPropertiesNameValue let a persistence layer move
 * values in and out as text, by property name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Alrinia.Common.Service.Renlanix
{
    public static class CommunicationConfig
    {
        /// <summary>
        /// Keyed by property name through CallerMemberName; the static constructor creates all six
        /// entries.
        /// </summary>
        private static readonly Dictionary<string, object> Properties = new Dictionary<string, object>();

        /// <summary>
        /// This callback is used to load automatically from a persistent memory or file before returning any value of properties.
        /// </summary>
        [XmlIgnore] public static Func<bool> LoadCallback;

        /// <summary>
        /// This callback is used call when any property values are changed.
        /// </summary>
        [XmlIgnore] public static Func<bool> SaveCallback;

        /// <summary>
        /// True while LoadCallback runs. The load reads and writes these same properties, and this
        /// flag stops those nested accesses from starting another load or from saving each applied
        /// value.
        /// </summary>
        private static bool _isLoadBusy;

        public static int WriteFileStreamingDelay
        {
            get => GetInt();
            set => SetInt(value);
        }
        
        public static int WriteFileStreamResumeDelay
        {
            get => GetInt();
            set => SetInt(value);
        }

        public static int MoveRepetitionTimeout
        {
            get => GetInt();
            set => SetInt(value);
        }

        public static int MoveRepetitionRate
        {
            get => GetInt();
            set => SetInt(value);
        }

        public static int MoveRepetitionFieldbusTimeout
        {
            get => GetInt();
            set => SetInt(value);
        }

        public static int MoveRepetitionFieldbusRate
        {
            get => GetInt();
            set => SetInt(value);
        }

        [XmlIgnore]
        public static bool EnableSave { get; set; } = true;

        [XmlIgnore]
        public static bool IsLoaded { get; set; }

        /// <summary>
        /// Seeds the defaults through the setters. Assigning either callback field runs this
        /// constructor first, so both are still null here and seeding neither loads nor saves.
        /// </summary>
        static CommunicationConfig()
        {
            WriteFileStreamingDelay = 40;
            WriteFileStreamResumeDelay = 1000;
            MoveRepetitionTimeout = 200;
            MoveRepetitionRate = 100;
            MoveRepetitionFieldbusTimeout = 600;
            MoveRepetitionFieldbusRate = 300;
        }

        /// <summary>
        /// Sets a property by name from any value. An unknown name is ignored. Null becomes 0, or
        /// an empty string for a string property. A value of another type is converted through its
        /// text, and text that int.TryParse rejects leaves the property unchanged.
        /// </summary>
        public static void SetProperty(string name, object value)
        {
            var type = typeof(CommunicationConfig);
            var property = type.GetProperty(name);
            if (property == null)
            {
                return;
            }

            var propertyType = property.PropertyType;

            if (value == null)
            {
                value = propertyType == typeof(string) ? string.Empty : 0;
            }

            var valueType = value.GetType();

            if (propertyType != valueType)
            {
                if (propertyType == typeof(string))
                {
                    value = value.ToString();
                }
                else
                {
                    // For example, "250" for MoveRepetitionRate becomes 250 and goes through the
                    // setter; "fast" fails and returns.
                    var success = int.TryParse(value.ToString(), out var result);
                    if (!success)
                    {
                        return;
                    }
                    
                    value = result;
                }
            }

            property.SetValue(type, value);
        }

        /// <summary>
        /// Returns name and ToString text for each public static property with no custom
        /// attributes: the six timing values, since EnableSave and IsLoaded carry [XmlIgnore]. Each
        /// read goes through a getter, so outside a load this can trigger one.
        /// </summary>
        public static KeyValuePair<string, string>[] GetPropertiesNameValue()
        {
            var type = typeof(CommunicationConfig);
            var result = new List<KeyValuePair<string, string>>();
            var properties = type.GetProperties();
            foreach (var info in properties)
            {
                // Skip all decorated properties
                if (info.CustomAttributes.Any())
                {
                    continue;
                }

                result.Add(new KeyValuePair<string, string>(info.Name, info.GetValue(type).ToString()));
            }
            return result.ToArray();
        }

        /// <summary>
        /// If the callback is implemented and the values are not loaded yet, then the callback is called to load them.
        /// </summary>
        private static void ConditionalLoad()
        {
            if (_isLoadBusy)
            {
                return;
            }
            if (!IsLoaded && LoadCallback != null)
            {
                _isLoadBusy = true;
                try
                {
                    // A false result leaves IsLoaded false, so the next property access calls
                    // LoadCallback again.
                    IsLoaded = LoadCallback();
                }
                finally
                {
                    _isLoadBusy = false;
                }
            }
        }

        private static string Get([CallerMemberName]string name = "")
        {
            ConditionalLoad();
            return Properties[name].ToString();
        }
        
        private static void Set(object value, [CallerMemberName]string name = "")
        {
            ConditionalLoad();
            Properties[name] = value.ToString();
            if (EnableSave && !_isLoadBusy && SaveCallback != null)
            {
                SaveCallback();
            }
        }

        private static int GetInt([CallerMemberName]string name = "")
        {
            // When called from a getter, name is that property's name, e.g. "MoveRepetitionRate".
            ConditionalLoad();
            return (int)Properties[name];
        }
        
        private static void SetInt(object value, [CallerMemberName]string name = "")
        {
            // Loading before storing keeps a first load that comes later from replacing the value
            // written now with the stored one.
            ConditionalLoad();
            Properties[name] = (int) value;
            if (EnableSave && !_isLoadBusy && SaveCallback != null)
            {
                SaveCallback();
            }
        }
    }
}
