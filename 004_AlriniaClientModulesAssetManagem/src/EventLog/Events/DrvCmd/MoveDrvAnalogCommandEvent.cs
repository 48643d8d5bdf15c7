/*
 * Interprets an analog move-command event. The constructor takes the command code from the upper
 * bits of the first parameter word and the speed from the fifth word. The inherited CmdType and
 * MoveCommandName then turn that code into the command text used in the parameter string.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.DrvCmd
{
    /// <summary>
    /// class to make an event distinctive from others easier.
    /// (special text / parameter interpretation)
    /// </summary>
    public class MoveDrvAnalogCommandEvent : MoveDrvCommandEvent
    {
        public MoveDrvAnalogCommandEvent(EventLogEvent eventLogEvent,
            EvtClassNameResolver classNameNameResolver,
            DataDefinitionServiceRenlanix dataDefinitionService)
            : base(eventLogEvent, classNameNameResolver, dataDefinitionService)
        {
            // Dropping the low five bits leaves the code that the base CmdType casts to
            // DrvCmdType, e.g. 0x0064 (100) >> 5 gives 3.
            Value = (ushort)(Parameter[0] >> 5);
            // The speed is shown as the raw fifth parameter word in decimal.
            RevolutionsPerMinute = Parameter[4].ToString();
        }

        /// <summary>
        /// Resolves the parameter.
        /// </summary>
        /// <returns>Returns the parameter in a human readable form.</returns>
        protected override string GetParameter()
        {
            var stringBuilder = new global::System.Text.StringBuilder();
            // Joins command name, status and reason with "; " separators.
            stringBuilder.Append(MoveCommandName).Append("; ")
                .Append(TextHelper.StatusHeader).Append(": ").Append(StatusText).Append("; ")
                .Append(TextHelper.StatusReasonHeader).Append(": ").Append(ReasonText);
            return stringBuilder.ToString();
        }
    }
}
