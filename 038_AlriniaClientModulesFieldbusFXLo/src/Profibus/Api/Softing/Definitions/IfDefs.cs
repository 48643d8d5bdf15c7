namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api.Softing.Definitions
{
    /// <summary>
    /// Byte and int codes for the PROFIBUS driver interface; several values repeat across groups,
    /// so a value alone does not identify its group.
    /// </summary>
    public static class IfDefs
    {
        /// <summary>
        /// Boolean as a byte: true has all bits set rather than being 1, so a test against PB_TRUE
        /// fails for 0x01.
        /// </summary>
        public const byte PB_TRUE = 0xFF;
        public const byte PB_FALSE = 0x00;

        /// <summary>
        /// Grouped by DP, FDL, FMS and basic use rather than by value: DEVICE_DP_MSAC is 0x09,
        /// above DEVICE_BASIC_MANAGEMENT at 0x08.
        /// </summary>
        public const int DEVICE_DP_MANAGEMENT = 0x01;    // management interface for DP
        public const int DEVICE_DP_SERVICE = 0x02;       // connectionless DP services
        public const int DEVICE_DP_SLAVE_DATA = 0x03;    // SAP 58 : I/O data interface (not avail. for CIF50-PB/104-PB)
        public const int DEVICE_DP_MSAC = 0x09;          // SAP 58 : C2 master class 2
        public const int DEVICE_FDL_MANAGEMENT = 0x04;   // interface to manage the module within PROFIBUS FDL environment
        public const int DEVICE_FDL_SAP = 0x05;          // FDL service interface
        public const int DEVICE_FMS_MANAGEMENT = 0x06;   // management interface for FMS
        public const int DEVICE_FMS_CR = 0x07;           // FMS connection related services
        public const int DEVICE_BASIC_MANAGEMENT = 0x08; // basic device and firmware calls

        /// <summary>
        /// Each request IRQ has its code in the high nibble and its acknowledge in the low nibble,
        /// e.g. 0xF0 with 0x0F and 0xE0 with 0x0E.
        /// </summary>
        public const int REQ_IRQ = 0xF0; // interrupt number for signalling request by the user to the device
        public const int ACK_IRQ = 0x0F; // interrupt number for acknowlegde request by the device

        public const int DP_SLAVE_IO_REQ_IRQ = 0xE0; // for COM-PA: interrupt number for signalling request by the user (write Activity Image[]) to the device
        public const int DP_SLAVE_IO_ACK_IRQ = 0x0E; // for COM-PA: interrupt number for acknowlegde request by the device
        public const int DP_DATA_STOP_REQ_IRQ = 0xD0;  // for COM-LM: interrupt number for signalling request by the user (stop Data_Exchange) to the device
        public const int DP_DATA_STOP_ACK_IRQ = 0x0D;  // for COM-LM: interrupt number for acknowlegde request by the device // former DP_DATA_SOT_ACK_IRQ
        public const int TRC_REQ_IRQ = 0xC0; // interrupt number for signalling request by the user (trace data request via DATA_EXCH_CON) to the device
        public const int TRC_ACK_IRQ = 0x0C; // interrupt number for acknowlegde request by the device
        public const int EXCEPTION_REQ_IRQ = 0xB0; // EXCEPTION INTERFACE: used to reset the RESET_OCC flag for COM PA
        public const int EXCEPTION_ACK_IRQ = 0x0B; // EXCEPTION INTERFACE: Processing the Reset in the Exception Resp.
        public const int DPS_SLAVE_INP_REQ_IRQ = 0xA0; // Register Acknowledge Interrupt Enable for DPSmodules
        public const int DPS_SLAVE_INP_ACK_IRQ = 0x0A; // Register Acknowledge Interrupt Enable for DPSmodules
        public const int DPS_SLAVE_OUTP_REQ_IRQ = 0x90; // Register Acknowledge Interrupt Enable for DPSmodules
        public const int DPS_SLAVE_OUTP_ACK_IRQ = 0x09; // Register Acknowledge Interrupt Enable for DPSmodules

        /// <summary>
        /// 1 when something was received, 0 when nothing was.
        /// </summary>
        public const int CON_IND_RECEIVED = 1;
        public const int NO_CON_IND_RECEIVED = 0;

        /// <summary>
        /// Success is zero, the same value as POS, so a zero result reads as both OK and positive.
        /// </summary>
        public const int E_OK = 0; // successful execution

        public const int NEG = 1;
        public const int POS = 0;

        public const int LOW = 0;
        public const int HIGH = 1;

        /// <summary>
        /// Kinds of service, numbered 0 to 4 in the listed order.
        /// </summary>
        public const int REQ = 0;
        public const int CON = 1;
        public const int IND = 2;
        public const int RES = 3;
        public const int RET = 4;

        // service protocol types
        public const int USR = 0;
        public const int FMS = 1;
        public const int LLI = 2;
        public const int FDL = 3;
        public const int FM7 = 4; // FMS on UART 
        public const int FMB = 5; // FMS on HSA  
        public const int FMS_USR = 6; // user defined FMS on UART/HSM8 (cyclic data exchange etc.)
        public const int FM7_USR = 7; // user defined FMS on UART via Main Processor MPC
        public const int FMB_USR = 8; // user defined FMS on HSM8/SM
        public const int DPS = 9; // virtual slave
        public const int DPS_USR = 10; // user defined additional services (slave)
        public const int DP = 11; // Distributed I/L O master DP-V0
        public const int DP_USR = 12; // user defined additional services (master), also V1/C1, C2
        public const int FDLIF = 13; // FDL protocol
        public const int FDLIF_USR = 14; // user defined additional services (FDL)

        // address areas
        public const int PAPI = 240; // access to device specific code

        // bus parameter addr_type 
        public const int FMA7 = 4; // reserved for FMS on FELDMUX
        /// <summary>
        /// FMA2 repeats FMB's 5, as FMA7 repeats FM7's 4 and FMA7_USR repeats FM7_USR's 7.
        /// </summary>
        public const int FMA2 = 5; // reserved for FMS on SIM

        // user profiles
        public const int FMA7_USR = 7;

        // profile identifier for IDENTIFY_IMAGE
        public const int ID_DP_SLAVE_IO_IMAGE = 0x80;
        public const int ID_DP_STATUS_IMAGE = 0x81;
        public const int ID_DP_SLAVE_IO_CONFIG_IMAGE = 0x82;
        /// <summary>
        /// 0x8x identifiers name DP images and 0x9x identifiers name DPS slave images.
        /// </summary>
        public const int ID_DPS_SLAVE_INPUT_IMAGE = 0x90;
        public const int ID_DPS_SLAVE_OUTPUT_IMAGE = 0x91;
        /// <summary>
        /// 0xFx identifiers cover device-wide images: exception, firmware version, serial number
        /// and trace.
        /// </summary>
        public const int ID_EXCEPTION_IMAGE = 0xF0;
        public const int ID_FW_VERS_IMAGE = 0xF1;
        public const int ID_SERIAL_DEVICE_NUMBER = 0xF2;
        public const int ID_TRACE_IMAGE = 0xF3;       // for CIF104
        /// <summary>
        /// Zero ends a data description list, and no image identifier above is zero.
        /// </summary>
        public const int EOF_DATA_DESCR_LIST = 0;
    }

}
