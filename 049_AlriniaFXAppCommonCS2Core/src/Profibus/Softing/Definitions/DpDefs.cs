// *****************************************************
// Header DpDefs.h
// Topic Definitions for DPtGII driver
// *****************************************************
namespace Alrinia.FX.App.Common.CS2.Core.Profibus.Softing.Definitions
{
    public static class DpDefs
    {
        /// <summary>
        /// Station addresses run from 0 to 127. 127 is both the station count limit and the global
        /// (broadcast) address, so slave addresses stop at 125 and 126 is kept for unaddressed
        /// slaves.
        /// </summary>
        public const int DP_MAX_NUMBER_STATIONS = 127;         // maximum number of stations on the bus
        public const int DP_MAX_NUMBER_SLAVES = 125;           // maximum number of slave stations on the bus
        public const int DP_GLOBAL_STATION_ADDRESS = 127;      // global station address of the bus
        public const int DP_DEFAULT_SLAVE_ADDRESS = 126;       // all slaves with that address
        public const int DP_NO_MASTER_ADDRESS = 255;           // undefined master address  
        public const int DP_MAX_SLAVE_ADDRESS = 125;           // maximum address of a slave
        
        
        public const int DP_MAX_TELEGRAM_LEN = 244;      // maximum telegram length 

        
        // Length of service specific data (in bytes, excluding service primitive and priority)
        public const int DP_STATUS_INFO_LEN = 128;
        public const int DP_MASTER_USER_DATA_LEN = 34;
        public const int DP_MASTER_CLASS2_NAME_LEN = 32;
        public const int DP_MIN_SLAVE_DIAG_LEN = 6;     // at least 6 bytes diag data
        public const int DP_MIN_PRM_DATA_LEN = 9;       // at least 9 bytes prm data
        public const int DP_MIN_CFG_DATA_LEN = 3;       // at least one module (n. prod output bytes, n. prod input words, module flags = 3 bytes)
        public const int DP_MIN_SLAVE_PARA_LEN = 32;    // min 15 byte slave related parameters + 17 byte hard coded module configuration
        public const int DP_MIN_BUS_PARA_LEN = 66;      // at least 66 bytes bus parameters
        public const int DP_MAX_SLAVE_DIAG_DATA_LEN = 244;
        /// <summary>
        /// Master diagnosis data is kept 2 bytes below the 244-byte telegram limit: 244 - 2 = 242.
        /// </summary>
        public const int DP_MAX_MASTER_DIAG_DATA_LEN = 242; // 2 additional bytes max boundary index
        /// <summary>
        /// Extended diagnosis is the slave diagnosis area minus the fixed leading diagnosis bytes:
        /// 244 - 6 = 238.
        /// </summary>
        public const int DP_MAX_EXT_DIAG_DATA_LEN = 238;

        // additions for PROFIBUS DP
        public const int DP_MAX_OUTPUT_DATA_LEN = 244;        // GT3: not specified 
        public const int DP_MAX_INPUT_DATA_LEN = 244;         // GT3: not specified 
        public const int DP_MAX_PRM_DATA_LEN = 244;           // GT3: not specified 
        public const int DP_MAX_CFG_DATA_LEN = 244;           // GT3: not specified 
        /// <summary>
        /// This is exactly twice the 244-byte data limit (2 x 244 = 492), so it is larger than any
        /// single telegram.
        /// </summary>
        public const int DP_MAX_AAT_DATA_LEN = 492;
        /// <summary>
        /// User parameter data is the 244-byte parameter limit minus the 10 default bytes, giving
        /// 234.
        /// </summary>
        public const int DP_MAX_USER_PRM_DATA_LEN = 234;      // 244 - 10 default bytes
        public const int DP_MAX_DOWNLOAD_DATA_LEN = 240;      // GT3: not specified 
        public const int DP_MAX_UPLOAD_DATA_LEN = 240;        // GT3: not specified 
        public const int DP_MAX_REM_SLAVE_DATA_LEN = 238;     
        public const int DP_MAX_SLAVE_USER_DATA_LEN = 65470;  // GT3: Multi-Peripheral-Services
        public const int DP_MAX_MASTER_USER_DATA_LEN = 65470; // GT3: Multi-Peripheral-Services

