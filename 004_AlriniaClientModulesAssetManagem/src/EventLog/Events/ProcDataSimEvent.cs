/*
 * Interprets a process-data simulation event in which the code id names the simulation action, the
 * second parameter word gives a data object type and the first word gives that object's numeric
 * id. The id is turned into a name by the converter that matches the type. The name PZD_0 is
 * treated as no object and leaves DoorsId empty. The data text then shows the name with its
 * localized text, or nothing when there is no object.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using System;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events
{
    public class ProcDataSimEvent : EventBase
    {
        private enum ProcDataSimAction : ushort
        {
            SimGlobalOn = 0,
            SimGlobalOff = 1,
            GetStatusGlobal = 2,
            SimSingleProcDataOn = 3,
            SimSingleProcDataOff = 4,
            GetStatusSingleProcData = 5,
            UpdateSingleProcData = 6,
            UpdateAndTriggerSingleProcData = 7,
            SimTrigger = 8,
            SetTriggerDelay = 9,
            SimAllOn = 10,
            SimAllOff = 11,
            Nop = 12,
        }


        /// <summary>
        /// Converted name that stands for no data object, so it is not kept as DoorsId.
        /// </summary>
        private const string NoDataObjectID = "PZD_0";

        public DataObjectType DataObjectType { get; }

        public string DoorsId { get; } = string.Empty;

        public ProcDataSimEvent(EventLogEvent message, EvtClassNameResolver resolver, ProductType deviceIdentType)
            : base(message, resolver, deviceIdentType)
        {
            // Reading the type first validates that at least two parameter words exist, because
            // GetDoorsId indexes the first word before its own type lookup runs.
            DataObjectType = GetDataObjectType(message);

            var doorsId = GetDoorsId(message);
            // A type other than the four handled in ConvertToDoorsId makes construction throw
            // ArgumentOutOfRangeException.
            if (!doorsId.Equals(NoDataObjectID))
            {
                DoorsId = doorsId;
            }
        }

        protected override string GetCodeIdText()
        {
            // Codes 0 to 12 each map to one action text, and any other code gives an empty text.
            switch (CodeId)
            {
                case 0:
                    return TextHelper.SimGlobalOnText;
                case 1:
                    return TextHelper.SimGlobalOffText;
                case 2:
                    return TextHelper.GetStatusGlobalText;
                case 3:
                    return TextHelper.SimSinglePorcDataText;
                case 4:
                    return TextHelper.SimSingleProcDataOffText;
                case 5:
                    return TextHelper.GetStatusSingleProcDataText;
                case 6:
                    return TextHelper.UpdateSingleProcDataText;
                case 7:
                    return TextHelper.UpdateAndTriggerSingleProcDataText;
                case 8:
                    return TextHelper.SimTriggerText;
                case 9:
                    return TextHelper.SetTriggerDelayText;
                case 10:
                    return TextHelper.SimAllOnText;
                case 11:
                    return TextHelper.SimAllOffText;
                case 12:
                    return TextHelper.NopText;
                default:
                    return string.Empty;
            }
        }

        protected override string GetParameter()
        {
            // Empty when the converted name was PZD_0, so no localization lookup is made.
            if (string.IsNullOrEmpty(DoorsId))
            {
                return string.Empty;
            }

            var doorsIdTextValue = LocalizationService.Instance.GetDataObjectText(DoorsId, TextType.Text, ProductType.GetAlternativeTextType()); 

            // The result has the form '<name> : <localized text>'.
            return DoorsId + " : " + doorsIdTextValue;
        }

        private static string GetDoorsId(EventLogEvent eventLogData)
        {
            // Reads the first parameter word as an unsigned 16-bit object id.
            var id = BitConverter.ToUInt16(BitConverter.GetBytes(eventLogData.Parameter[0]), 0);
            return ConvertToDoorsId(GetDataObjectType(eventLogData), id);
        }

        private static DataObjectType GetDataObjectType(EventLogEvent eventLogData)
        {
            if (eventLogData == null)
            {
                throw new ArgumentNullException("eventLogData");
            }

            // A missing array or fewer than two words means the type and the id cannot both be
            // read.
            if (eventLogData.Parameter == null || eventLogData.Parameter.Length < 2)
            {
                throw new ArgumentException("invalid message");
            }

            var typ = BitConverter.ToUInt16(BitConverter.GetBytes(eventLogData.Parameter[1]), 0);
            return (DataObjectType)typ;
        }

        private static string ConvertToDoorsId(DataObjectType dataObjectType, uint dataObjectId)
        {
            // Input and output process data share one name converter, while parameters and
            // channels each use their own.
            switch (dataObjectType)
            {
                case DataObjectType.ProcDataTVO:
                case DataObjectType.ProcDataTVI:
                    return new ProcDataNameConverter().ConvertFromAc2Name(dataObjectId);
                case DataObjectType.Parameter:
                    return new ParameterNameConverter().ConvertFromAc2Name(dataObjectId);
                case DataObjectType.Channel:
                    return new ChannelNameConverter().ConvertFromAc2Name(dataObjectId);
                default:
                    throw new ArgumentOutOfRangeException("dataObjectType");
            }
        }
    }
}
