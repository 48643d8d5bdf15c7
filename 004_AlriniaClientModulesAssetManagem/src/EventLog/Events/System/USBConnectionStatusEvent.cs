/*
 * Renders a USB connection status event. The parameter words are kept at construction, the code
 * text is a fixed message, and the first parameter word selects a connected or not-connected text.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.System
{
    /// <summary>
    /// Class to make an event distinctive from others easier.
    /// (special text / parameter interpretation)
    /// </summary>
    internal class USBConnectionStatusEvent : EventBase
    {
        /// <summary>
        /// Holds the array reference the event supplied; GetParameter reads only index 0.
        /// </summary>
        private readonly ushort[] _parameter;

        public USBConnectionStatusEvent(EventLogEvent @event, EvtClassNameResolver resolver, ProductType deviceIdentType)
            : base(@event, resolver, deviceIdentType)
        {
            _parameter = @event.Parameter;
        }

        protected override string GetCodeIdText()
        {
            return TextHelper.MessageUSBConnectionStatus;
        }

        protected override string GetParameter()
        {
            // A null or empty array yields "-" instead of an index exception.
            if (_parameter == null || _parameter.Length == 0) return "-";

            if (_parameter[0] == 0) return Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_LangzeitaufzeichnungNeu_NotConnected_4140;
            if (_parameter[0] == 1) return Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_LangzeitaufzeichnungNeu_Connected_4141;

            // Any first word other than 0 or 1 also falls back to "-".
            return "-";
        }
    }
}
