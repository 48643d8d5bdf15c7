/*
 * Lists the groups an event-log entry can fall into. Each member except None carries a TextId
 * attribute whose key selects the localized label for that group.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Text;



namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main
{
    /// <summary>
    /// Enumeration to define the EventGroups
    /// </summary>
    public enum EventGroups
    {
        /// <summary>
        /// None has no TextId, so it has no label of its own; as the first member it is the default
        /// value 0.
        /// </summary>
        None, 

        [TextId("T_EventLogViewerNeu_Commands_4272")]
        Command,
        
        [TextId("T_Global_Warning_3914")]
        Warning,
        
        [TextId("T_Global_Error_3490")]
        Error,
       
        [TextId("T_EventLogViewerNeu_Service_4275")]
        Service,

        [TextId("T_EventLogViewerNeu_Reserved_4276")]
        Reserved,

        [TextId("T_EventLogViewerNeu_Customer_4277")]
        Customer,

        [TextId("T_EventLogViewerNeu_Safety_4278")]
        Safety,

        [TextId("T_NotReadyRemote")]
        NotReadyRemote,

        [TextId("T_Journal_Signals_487")]
        Reports
    }
}
