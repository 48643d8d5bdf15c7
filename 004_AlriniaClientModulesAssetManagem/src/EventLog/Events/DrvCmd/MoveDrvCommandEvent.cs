using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.DrvCmd
{
    /// <summary>
    /// The move commands window/relay, I-Controls PC, I-Controls HW.
    /// </summary>
    public class MoveDrvCommandEvent : CommandValueEvent, IDrvCommandEvent
    {
        /// <summary>
        /// Returns the name of the command, which is stored in the text manager.
        /// </summary>
        /// <value>The move command name.</value>
        public string MoveCommandName => DrvCmdTextResolver.GetText(CmdType);

        /// <summary>
        /// Returns the command type of the command, which is stored in the command register.
        /// </summary>
        /// <value>The type of the command.</value>
        public DrvCmdType CmdType => (DrvCmdType)Value;

        /// <summary>
        /// Returns the Speed in revolutions per minute.
        /// </summary>
        /// <value>The revolutions per minute.</value>
        public string RevolutionsPerMinute { get; protected set; }

        /// <summary>
        /// Value is not set here; derived classes or the base class must set it before CmdType is
        /// read.
        /// </summary>
        public MoveDrvCommandEvent(EventLogEvent eventLogEvent,
                                            EvtClassNameResolver classNameNameResolver,
                                            DataDefinitionServiceRenlanix dataDefinitionService) : base(eventLogEvent, classNameNameResolver, dataDefinitionService)
        {
        }

        /// <summary>
        /// Resolves the parameter.
        /// </summary>
        /// <returns>Returns the parameter in a human readable form.</returns>
        protected override string GetParameter()
        {
            var stringBuilder = new global::System.Text.StringBuilder();
            // Same layout as the analog variant, so both kinds of move command read alike in the
            // list.
            stringBuilder.Append(MoveCommandName).Append("; ")
                .Append(TextHelper.StatusHeader).Append(": ").Append(StatusText).Append("; ")
                .Append(TextHelper.StatusReasonHeader).Append(": ").Append(ReasonText);
            return stringBuilder.ToString();
        }
    }
}