        // since V2.0
        public const int DP_MAX_SET_BUSPARAMETER_LEN = 196;

        // since V3.0
        public const int DP_MAX_MSAC2_DATA_LEN = 220;

        // Service primitives of the master
        public const int DP_SERVICE_USIF = 0x80;           // usIF call
        /// <summary>
        /// The high bits select the service class. 0x80 marks calls handled by the interface
        /// itself, and 0x60, 0x40 and 0x20 under it pick the group, so SERV = 0xE0, SCHED = 0xC0
        /// and SLAVE = 0xA0.
        /// </summary>
        public const int DP_SERVICE_DDLM = 0x00;           // based on DDLM
        public const int DP_SERVICE_SERV = (0x80 + 0x60);  // master service primitive
        public const int DP_SERVICE_SCHED = (0x80 + 0x40); // scheduler
        public const int DP_SERVICE_SLAVE = (0x80 + 0x20); // slave service
        public const int DP_SERVICE_MM = 0x60;             // master management
        public const int DP_SERVICE_MSAC2 = 0x40;          // master class 2

        // Local services of GT3
        public const int DP_DOWNLOAD_LOC = DP_SERVICE_SERV + 1;
        public const int DP_UPLOAD_LOC = DP_SERVICE_SERV + 2;
        public const int DP_START_SEQ_LOC = DP_SERVICE_SERV + 3;
        public const int DP_END_SEQ_LOC = DP_SERVICE_SERV + 4;
        public const int DP_GET_SLAVE_DIAG = DP_SERVICE_SERV + 5;
        public const int DP_SET_PRM_LOC = DP_SERVICE_SERV + 6;
        public const int DP_GET_MASTER_DIAG_LOC = DP_SERVICE_SERV + 7;
        public const int DP_GET_SLAVE_PARAM = DP_SERVICE_SERV + 8;
        public const int DP_SET_BUSPARAMETER = DP_SERVICE_SERV + 9;
        public const int DP_SET_MASTER_PARAM = DP_SERVICE_SERV + 10;

        // DP master 'pseudo' services
        public const int DP_INIT_MASTER = DP_SERVICE_SCHED + 1;     // assign master
        public const int DP_ACT_PARAM_LOC = DP_SERVICE_SCHED + 2;   // Set for "Auto Get Slave Parameters"
        public const int DP_DATA_TRANSFER = DP_SERVICE_SCHED + 3;   // start DataTransfer
        public const int DP_EXIT_MASTER = DP_SERVICE_SCHED + 4;     // exit master communication
        public const int DP_CONFIGURATION = DP_SERVICE_SCHED + 5;   // start configuration
        public const int DP_TERMINATION = DP_SERVICE_SCHED + 6;     // stop all communication


        // service function codes of DP
        public const int DP_SET_PRM = 0;
        public const int DP_CHK_CFG = 1;
        public const int DP_GET_CFG = 2;
        public const int DP_SLAVE_DIAG = 3;
        public const int DP_RD_INP = 4;
        public const int DP_RD_OUTP = 5;
        public const int DP_DATA_EXCHANGE = 6;
        public const int DP_SET_SLAVE_ADD = 7;

