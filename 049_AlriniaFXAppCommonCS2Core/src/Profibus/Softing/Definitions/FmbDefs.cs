namespace Alrinia.FX.App.Common.CS2.Core.Profibus.Softing.Definitions
{
  /// <summary>
  /// FMB_Defs summary description.
  /// Delivers definitions for FMB.DLL.
  ///
  /// Note:
  /// The term entity refers to PROFIBUS device, whereby the term requestor refers to PC or PLC.
  /// </summary>
  public static class FmbDefs
  {
    // **********************************************************************/
    // * service and communication definitions                             **/
    // **********************************************************************/

    /// <summary>
    /// type of service coding, FIELDBUS service primitive, fmsb_srv_indication / fmsb_srv_confirmation
    /// </summary>
    public const int FMB_SET_VALUE          = 15;
    /// <summary>
    /// FMB service numbers are not contiguous: 18 and 23 are absent and 16 is used. Look up each
    /// service by its name, not by its position.
    /// </summary>
    public const int FMB_READ_VALUE         = 16;
    public const int FMB_LSAP_STATUS        = 17;
    public const int FMB_FM2_EVENT          = 19;
    public const int FMB_RESET              = 20;
    public const int FMB_EXIT               = 21;
    public const int FMB_SET_BUSPARAMETER   = 22;
    public const int FMB_READ_BUSPARAMETER  = 24;
    public const int FMB_VALIDATE_MASTER    = 25;
    public const int FMB_GET_LIVE_LIST      = 26;
    public const int FMB_SET_CONFIGURATION  = 27;
    public const int FMB_EXCEPTION          = 28;
  
    /// <summary>
    /// ebps_baud baudByte
    /// bsc_type Baudrate
    /// </summary>
    public const int KBAUD_9_6      = 0;
    public const int KBAUD_19_2     = 1;
    public const int KBAUD_45_45    = 11;
    public const int KBAUD_93_75    = 2;
    public const int KBAUD_187_5    = 3;
    public const int KBAUD_500      = 4;
    public const int KBAUD_750      = 5;
    public const int MBAUD_1_5      = 6;
    public const int MBAUD_3        = 7;
    public const int MBAUD_6        = 8;
    public const int MBAUD_12       = 9;

    /// <summary>
    /// special baudrate value for autobaud detection
    /// </summary>
    public const int AUTO_BAUD      = (0xFF);

    
    /// <summary>
    /// The enumeration ebps_rc.
    /// </summary>
    public const int NO_REDUNDANCY  = 0;
    public const int BUS_A_HIGHPRIOR = 1;
    public const int BUS_B_HIGHPRIOR = 2;
    public const int REDUNDANCY     = 3;

    
    /// <summary>
    /// The enumeration ebps_ring.
    /// </summary>
    public const int IN_RING_DESIRED    = (0XFF);
    public const int NOT_IN_RING_DESIRED = 0;


    /// <summary>
    /// bei_bus_param_type
    /// </summary>
    public const int ID_TS              = 1;
    public const int ID_BAUD_RATE       = 2;
    public const int ID_MEDIUM_RED      = 3;
    public const int ID_HW_RELEASE      = 4;
    public const int ID_SW_RELEASE      = 5;
    public const int ID_TSL             = 6;
    public const int ID_MIN_TSDR        = 7;
    public const int ID_MAX_TSDR        = 8;
    public const int ID_TQUI            = 9;
    public const int ID_TSET            = 10;
    public const int ID_TTR             = 11;
    public const int ID_G               = 12;
    public const int ID_IN_RING_DESIRED = 13;
    public const int ID_HSA             = 14;
    public const int ID_MAX_RETRY_LIMIT = 15;
    public const int ID_TRR             = 16;
    public const int ID_LAS             = 17;
    public const int ID_GAPL            = 18;

    /// <summary>
    /// The IDs from 20 up are counters that can only be read, not set. Id 19 is not assigned.
    /// </summary>
    public const int ID_FRAME_SENT_COUNT = 20;   // may only be used with mfb_get_parameter
    public const int ID_RETRY_COUNT      = 21;   // may only be used with mfb_get_parameter
    public const int ID_SD_COUNT         = 22;   // may only be used with mfb_get_parameter
    public const int ID_SD_ERROR_COUNT   = 23;   // may only be used with mfb_get_parameter


    /// <summary>
    /// Definition of the FMB_FM2_EVENT fault reason
    /// mff_event_type
    /// </summary>
    public const int PASSIVE            = 0;
    /// <summary>
    /// The station states 0 to 3 and the fault reasons 1 to 6 overlap in value. Which field was
    /// read decides the meaning.
    /// </summary>
    public const int ACTIVE_NOT_READY   = 1;
    public const int ACTIVE_READY       = 2;
    public const int ACTIVE_IN_RING     = 3;

    /// <summary>
    /// These must stay equal to the FM2_* values in ErrDefs, which give 19 and 20 in hex as 0x13
    /// and 0x14.
    /// </summary>
    public const int FM2_FAULT_ADDRESS      = 1;
    public const int FM2_FAULT_PHY          = 2;
    public const int FM2_FAULT_TTO          = 3;
    public const int FM2_FAULT_SYN          = 4;
    public const int FM2_FAULT_OUT_OF_RING  = 5;
    public const int FM2_GAP_EVENT          = 6;
    public const int FM2_MAC_ERROR          = 19;
    public const int FM2_HW_ERROR           = 20;
  }
}
