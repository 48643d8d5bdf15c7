using System;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper
{
    public static class EnumHelper
    {
        /// <summary>
        /// Enums in general returns its string name, if the id isn't string type.
        /// Example: 'await DataNotifyStateAsync(Device/Ctrl/Mbx/NotifyState)' is same of 'await DataNotifyStateAsync("Ctrl_Mbx_NotifyState")'
        /// </summary>
        public static bool GetId(object id, out string idString)
        {
            // Strings pass through and enum values give their member name. Any other type, or an
            // undefined enum value, returns false. A null id throws.
            idString = null;
            var idType = id.GetType();
            if (idType == typeof(string))
            {
                idString = id.ToString();
            }
            else if (idType.BaseType == typeof(Enum))
            {
                idString = Enum.GetName(idType, id);
            }

            return !string.IsNullOrEmpty(idString);
        }

        /// <summary>
        /// Has Cyclic state a value, that says, that the communication category is active (in sence of triggered)
        /// </summary>
        /// <returns></returns>
        public static bool IsConnected(this CyclicState state)
        {
            // Every state except Off (disabled) and Stop counts as connected.
            return state != CyclicState.Off && state != CyclicState.Stop;
        }
    }
}