        /// <summary>
        /// Each management code is 0x60 + 8 + a DP function code, so DP_DOWNLOAD = 0x68 and
        /// DP_ACT_PARA_BRCT = 0x6F.
        /// </summary>
        public const int DP_DOWNLOAD = DP_SERVICE_MM + 8 + DP_SET_PRM;
        public const int DP_UPLOAD = DP_SERVICE_MM + 8 + DP_CHK_CFG;
        public const int DP_START_SEQ = DP_SERVICE_MM + 8 + DP_GET_CFG;
        public const int DP_END_SEQ = DP_SERVICE_MM + 8 + DP_SLAVE_DIAG;
        public const int DP_ACT_PARAM = DP_SERVICE_MM + 8 + DP_RD_INP;
        public const int DP_GET_MASTER_DIAG = DP_SERVICE_MM + 8 + DP_RD_OUTP;
        /// <summary>
        /// This one does not add DP_SERVICE_MM: 6 + 8 = 14, which keeps it outside the 0x68 to 0x6F
        /// block.
        /// </summary>
        public const int DP_GLOBAL_CONTROL = DP_DATA_EXCHANGE + 8;
        public const int DP_ACT_PARA_BRCT = DP_SERVICE_MM + 8 + DP_SET_SLAVE_ADD;
        
        public const int DP_FAULT = 16;
        /// <summary>
        /// These codes share the 0x40 base with DP_SERVICE_MSAC2 (0x40 to 0x44).
        /// </summary>
        public const int DP_INITIATE = 0x40;
        public const int DP_ABORT = 0x40 + 1;
        public const int DP_READ = 0x40 + 2;
        public const int DP_WRITE = 0x40 + 3;
        public const int DP_DATA_TRANSPORT = 0x40 + 4;

        public const int DP_AUTO_GET_MASTER_DIAG = 0x80;
        /* used to control cyclic upload and download procedures      */
        public const int DP_AUTO_UPLOAD_DOWNLOAD_SEQ = 0x40;
        public const int DP_AUTO_ACT_PARAM = 0x20;
        /// <summary>
        /// This value combines the three automatic flags above: 0x80 | 0x40 | 0x20 = 0xE0.
        /// </summary>
        public const int DP_AUTO_REMOTE_SERVICES = (DP_AUTO_GET_MASTER_DIAG | DP_AUTO_UPLOAD_DOWNLOAD_SEQ | DP_AUTO_ACT_PARAM);

        /// <summary>
        /// This is zero, so it sets none of the automatic flags.
        /// </summary>
        public const int DP_USER_REMOTE_SERVICES = DP_SERVICE_DDLM;

        /* Command read_status - states											*/
        public const int DP_AAM_ARRAY = 0;                    /* arrays of status							*/
        public const int DP_AAM_DEFINED = 1;                  /* tree of definitions						*/
        public const int DP_AAM_COMPACT = 2;                  /* byte array and part list                 */
        public const int DP_AAM_IO_BLOCKS = 3;                /* IO data blocks in byte array             */

        /* Slave status  bits   (Bit mask)						*/
        public const int DP_SL_ACTIVE = 0x80;          /* slave active / inactive	*/
        public const int DP_SL_NEW_PRM = 0x40;          /* new parameter set		*/
        public const int DP_SL_FAIL_SAFE = 0x20;          /* fail safe				*/
        /// <summary>
        /// This value covers exactly the three status bits above: 0x80 | 0x40 | 0x20 = 0xE0.
        /// </summary>
        public const int DP_SL_FLAGS = 0xE0;

        /* Selector for 'Read Status'  */
        public const int DP_BP_ERROR_ACTION = 0x80;
        public const int DP_BP_FLAGS = 0x80;

        public const int DP_SLAVE_TYPE_DP = 0;

        /* Slave parameter bits															*/
        public const int DP_PRM_LOCK_REQ = 0x80;        /* lock on		*/
        public const int DP_PRM_UNLOCK_REQ = 0x40;        /* lock off		*/
        public const int DP_PRM_SYNC_REQ = 0x20;        /* sync on		*/
        public const int DP_PRM_FREEZE_REQ = 0x10;        /* freeze on	*/
        public const int DP_PRM_WD_ON = 0x08;        /* watchdog on	*/
        /// <summary>
        /// This value covers the five request bits above: 0x80 | 0x40 | 0x20 | 0x10 | 0x08 = 0xF8.
        /// </summary>
        public const int DP_PRM_STATION_STATUS = 0xF8;

