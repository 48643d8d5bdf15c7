/*
 * Command-class events take their raw parameter array from the log entry and their procData object
 * from the data definition, looked up by the event's code id. The base class turns the status and
 * change reason into text through the shared TextHelper and the localization service.
 * CommandValueEvent reads value, status and reason from the first three parameters and sets the
 * value on the procData object to get its display string. GetParameter then joins these into one
 * text line.
 */
using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using System.Text;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using JetBrains.Annotations;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events
{
    /// <summary>
    /// Abstract class for events of the command evtClass.
    /// </summary>
    public abstract class CommandEvent : EventBase
    {
        /// <summary>
        /// Gets the status of the value.
        /// </summary>
        public EventStatus Status { get; protected set; }

        /// <summary>
        /// Contains the changed reason of the procData value.
        /// </summary>
        public ProcDataReasonEnum Reason { get; protected set; }

        /// <summary>
        /// Contains all event parameters as a ushort array.
        /// </summary>
        protected ushort[] Parameter { get; }

        /// <summary>
        /// Gets the procData object referenced by the event.
        /// </summary>
        protected DataObjectValue ProcData { get; }

        /// <summary>
        /// Text of the status.
        /// </summary>
        public string StatusText
        {
            get
            {
                // A status of zero gives the bad text and Good gives the good text; any other
                // status shows "-".
                if (Status == 0) { return TextHelper.StatusBad; }

                if (Status == EventStatus.Good) { return TextHelper.StatusGood; }

                return "-";
            }
        }

        /// <summary>
        /// Gets the text of the changed-reason of the procData value.
        /// </summary>
        public string ReasonText
        {
            get
            {
                // Any reason not listed below keeps this default text id.
                var txtId = "TXT_82";

                switch (Reason)
                {
                    case ProcDataReasonEnum.PDSR_APPL_ERROR:
                        txtId = "TXT_83";
                        break;
                    case ProcDataReasonEnum.PDSR_RUNTIME_ERROR:
                        txtId = "TXT_84";
                        break;
                    case ProcDataReasonEnum.PDSR_COMM_LOST:
                        txtId = "TXT_85";
                        break;
                    case ProcDataReasonEnum.PDSR_COMM_ESTABLISHED:
                        txtId = "TXT_86";
                        break;
                    case ProcDataReasonEnum.PDSR_INPUT_NOT_LINKED:
                        txtId = "TXT_87";
                        break;
                    case ProcDataReasonEnum.PDSR_SENSOR_FAILURE:
                        txtId = "TXT_88";
                        break;
                    case ProcDataReasonEnum.PDSR_OUT_OF_SERVICE:
                        txtId = "TXT_89";
                        break;
                    case ProcDataReasonEnum.PDSR_SIMULATION:
                        txtId = "TXT_90";
                        break;
                    case ProcDataReasonEnum.PDSR_INITIAL_VALUE:
                        txtId = "TXT_91";
                        break;
                    case ProcDataReasonEnum.PDSR_FAILSAFE_VALUE:
                        txtId = "TXT_92";
                        break;
                    case ProcDataReasonEnum.PDSR_CONFIRM_CASCADE:
                        txtId = "TXT_93";
                        break;
                    case ProcDataReasonEnum.PDSR_CASCADE_CONFIRMED:
                        txtId = "TXT_94";
                        break;
                    case ProcDataReasonEnum.PDSR_BAD_VALUE:
                        txtId = "TXT_95";
                        break;
                    case ProcDataReasonEnum.PDSR_NO_PRODUCER:
                        txtId = "TXT_96";
                        break;
                    case ProcDataReasonEnum.PDSR_NOT_PRODUCED:
                        txtId = "TXT_101";
                        break;
                    case ProcDataReasonEnum.PDSR_NOT_REFERENCED:
                        txtId = "TXT_102";
                        break;
                    case ProcDataReasonEnum.PDSR_CALIBRATION_ACTIVE:
                        txtId = "TXT_113";
                        break;
                    case ProcDataReasonEnum.PDSR_OUT_OF_RANGE:
                        txtId = "TXT_115";
                        break;
                    case ProcDataReasonEnum.PDSR_INVALID_COMMAND:
                        txtId = "TXT_116";
                        break;
                }
                // Resolves the text id through the localization service, using the product's
                // alternative text type.
                return LocalizationService.Instance.GetDataObjectText(txtId, TextType.Message, ProductType.GetAlternativeTextType());
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="eventLogEvent"></param>
        /// <param name="classNameNameResolver"></param>
        /// <param name="dataDefinitionService"></param>
        protected CommandEvent(EventLogEvent eventLogEvent, EvtClassNameResolver classNameNameResolver, [NotNull] DataDefinitionServiceRenlanix dataDefinitionService)
            : base(eventLogEvent, classNameNameResolver, dataDefinitionService.ProductVariant.ProductType)
        {
            if (eventLogEvent == null) { throw new ArgumentNullException(nameof(eventLogEvent)); }

            if (dataDefinitionService == null) { throw new ArgumentNullException(nameof(dataDefinitionService)); }

            // Holds the same array as the log event, not a copy.
            Parameter = eventLogEvent.Parameter;


            // Looks up the procData definition by CodeId and keeps the result of
            // CloneWithInitialProperties, so later value changes go to that result and not to the
            // repository entry.
            ProcData = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(CodeId, DataObjectType.ProcData).ValueAbstract.CloneWithInitialProperties(true);
        }

        protected override string GetCodeIdText()
        {
            // Falls back to the numeric code id when no procData object is held.
            if (ProcData == null)
            {
                return CodeId.ToString();
            }

            return LocalizationService.Instance.GetDataObjectText(ProcData.ID, TextType.Message, ProductType.GetAlternativeTextType());
        }
    }

    /// <summary>
    /// Command event that carries one value, in Parameter[0], plus a status and a change reason.
    /// </summary>
    public class CommandValueEvent : CommandEvent, IValueEvent
    {

        /// <summary>
        /// Gets the source value.
        /// </summary>
        public ushort Value { get; protected set; }

        /// <summary>
        /// Gets the normalized value.
        /// </summary>
        public double ValueNormalized { get; }

        /// <summary>
        /// Gets the data type of the event value.
        /// </summary>
        public DataTypeRenlanix DataType { get; protected set; }


        /// <summary>
        /// Contains the text of the procData value (with applying variable utf8 symbols of the value).
        /// </summary>
        public string ValueString { get; protected set; }


        /// <summary>
        /// Set only inside GetParameter, so it stays false until that method has run.
        /// </summary>
        public bool IsEnum{ get; protected set; }

        public CommandValueEvent(
            EventLogEvent eventLogEvent,

            EvtClassNameResolver classNameNameResolver, DataDefinitionServiceRenlanix dataDefinitionService)
            : base(eventLogEvent, classNameNameResolver, dataDefinitionService)
        {
            // The constructor expects at least three parameters: value, status and reason, in that
            // order.
            Value = Parameter[0];
            Status = (EventStatus)Parameter[1];
            // Only the low byte gives the reason. For example, a raw value of 0x0105 gives reason
            // 0x05.
            Reason = (ProcDataReasonEnum)(byte)Parameter[2];
            // The raw value is passed as a decimal string with the File origin, and the display
            // value is read straight after, so ValueString reflects this value.
            ProcData.SetValueBase(Value.ToString(), OriginOfValue.File);
            ValueString = ProcData.DisplayValue;
            // No scaling is applied: a raw value of 1200 gives 1200.0.
            ValueNormalized = Value;


        }

        protected override string GetParameter()
        {
            StringBuilder buf = new StringBuilder();

            var value = TextHelper.ValueHeader + ": " + ValueString;

            if (ProcData is DataObjectValueEnum)
            {
                IsEnum = true;
            }

            // Produces "value header: value; status header: status; reason header: reason", with
            // the headers taken from TextHelper.
            buf.Append(value)

                .Append("; ")
                .Append(TextHelper.StatusHeader)
                .Append(": ")
                .Append(StatusText)
                .Append("; ")
                .Append(TextHelper.StatusReasonHeader)
                .Append(": ")
                .Append(ReasonText);
          
            return buf.ToString();

        }

         


    }
}
