using System.Runtime.InteropServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// The field order and widths make up the marshaled layout. Mixed byte and ushort fields rely
    /// on default sequential packing, so adding or reordering fields shifts all later offsets. The
    /// byte counts (slave lengths, credits) are capped at 255.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TFmbSetConfigurationReq
    {
        public byte fms_active;
        public byte dp_active;
        public byte fdlif_active;
        public byte sm7_active;

        public ushort fdl_evt_receiver;             /* Absender-ID, zu der der Service-Prozess den SAP-Indikator zurueckschicken kann */

        public ushort data_buffer_length;           /* Gesamtgroesse des FMB-Datenpuffers */
        public ushort max_no_vfds;                  /* Max. Anzahl der VFD's */
        public ushort max_no_obj_descr;             /* Groestenidentifikation der buffer DpP_ObjectNames und DpP_ObjectExt */
        public byte max_obj_name_length;           /* Max. Anzahl der Objektnamenseintraege */
        public byte max_obj_ext_length;            /* Max. Anzahl der Objekterweiterungseintraege */

        public ushort max_no_fal_sdbs;              /* Anzahl der Subscriberlisten fuer FAL-Dienste */
        public ushort max_no_fdl_sdbs;              /* Anzahl der Subscriberlisten fuer Datenex. */

        public ushort max_no_data_buffer;           /* Anzahl der Datenbuffer fuer Datenex. */
        public ushort max_no_api_buffer;            /* Anzahl der API-Buffer fuer Datenex. */

        public ushort max_no_poll_entries;          /* Anzahl der Pollressourcen fuer Datenex. Eintraege nach Diensterbringung anwendbar */                      
        public ushort max_no_subscr_entries;        /* Anzahl der Subscriberlisten fuer Datenex. */

        public byte resrc_check;			        /* Resource- Check-Flags */ 
        public byte max_no_parallel_req;            /* Max. Anzahl paralleler FAL-Anforderungen */
        public byte max_no_parallel_ind;            /* Max. Anzahl paralleler FAL-Anzeigen */
        public byte dummy;				            /* Konfigurationsdaten DP-Master */

        public byte max_number_slaves;              /* Max. Anzahl anschlussfaehiger Slaves */
        public byte max_slave_output_len;	        /* Max. Ausgangslaenge eines Slaves in Bytes */
        public byte max_slave_input_len;	        /* Max. Eingangslaenge eines Slaves in Bytes */
        public byte max_slave_diag_len;	            /* Max. laenge der Slavediagnose in Bytes */
        public ushort max_slave_diag_entries;        /* Groestenvereinbarung der Diagnosepuffer eines Slaves */
        public ushort max_bus_para_len;		/* Max. Laenge des ext. Busparameter-Satzes in Bytes */
        public ushort max_slave_para_len;	/* Max. Laenge Slave-Upload/Download-Buffer in Bytes */

        /* FDL-Parameter: */
        public byte send_req_credits;               /* Anzahl der Anforderungsbetriebsmittel */
        public byte srd_req_credits;                /* Anzahl der srd-Anforderungsbetriebsmittel */
        public byte receive_credits;                /* Anzahl der Antwortbetriebsmittel */
        public byte max_no_resp_saps;               /* Max. Anzahl von Sende-/Empfangs-Ressourcen */
        public ushort reserved;
    }
}