        /* global control function bits													*/
        public const int DP_CONTROL_SYNC = 0x20;  /* sync					*/
        public const int DP_CONTROL_UNSYNC = 0x10;  /* unsync					*/
        public const int DP_CONTROL_FREEZE = 0x08;  /* freeze					*/
        public const int DP_CONTROL_UNFREEZE = 0x04;  /* unfreeze				*/
        public const int DP_CONTROL_CLEAR_DATA = 0x02;  /* clear data				*/
        /// <summary>
        /// The mask covers sync, unsync, freeze, unfreeze and clear data: 0x20 | 0x10 | 0x08 | 0x04
        /// | 0x02 = 0x3E. Bit 0 is left out.
        /// </summary>
        public const int DP_CONTROL_COMMAND = 0x3E;  /* control command mask	*/


        /* special data area types			*/
        public const int DP_AREA_SLAVE_PARAM = 0;
        /// <summary>
        /// Area numbers 0 to 126 can carry a station address, and 127 and up are special areas.
        /// </summary>
        public const int DP_AREA_BUS_PARAM = 127;
        public const int DP_AREA_SET_MODE = 128;
        public const int DP_AREA_STAT_COUNT = 129;
        public const int DP_AREA_NO_PROTECTION = 255;

        /* slave activation / deactivation		*/
        public const int DP_SLAVE_ACTIVATE = 0x80;
        public const int DP_SLAVE_DEACTIVATE = 0x00;

        public const int DP_BUS_PAR_ACTIVATE = 0xFF;

        /* operation modes             */
        public const int DP_OP_MODE_OFFLINE = 0x00;
        public const int DP_OP_MODE_STOP = 0x40;
        public const int DP_OP_MODE_CLEAR = 0x80;
        /// <summary>
        /// Each redundant mode is its base mode with bit 0 set: 0x80 becomes 0x81, and 0xC0 becomes
        /// 0xC1.
        /// </summary>
        public const int DP_OP_MODE_RED_CLEAR = 0x81;
        public const int DP_OP_MODE_OPERATE = 0xC0;
        public const int DP_OP_MODE_RED_OPERATE = 0xC1;

        /* diagnose area types */
        public const int DP_DIAG_SLAVE_DATA = 0;
        public const int DP_DIAG_SYSTEM_DIAGNOSTIC = 126;
        public const int DP_DIAG_MASTER_STATUS = 127;
        public const int DP_DIAG_DATA_TRANSFER_LIST = 128;




        /* service data area types */
        public const int DP_SLAVE_PARAM_HEADER = 1;
        public const int DP_SLAVE_PARAM_PRM_DATA = 2;
        public const int DP_SLAVE_PARAM_CFG_DATA = 3;
        public const int DP_SLAVE_PARAM_AAT_DATA = 4;
        public const int DP_SLAVE_PARAM_USER_DATA = 5;
        public const int DP_SLAVE_PARAM_SLAVE_INFO = 6;
        public const int DP_SLAVE_PARAM_SYS_INFO = 7;
        public const int DP_SLAVE_PARAM_FLUSH_DIAG = 8;

        /* value for byte DP_SLAVE_PARAM_SLAVE_INFO (high byte member ident_low) to indicate that
          ident number must be set ( see GW_DP_SLAVE_PARAM_DEF ) */
        public const int DP_SET_IDENT_NUMBER = 0;


        /* Diag byte 1 */
        public const int DP_DIAG_1_MASTER_LOCK = 0x80;
        public const int DP_DIAG_1_PRM_FAULT = 0x40;
        public const int DP_DIAG_1_INVALID_SLAVE_RES = 0x20;
        public const int DP_DIAG_1_NOT_SUPPORTED = 0x10;
        public const int DP_DIAG_1_EXT_DIAG = 0x08;
        public const int DP_DIAG_1_CFG_FAULT = 0x04;
        public const int DP_DIAG_1_STATION_NOT_READY = 0x02;
        public const int DP_DIAG_1_STATION_NON_EXISTENT = 0x01;

