using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.DrvCmd
{
    /// <summary>
    /// class to make an event distinctive from others easier.
    /// (special text / parameter interpretation)
    /// </summary>
    public class SetpointDrvAnalogCommandEvent : SetpointDrvCommandEvent
    {
        /// <inheritdoc/>
        public override DrvCmdType CmdType => DrvCmdType.Setpoint;

        /// <inheritdoc/>
        public override string RevolutionsPerMinute => Parameter[4].ToString();

        /// <summary>
        /// Returns the direction of the setpoint value.
        /// </summary>
        /// <value>The direction.</value>
        public MoveDirection Direction => GetDirection(Parameter[0]);

        /// <summary>
        /// Returns true if the setpoint value is only temporarily for this command.
        /// </summary>
        /// <value><c>true</c> if temp. setpoint; otherwise, <c>false</c>.</value>
        public bool IsTemporarySetpoint => GetTemporarySetpointValue(Parameter[0]);

        /// <summary>
        /// DataType is set again after the base constructor has set it, so both constructors leave
        /// it analog.
        /// </summary>
        public SetpointDrvAnalogCommandEvent(EventLogEvent eventLogEvent,
            EvtClassNameResolver classNameNameResolver,
            DataDefinitionServiceRenlanix dataDefinitionService)
            : base(eventLogEvent, classNameNameResolver, dataDefinitionService)
        {
            DataType = DataTypeRenlanix.Analog;
        }

        /// <summary>
        /// Resolves the parameter.
        /// </summary>
        /// <returns>Returns the parameter in a human readable form.</returns>
        protected override string GetParameter()
        {
            var stringBuilder = new global::System.Text.StringBuilder();
            // ValueString holds the scaled target position from the base constructor, shown as a
            // percentage.
            var outText = $"{MoveCommandName}: {ValueString} %";
            stringBuilder.Append(outText).Append("; ")
                .Append(TextHelper.StatusHeader).Append(": ").Append(StatusText).Append("; ")
                .Append(TextHelper.StatusReasonHeader).Append(": ").Append(ReasonText);
            return stringBuilder.ToString();
        }

        private bool GetTemporarySetpointValue(ushort value)
        {
            // Bit 2 of the first parameter word marks a temporary setpoint; for example 0x04 gives
            // true.
            return ((value & 4) >> 2) > 0;
        }

        private static MoveDirection GetDirection(ushort value)
        {
            return (MoveDirection)((value & 24) >> 3);
        }
    }
}
