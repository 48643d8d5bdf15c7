/*
 * Turns an event class id into a localized class name. Ids 1 to 32 share one group text, 33 to 38
 * and 65535 each have their own text id, and any other id yields an empty text id.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events
{
    public class EvtClassNameResolver
    {
        public static string GetEvtClassTextId(int id)
        {
            if (id >= 1 && id < 33)
                return "T_EventLogText_Group_157";
            if (id == 33)
                return "T_EventLogText_Command_158";
            if (id == 34)
                return "T_EventLogText_Parameter_159";
            if (id == 35)
                return "T_EventLogText_Activation_160";
            if (id == 36)
                return "T_EventLogText_System_161";
            if (id == 37)
                return "T_EventLogText_ProcessDataSimulation_558";
            if (id == 38)
                return "T_TextHelper_AnalogCommand";
            if (id == 65535)
                return SoftwareTexts.T_EventLogViewerNeu_LastEvent_4267;

            return string.Empty;
        }

        public static string GetEvtClassText(int id)
        {
            // Group ids get their number appended so the 32 groups stay distinct, e.g. id 5 gives
            // the group text, a space and 5.
            if (id >= 1 && id < 33)
                return string.Format("{0} {1}", LocalizationService.Instance.GetText(GetEvtClassTextId(id)), id);

            return LocalizationService.Instance.GetText(GetEvtClassTextId(id));
        }
    }
}
