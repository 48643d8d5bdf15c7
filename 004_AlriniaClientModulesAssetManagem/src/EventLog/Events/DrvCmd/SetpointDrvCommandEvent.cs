using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.DrvCmd
{
    /// <summary>
    /// class to make an event distinctive from others easier.
    /// (special text / parameter interpretation)
    /// </summary>
    public class SetpointDrvCommandEvent : CommandValueEvent, IDrvCommandEvent
    {
        #region private fields

        private readonly DataObjectValueDrvCmd _dataObjectValueDrvCmd;

        #endregion

        /// <summary>
        /// Returns the command type of the command, which is stored in the command register.
        /// Normally IControls PC. Can be overwritten by derived event class.
        /// </summary>
        /// <value>The type of the command.</value>
        public virtual DrvCmdType CmdType => (DrvCmdType)Parameter[0];

        /// <summary>
        /// Returns the speed in revolutions per minute. (Only for existing analog I/O bits)
        /// Returns an empty string if no speed exists.
        /// </summary>
        /// <value>The revolutions per minute.</value>
        public virtual string RevolutionsPerMinute => string.Empty;

        /// <summary>
        /// Returns the name of the command, which is stored in the text manager.
        /// </summary>
        /// <value>The move command name.</value>
        public string MoveCommandName => DrvCmdTextResolver.GetText(CmdType);

        public SetpointDrvCommandEvent(EventLogEvent eventLogEvent,
            EvtClassNameResolver classNameNameResolver,
            DataDefinitionServiceRenlanix dataDefinitionService)
            : base(eventLogEvent, classNameNameResolver, dataDefinitionService)
        {
            // ProcData must be a DataObjectValueDrvCmd, or this cast throws.
            _dataObjectValueDrvCmd = (DataObjectValueDrvCmd)ProcData;

            DataType = DataTypeRenlanix.Analog;
            // The raw setpoint is the fourth parameter word.
            Value = Parameter[3];
            // Target is set before the raw position is written, so TargetPosition is read as a
            // target value.
            _dataObjectValueDrvCmd.Target = true;
            _dataObjectValueDrvCmd.TargetPositionRaw = Value;
            ValueString = _dataObjectValueDrvCmd.TargetPosition.ToString();
        }

        /// <summary>
        /// Resolves the parameter.
        /// </summary>
        /// <returns>Returns the parameter in a human readable form.</returns>
        protected override string GetParameter()
        {
            var stringBuilder = new global::System.Text.StringBuilder();
            var outText = $"{MoveCommandName}: {ValueString} %";
            stringBuilder.Append(outText).Append("; ")
                .Append(TextHelper.StatusHeader).Append(": ").Append(StatusText).Append("; ")
                .Append(TextHelper.StatusReasonHeader).Append(": ").Append(ReasonText);
            return stringBuilder.ToString();
        }
    }
}
