/*
 * Copies an object's public instance property values into an ExpandoObject so they can be read by
 * name as dynamic members. ConvertToExpando reads each property through reflection and passes it
 * to AddProperty, which writes through the expando's dictionary view.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Reflection;

namespace Alrinia.FX.App.CDT2.Ui.SpecialMotors
{
    public static class DynamicHelper
    {
        public static ExpandoObject ConvertToExpando(object obj)
        {
            var bindingFlags = BindingFlags.Public | BindingFlags.Instance;
            // A null obj throws NullReferenceException here, because GetType is called on it.
            var properties = obj.GetType().GetProperties(bindingFlags);
            ExpandoObject result = new ExpandoObject();
            foreach (var p in properties)
            {
                AddProperty(result, p.Name, p.GetValue(obj));
            }

            return result;
        }

        public static void AddProperty(ExpandoObject expando, string propertyName, object? propertyValue)
        {
            var expandoDictionary = (IDictionary<string, object>)expando;
            // Assigning an existing key replaces its value; calling Add for a name already present
            // would throw instead.
            if (expandoDictionary.ContainsKey(propertyName))
                expandoDictionary[propertyName] = propertyValue;
            else
                expandoDictionary.Add(propertyName, propertyValue);
        }
    }
}