        public const int DP_DIAG_1_STATUS = 0xFF;
        /* Diag byte 2 */
        public const int DP_DIAG_2_DEACTIVATED = 0x80;
        public const int DP_DIAG_2_SYNC_MODE = 0x20;
        public const int DP_DIAG_2_FREEZE_MODE = 0x10;
        public const int DP_DIAG_2_WD_ON = 0x08;
        public const int DP_DIAG_2_DEFAULT = 0x04;
        public const int DP_DIAG_2_STAT_DIAG = 0x02;
        public const int DP_DIAG_2_PRM_REQ = 0x01;

        /// <summary>
        /// This mask selects 0x80 | 0x20 | 0x10 | 0x08 | 0x01 = 0xB9. It leaves out DEFAULT (0x04)
        /// and STAT_DIAG (0x02), and bit 0x40 has no name here.
        /// </summary>
        public const int DP_DIAG_2_STATUS = 0xB9;
        /* Diag byte 3 */
        public const int DP_DIAG_3_EXT_DIAG_OVERFLOW = 0x80;

        public const int DP_DIAG_3_STATUS = 0x80;

        /// <summary>
        /// This negative value cannot be any diagnosis byte, so it can be returned in place of a
        /// byte.
        /// </summary>
        public const int DP_SLAVE_DIAG_OVERFLOW = -1;
        /// <summary>
        /// This value is bit 0x01 of diagnosis byte 1 shifted into the high byte (0x01 &lt;&lt; 8),
        /// so it can be tested in a 16-bit word built from two diagnosis bytes.
        /// </summary>
        public const int DP_STATION_NON_EXISTENT = 0x0100;
        /// <summary>
        /// This value is bit 0x20 of diagnosis byte 1 shifted into the high byte (0x20 &lt;&lt; 8 =
        /// 0x2000).
        /// </summary>
        public const int DP_INVALID_SLAVE_RESPONSE = 0x2000;


        /* Diag slave station status */
        public const int DP_STATE_STATION_TYPE = 0x80;
        public const int DP_STATE_MASTER_STATION = 0x80;
        public const int DP_STATE_SLAVE_STATION = 0x00;

        /* Diag master status */
        public const int DP_STATE_SLAVE_DIAG_DATA = 0x02;
        /// <summary>
        /// The two names in each of these pairs share a value. Which one applies depends on whether
        /// the station is a slave or a master.
        /// </summary>
        public const int DP_STATE_MASTER_DIAG_DATA = 0x02;

        public const int DP_STATE_SLAVE_ERROR = 0x01;
        public const int DP_STATE_MASTER_UP_DOWN_LOAD = 0x01;

        public const int DP_KBAUD_9_6 = 0;
        public const int DP_KBAUD_19_2 = 1;
        /// <summary>
        /// These codes do not follow the baud rate order: 45.45 kbaud is code 11, between 19.2
        /// (code 1) and 93.75 (code 2). The MBAUD names are the same codes as the matching KBAUD
        /// names.
        /// </summary>
        public const int DP_KBAUD_45_45 = 11;
        public const int DP_KBAUD_93_75 = 2;
        public const int DP_KBAUD_187_5 = 3;
        public const int DP_KBAUD_500 = 4;
        public const int DP_KBAUD_750 = 5;
        public const int DP_KBAUD_1500 = 6;
        public const int DP_MBAUD_1_5 = 6;
        public const int DP_KBAUD_3000 = 7;
        public const int DP_MBAUD_3 = 7;
        public const int DP_KBAUD_6000 = 8;
        public const int DP_MBAUD_6 = 8;
        public const int DP_KBAUD_12000 = 9;
        public const int DP_MBAUD_12 = 9;
    }

}
