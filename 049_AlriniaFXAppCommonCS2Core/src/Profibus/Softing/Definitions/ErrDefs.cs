/*
 * Collects the error, abort, reject and reason codes of a PROFIBUS interface as public integer
 * constants in a static class, grouped by the layer or message parameter that reports them; there
 * are no methods and no state. Many groups reuse the same small numbers, so a value names a
 * condition only together with the parameter it was read from. Several groups pack structure into
 * their bits: the abort byte splits into reason and instance bits, the FMS, FM7 and FMB main error
 * codes keep a category in the 0x100 digit, and the access error bytes keep a class in the upper
 * nibble. Because these are const fields, C# copies their values into every calling assembly at
 * compile time, so changing a value means rebuilding all callers.
 */
namespace Alrinia.FX.App.Common.CS2.Core.Profibus.Softing.Definitions
{
  /// <summary>
  /// ERR_Defs summary description.
  /// Delivers definitions for ERR.DLL.
  ///
  /// Note:
  /// The term entity refers to PROFIBUS device, whereby the term requestor refers to PC or PLC.
  /// </summary>
  public static class ErrDefs
  {
    // **********************************************************************/
    // * error level, module identifier and code definitions               **/
    // **********************************************************************/

    /// <summary>
    /// Define the Identifier of ABORT / REJECT location in the PROFIBUS entity
    /// Applic. abort reason codes returned in reason parameter of user abort message
    /// </summary>
    public const int USR_ABT_RC1 = 0x0;
    /// <summary>
    /// Each USR_ABT_RCn equals n minus one. The group runs 0x0 to 0x5, so RC1 is the zero value and
    /// RC6 is 0x5.
    /// </summary>
    public const int USR_ABT_RC2 = 0x1;
    public const int USR_ABT_RC3 = 0x2;
    public const int USR_ABT_RC4 = 0x3;
    public const int USR_ABT_RC5 = 0x4;
    public const int USR_ABT_RC6 = 0x5;

    /// <summary>
    /// Application abort reason codes in reason parameter of FMS ABORT indication
    /// generated on FMS level
    /// </summary>
    public const int FMS_ABT_RC1 = 0x0;
    /// <summary>
    /// FMS_ABT_RCn also equals n minus one, giving 0x0 to 0xC for RC1 to RC13. These values
    /// coincide with USR_ABT_RC1 to RC6, so only the parameter's source tells the two groups apart.
    /// </summary>
    public const int FMS_ABT_RC2 = 0x1;
    public const int FMS_ABT_RC3 = 0x2;
    public const int FMS_ABT_RC4 = 0x3;
    public const int FMS_ABT_RC5 = 0x4;
    public const int FMS_ABT_RC6 = 0x5;
    public const int FMS_ABT_RC7 = 0x6;
    public const int FMS_ABT_RC8 = 0x7;
    public const int FMS_ABT_RC9 = 0x8;
    public const int FMS_ABT_RC10 = 0x9;
    public const int FMS_ABT_RC11 = 0xA;
    public const int FMS_ABT_RC12 = 0xB;
    public const int FMS_ABT_RC13 = 0xC;

    /// <summary>
    /// FMS abort reason codes returned in reason parameter of user abort message
    /// </summary>
    public const int FM7_ABT_RC1 = 0x0;
    /// <summary>
    /// FM7_ABT_RCn equals n minus one as well, from 0x0 to 0xA, and it shares these numbers with
    /// the two groups above.
    /// </summary>
    public const int FM7_ABT_RC2 = 0x1;
    public const int FM7_ABT_RC3 = 0x2;
    public const int FM7_ABT_RC4 = 0x3;
    public const int FM7_ABT_RC5 = 0x4;
    public const int FM7_ABT_RC6 = 0x5;
    public const int FM7_ABT_RC7 = 0x6;
    public const int FM7_ABT_RC8 = 0x7;
    public const int FM7_ABT_RC9 = 0x8;
    public const int FM7_ABT_RC10 = 0x9;
    public const int FM7_ABT_RC11 = 0xA;

    /// <summary>
    /// FMS abort reason codes returned in reason parameter of user abort message
    /// generated on LLI level
    /// </summary>
    public const int LLI_ABT_RC1 = 0x00;
    /// <summary>
    /// LLI_ABT_RCn equals n minus one across 34 codes. For example, RC17 is 0x10 and RC34 is 0x21,
    /// so a raw value v maps back to the name suffix v plus one.
    /// </summary>
    public const int LLI_ABT_RC2 = 0x01;
    public const int LLI_ABT_RC3 = 0x02;
    public const int LLI_ABT_RC4 = 0x03;
    public const int LLI_ABT_RC5 = 0x04;
    public const int LLI_ABT_RC6 = 0x05;
    public const int LLI_ABT_RC7 = 0x06;
    public const int LLI_ABT_RC8 = 0x07;
    public const int LLI_ABT_RC9 = 0x08;
    public const int LLI_ABT_RC10 = 0x09;
    public const int LLI_ABT_RC11 = 0x0A;
    public const int LLI_ABT_RC12 = 0x0B;
    public const int LLI_ABT_RC13 = 0x0C;
    public const int LLI_ABT_RC14 = 0x0D;
    public const int LLI_ABT_RC15 = 0x0E;
    public const int LLI_ABT_RC16 = 0x0F;
    public const int LLI_ABT_RC17 = 0x10;
    public const int LLI_ABT_RC18 = 0x11;
    public const int LLI_ABT_RC19 = 0x12;
    public const int LLI_ABT_RC20 = 0x13;
    public const int LLI_ABT_RC21 = 0x14;
    public const int LLI_ABT_RC22 = 0x15;
    public const int LLI_ABT_RC23 = 0x16;
    public const int LLI_ABT_RC24 = 0x17;
    public const int LLI_ABT_RC25 = 0x18;
    public const int LLI_ABT_RC26 = 0x19;
    public const int LLI_ABT_RC27 = 0x1A;
    public const int LLI_ABT_RC28 = 0x1B;
    public const int LLI_ABT_RC29 = 0x1C;
    public const int LLI_ABT_RC30 = 0x1D;
    public const int LLI_ABT_RC31 = 0x1E;
    public const int LLI_ABT_RC32 = 0x1F;
    public const int LLI_ABT_RC33 = 0x20;
    public const int LLI_ABT_RC34 = 0x21;

    /// <summary>
    /// FMS abort reason codes in additional detail returned in reason parameter of 
    /// user abort message generated on LLI level
    /// </summary>
    public const int LLI_ABT_AD1 = 0x00;
    /// <summary>
    /// LLI_ABT_ADn equals n minus one, from 0x00 to 0x06. These are values of the additional
    /// detail, not of the reason itself, so one message can carry one code from each group.
    /// </summary>
    public const int LLI_ABT_AD2 = 0x01;
    public const int LLI_ABT_AD3 = 0x02;
    public const int LLI_ABT_AD4 = 0x03;
    public const int LLI_ABT_AD5 = 0x04;
    public const int LLI_ABT_AD6 = 0x05;
    public const int LLI_ABT_AD7 = 0x06;

    /// <summary>
    /// FDL Reject causes returned in reject indication parameter reason
    /// </summary>
    public const int FDL_ABT_UE = 0x01;
    /// <summary>
    /// FDL reject causes are not contiguous. They run 0x01 to 0x04, then 0x0C and 0x0D, then 0x10
    /// to 0x15, and a value in a gap, such as 0x05, matches no name here.
    /// </summary>
    public const int FDL_ABT_RR = 0x02;
    public const int FDL_ABT_RS = 0x03;
    public const int FDL_ABT_RA = 0x04;
    /// <summary>
    /// Here the group jumps from 0x04 to 0x0C. The same values and suffixes recur in DP_ABORT_FDL_*
    /// below.
    /// </summary>
    public const int FDL_ABT_RDL = 0x0C;
    public const int FDL_ABT_RDH = 0x0D;
    public const int FDL_ABT_LS = 0x10;
    public const int FDL_ABT_NA = 0x11;
    public const int FDL_ABT_DS = 0x12;
    public const int FDL_ABT_NO = 0x13;
    public const int FDL_ABT_LR = 0x14;
    public const int FDL_ABT_IV = 0x15;



    /// <summary>
    /// Define the Identifier of ABORT / REJECT location in the PROFIBUS entity
    /// Abort reason code returned in reason parameter of master DL-REJECT confirmation message / 
    /// Abort reason code depends on PROFIBUS data link control layer service
    /// </summary>
    public const int DP_ABORT_SUBNET_NO = 0x00;
    /// <summary>
    /// SUBNET values 0 to 2 take up only the two lowest bits. They are separate from the reason and
    /// instance masks that follow.
    /// </summary>
    public const int DP_ABORT_SUBNET_LOCAL = 0x01;
    public const int DP_ABORT_SUBNET_REMOTE = 0x02;

    /// <summary>
    /// Masks and values of the bit field ABORT_SUBNET
    /// </summary>
    public const int DP_ABORT_REASON_MASK = 0x3F;
    /// <summary>
    /// Together with DP_ABORT_REASON_MASK (0x3F, the low six bits), this upper two-bit mask covers
    /// the whole byte without overlap. For a byte b, b &amp; 0xC0 gives the instance and b &amp;
    /// 0x3F gives the reason number.
    /// </summary>
    public const int DP_ABORT_INSTANCE_MASK = 0xC0;
    /// <summary>
    /// An instance value of zero means that the upper two bits are clear. So every FDL reason code
    /// below, all of them at most 0x15, reads as instance FDL when masked.
    /// </summary>
    public const int DP_ABORT_INSTANCE_FDL = 0x00;
    /// <summary>
    /// This is bit 6 alone. The DDLM reason codes below have it set.
    /// </summary>
    public const int DP_ABORT_INSTANCE_DDLM = 0x40;
    /// <summary>
    /// This is bit 7 alone. No reason code in this file has bit 7 set, so the user instance has no
    /// named reasons here.
    /// </summary>
    public const int DP_ABORT_INSTANCE_USER = 0x80;

    /// <summary>
    /// Define the FDL abort reason code of the bit field ABORT_REASON
    /// </summary>
    public const int DP_ABORT_FDL_UE = 0x01;
    /// <summary>
    /// Wherever a suffix also appears in FDL_ABT_*, the value is the same, for example UE 0x01 and
    /// IV 0x15. Unlike FDL_ABT_*, this group has no RA but adds NR and DH.
    /// </summary>
    public const int DP_ABORT_FDL_RR = 0x02;
    public const int DP_ABORT_FDL_RS = 0x03;
    /// <summary>
    /// NR (0x09) and DH (0x0A) fill part of the gap that FDL_ABT_* leaves between 0x04 and 0x0C.
    /// </summary>
    public const int DP_ABORT_FDL_NR = 0x09;
    public const int DP_ABORT_FDL_DH = 0x0A;
    public const int DP_ABORT_FDL_RDL = 0x0C;
    public const int DP_ABORT_FDL_RDH = 0x0D;
    public const int DP_ABORT_FDL_LS = 0x10;
    public const int DP_ABORT_FDL_NA = 0x11;
    public const int DP_ABORT_FDL_DS = 0x12;
    public const int DP_ABORT_FDL_NO = 0x13;
    public const int DP_ABORT_FDL_LR = 0x14;
    public const int DP_ABORT_FDL_IV = 0x15;

    /// <summary>
    /// Define the DDLM abort reason code of the bit field ABORT_REASON
    /// </summary>
    public const int DP_ABORT_DDLM_ABT_SE = 0x41;
    /// <summary>
    /// The DDLM codes already include the DDLM instance bit. Tracing 0x43 through the masks: 0x43
    /// &amp; 0xC0 is 0x40, which is DP_ABORT_INSTANCE_DDLM, and 0x43 &amp; 0x3F is 0x03. A caller
    /// can therefore compare the full byte against these constants directly.
    /// </summary>
    public const int DP_ABORT_DDLM_ABT_FE = 0x42;
    public const int DP_ABORT_DDLM_ABT_TO = 0x43;
    public const int DP_ABORT_DDLM_ABT_RE = 0x44;
    public const int DP_ABORT_DDLM_ABT_IV = 0x45;
    public const int DP_ABORT_DDLM_ABT_STO = 0x46;
    public const int DP_ABORT_DDLM_ABT_IA = 0x47;
    public const int DP_ABORT_DDLM_ABT_OC = 0x48;


    /// <summary>
    /// PDU types of PROFIBUS communication stack
    /// </summary>
    public const int CONFIRMED_REQUEST_PDU = 0x01;
    /// <summary>
    /// The PDU types are numbered 1 to 4 with no zero member. UNKNOWN_PDU_TYPE is the highest
    /// value.
    /// </summary>
    public const int CONFIRMED_RESPONSE_PDU = 0x02;
    public const int UNCONFIRMED_PDU = 0x03;
    public const int UNKNOWN_PDU_TYPE = 0x04;

    /// <summary>
    /// Reason code returned in reason parameter of FMS Reject indication
    /// </summary>
    public const int REJ_RC0 = 0x00;
    /// <summary>
    /// Unlike the abort groups, REJ_RCn equals n, so REJ_RC0 is 0x00 and REJ_RC6 is 0x06.
    /// </summary>
    public const int REJ_RC1 = 0x01;
    public const int REJ_RC2 = 0x02;
    public const int REJ_RC3 = 0x03;
    public const int REJ_RC4 = 0x04;
    public const int REJ_RC5 = 0x05;
    public const int REJ_RC6 = 0x06;

    /// <summary>
    /// Definition of the FMS main error codes
    /// </summary>
    public const int E_FMS_INIT = 0x000;
    /// <summary>
    /// E_FMS_INIT and E_FMS_INIT_OTHER share the value 0x000. A C# switch over these constants
    /// therefore cannot list both as separate case labels, and neither can be told apart from a
    /// zero code.
    /// </summary>
    public const int E_FMS_INIT_OTHER = 0x000;
    public const int E_FMS_INIT_MAX_PDU_SIZE_INSUFF = 0x001;
    public const int E_FMS_INIT_FEAT_NOT_SUPPORTED = 0x002;
    public const int E_FMS_INIT_OD_VERSION_INCOMP = 0x003;
    public const int E_FMS_INIT_USER_DENIED = 0x004;
    public const int E_FMS_INIT_PASSWORD_ERROR = 0x005;
    public const int E_FMS_INIT_PROFILE_NUMB_INCOMP = 0x006;
    /// <summary>
    /// The 0x100 digit gives the category and the low byte gives the detail, with 0x00 as the
    /// category's OTHER entry. So code &amp; 0xF00 gives the category: for example 0x604 &amp;
    /// 0xF00 is 0x600, E_FMS_ACCESS_OTHER, with detail 4, ADDR_INVALID.
    /// </summary>
    public const int E_FMS_VFD_STATE_OTHER = 0x100;
    public const int E_FMS_APPLICATION_OTHER = 0x200;
    public const int E_FMS_APPLICATION_UNREACHABLE = 0x201;
    public const int E_FMS_DEF_OTHER = 0x300;
    public const int E_FMS_DEF_OBJ_UNDEF = 0x301;
    public const int E_FMS_DEF_OBJ_ATTR_INCONSIST = 0x302;
    public const int E_FMS_DEF_OBJECT_ALREADY_EXISTS = 0x303;
    public const int E_FMS_RESOURCE_OTHER = 0x400;
    public const int E_FMS_RESOURCE_MEM_UNAVAILABLE = 0x401;
    public const int E_FMS_SERV_OTHER = 0x500;
    public const int E_FMS_SERV_OBJ_STATE_CONFLICT = 0x501;
    public const int E_FMS_SERV_PDU_SIZE = 0x502;
    public const int E_FMS_SERV_OBJ_CONSTR_CONFLICT = 0x503;
    public const int E_FMS_SERV_PARAM_INCONSIST = 0x504;
    public const int E_FMS_SERV_ILLEGAL_PARAM = 0x505;
    public const int E_FMS_ACCESS_OTHER = 0x600;
    public const int E_FMS_ACCESS_OBJ_INVALIDATED = 0x601;
    public const int E_FMS_ACCESS_HARDWARE_FAULT = 0x602;
    public const int E_FMS_ACCESS_OBJ_ACCESS_DENIED = 0x603;
    public const int E_FMS_ACCESS_ADDR_INVALID = 0x604;
    public const int E_FMS_ACCESS_OBJ_ATTR_INCONST = 0x605;
    public const int E_FMS_ACCESS_OBJ_ACCESS_UNSUPP = 0x606;
    public const int E_FMS_ACCESS_OBJ_NON_EXIST = 0x607;
    public const int E_FMS_ACCESS_TYPE_CONFLICT = 0x608;
    public const int E_FMS_ACCESS_NAME_ACCESS_UNSUP = 0x609;
    /// <summary>
    /// The OD category at 0x7xx is the last one with details. E_FMS_OTHER at 0x800 has no detail
    /// entries.
    /// </summary>
    public const int E_FMS_OD_OTHER = 0x700;
    public const int E_FMS_OD_NAME_LEN_OVERFLOW = 0x701;
    public const int E_FMS_OD_OVERFLOW = 0x702;
    public const int E_FMS_OD_WRITE_PROTECT = 0x703;
    public const int E_FMS_OD_EXTENSION_LEN_OVERFLOW = 0x704;
    public const int E_FMS_OD_OBJ_DESCR_OVERFLOW = 0x705;
    public const int E_FMS_OD_OPERAT_PROBLEM = 0x706;
    public const int E_FMS_OTHER = 0x800;

    /// <summary>
    /// Definition of the FM7 main error codes
    /// </summary>
    public const int E_FM7_INIT_OTHER = 0x000;
    /// <summary>
    /// FM7 uses the same category and detail layout, but its categories are ordered differently
    /// from FMS. The same number therefore means different things: 0x501 is SERV_OBJ_STATE_CONFLICT
    /// in FMS but ACCESS_OBJ_ACC_UNSUP in FM7.
    /// </summary>
    public const int E_FM7_INIT_MAX_PDU_SIZE_INSUFF = 0x001;
    public const int E_FM7_INIT_FEAT_NOT_SUPPORTED = 0x002;
    public const int E_FM7_INIT_USER_DENIED = 0x003;
    public const int E_FM7_APPLICATION_OTHER = 0x100;
    public const int E_FM7_APPLICATION_UNREACHABLE = 0x101;
    public const int E_FM7_RESOURCE_OTHER = 0x200;
    public const int E_FM7_RESOURCE_MEM_UNAVAILABLE = 0x201;
    public const int E_FM7_SERV_OTHER = 0x300;
    public const int E_FM7_SERV_OBJ_STATE_CONFLICT = 0x301;
    public const int E_FM7_SERV_OBJ_CONSTR_CONFLICT = 0x302;
    public const int E_FM7_SERV_PARAM_INCONSIST = 0x303;
    public const int E_FM7_SERV_ILLEGAL_PARAM = 0x304;
    public const int E_FM7_SERV_PERM_INTERN_FAULT = 0x305;
    public const int E_FM7_USR_OTHER = 0x400;
    public const int E_FM7_USR_DONT_WORRY_BE_HAPPY = 0x401;
    public const int E_FM7_USR_MEM_UNAVAILABLE = 0x402;
    public const int E_FM7_ACCESS_OTHER = 0x500;
    public const int E_FM7_ACCESS_OBJ_ACC_UNSUP = 0x501;
    public const int E_FM7_ACCESS_OBJ_NON_EXIST = 0x502;
    public const int E_FM7_ACCESS_OBJ_ACCESS_DENIED = 0x503;
    public const int E_FM7_ACCESS_HARDWARE_FAULT = 0x504;
    public const int E_FM7_ACCESS_TYPE_CONFLICT = 0x505;
    /// <summary>
    /// The CRL category (0x6xx) has eight entries, from OTHER at 0x600 to NO_MULT_VFD_SUPP at
    /// 0x607. It exists only in the FM7 set.
    /// </summary>
    public const int E_FM7_CRL_OTHER = 0x600;
    public const int E_FM7_CRL_INVALID_ENTRY = 0x601;
    public const int E_FM7_CRL_NO_CRL_ENTRY = 0x602;
    public const int E_FM7_CRL_INVALID_CRL = 0x603;
    public const int E_FM7_CRL_NO_CRL = 0x604;
    public const int E_FM7_CRL_WRITE_PROTECTED = 0x605;
    public const int E_FM7_CRL_NO_ENTRY_FOUND = 0x606;
    public const int E_FM7_CRL_NO_MULT_VFD_SUPP = 0x607;
    public const int E_FM7_OTHER = 0x700;


    /// <summary>
    /// Additional detail 
    /// </summary>
    public const int NO_ADD_DETAIL = 0x00;

    /// <summary>
    /// Additional detail, which completed FMS abort reason codes 
    /// additional detail of the LLI - see VDE/VDI: Lastenheft, 4646406.000, Revision 10
    /// </summary>
    public const int AD_LLI_UNEXP_FDL_OR_TIMER_EVT = 0x01;
    /// <summary>
    /// These detail codes run 0x01 to 0x05, and zero is NO_ADD_DETAIL.
    /// </summary>
    public const int AD_LLI_LSAP_ACT_FAILED = 0x02;
    public const int AD_LLI_POLL_LIST_LOAD_FAILED = 0x03;
    public const int AD_LLI_PUT_RESRC_FAILED = 0x04;
    public const int AD_LLI_FDL_RESET_FAILED = 0x05;

    /// <summary>
    /// Additional detail of the LLI - see PROFIBUS Standard Part: FMS v1.1-v2.0, Rev. 1.2
    /// </summary>
    public const int AD_LLI_INVAL_SERV = 0x01;
    /// <summary>
    /// This group reuses 0x01 to 0x03, which also belong to AD_LLI_UNEXP_FDL_OR_TIMER_EVT and the
    /// next two codes above. A detail value of 0x02, for example, matches a name in each group.
    /// </summary>
    public const int AD_LLI_INVAL_SERV_CHANGE = 0x02;
    public const int AD_LLI_INVAL_INDEX_CHANGE = 0x03;

    /// <summary>
    /// Additional detail of the FMS 7
    /// </summary>
    public const int AD_FM7_TO_MANY_CRL_ENTRIES = 0x10;
    /// <summary>
    /// The FM7 details start at 0x10, so they do not overlap either AD_LLI_* group. Values 0x10 to
    /// 0x13 name one condition each.
    /// </summary>
    public const int AD_FM7_COMM_REF_NOT_ALLOWED = 0x11;
    public const int AD_FM7_TO_MANY_PARALLEL_SERV = 0x12;
    public const int AD_FM7_ILLEGAL_FMS_PDU_SIZE = 0x13;

    /// <summary>
    /// Reason code returned in reason parameter of LLI P_Status indication
    /// </summary>
    public const int LLI_FM7_RC1 = 0x01;
    /// <summary>
    /// LLI_FM7_RCn equals n, running 0x01 to 0x1E for RC1 to RC30. For example, RC16 is 0x10.
    /// </summary>
    public const int LLI_FM7_RC2 = 0x02;
    public const int LLI_FM7_RC3 = 0x03;
    public const int LLI_FM7_RC4 = 0x04;
    public const int LLI_FM7_RC5 = 0x05;
    public const int LLI_FM7_RC6 = 0x06;
    public const int LLI_FM7_RC7 = 0x07;
    public const int LLI_FM7_RC8 = 0x08;
    public const int LLI_FM7_RC9 = 0x09;
    public const int LLI_FM7_RC10 = 0x0A;
    public const int LLI_FM7_RC11 = 0x0B;
    public const int LLI_FM7_RC12 = 0x0C;
    public const int LLI_FM7_RC13 = 0x0D;
    public const int LLI_FM7_RC14 = 0x0E;
    public const int LLI_FM7_RC15 = 0x0F;
    public const int LLI_FM7_RC16 = 0x10;
    public const int LLI_FM7_RC17 = 0x11;
    public const int LLI_FM7_RC18 = 0x12;
    public const int LLI_FM7_RC19 = 0x13;
    public const int LLI_FM7_RC20 = 0x14;
    public const int LLI_FM7_RC21 = 0x15;
    public const int LLI_FM7_RC22 = 0x16;
    public const int LLI_FM7_RC23 = 0x17;
    public const int LLI_FM7_RC24 = 0x18;
    public const int LLI_FM7_RC25 = 0x19;
    public const int LLI_FM7_RC26 = 0x1A;
    public const int LLI_FM7_RC27 = 0x1B;
    public const int LLI_FM7_RC28 = 0x1C;
    public const int LLI_FM7_RC29 = 0x1D;
    public const int LLI_FM7_RC30 = 0x1E;

    /// <summary>
    /// Definition of the FMS fault reason codes in FMB events
    /// </summary>
    public const int FM2_FAULT_ADDRESS = 0x01;
    /// <summary>
    /// These FM2 codes have the same names and values as those in FmbDefs. Code that imports both
    /// classes must qualify the names with the class.
    /// </summary>
    public const int FM2_FAULT_PHY = 0x02;
    public const int FM2_FAULT_TTO = 0x03;
    public const int FM2_FAULT_SYN = 0x04;
    public const int FM2_FAULT_OUT_OF_RING = 0x05;
    public const int FM2_GAP_EVENT = 0x06;
    /// <summary>
    /// After 0x06 the values jump to 0x13 and 0x14, which are 19 and 20 as written in FmbDefs.
    /// </summary>
    public const int FM2_MAC_ERROR = 0x13;
    public const int FM2_HW_ERROR = 0x14;

    /// <summary>
    /// Definition of the FMB main error codes
    /// </summary>
    public const int E_FMB_RESOURCE_OTHER = 0x200;
    /// <summary>
    /// FMB follows the category layout of FM7. Its RESOURCE, SERV, ACCESS and OTHER entries at
    /// 0x2xx, 0x3xx, 0x5xx and 0x700 repeat the FM7 values and suffixes. There are no FMB entries
    /// at 0x0xx, 0x1xx, 0x4xx, 0x6xx or 0x8xx.
    /// </summary>
    public const int E_FMB_RESOURCE_MEM_UNAVAILABLE = 0x201;
    public const int E_FMB_SERV_OTHER = 0x300;
    public const int E_FMB_SERV_OBJ_STATE_CONFLICT = 0x301;
    public const int E_FMB_SERV_OBJ_CONSTR_CONFLICT = 0x302;
    public const int E_FMB_SERV_PARAM_INCONSIST = 0x303;
    public const int E_FMB_SERV_ILLEGAL_PARAM = 0x304;
    public const int E_FMB_SERV_PERM_INTERN_FAULT = 0x305;
    /// <summary>
    /// LOCAL_DISCONNECT (0x306) and NO_ACKNOWLEDGE (0x307) extend the SERV category beyond what FM7
    /// defines.
    /// </summary>
    public const int E_FMB_SERV_LOCAL_DISCONNECT = 0x306;
    public const int E_FMB_SERV_NO_ACKNOWLEDGE = 0x307;
    public const int E_FMB_ACCESS_OTHER = 0x500;
    public const int E_FMB_ACCESS_OBJ_ACC_UNSUP = 0x501;
    public const int E_FMB_ACCESS_OBJ_NON_EXIST = 0x502;
    public const int E_FMB_ACCESS_OBJ_ACCESS_DENIED = 0x503;
    public const int E_FMB_ACCESS_HARDWARE_FAULT = 0x504;
    public const int E_FMB_ACCESS_TYPE_CONFLICT = 0x505;
    public const int E_FMB_OTHER = 0x700;
    /// <summary>
    /// The 0x9xx category holds DP configuration errors and is found only in FMB. Its details run
    /// from 0x901 to 0x908.
    /// </summary>
    public const int E_FMB_CFG_DP_OTHER = 0x900;
    public const int E_FMB_CFG_DP_TOO_MANY_SLAVES = 0x901;
    public const int E_FMB_CFG_DP_WRONG_IO_DATA_LEN = 0x902;
    public const int E_FMB_CFG_DP_IO_ALIGNMENT_ERROR = 0x903;
    public const int E_FMB_CFG_DP_TOO_FEW_DIAG_ENTRIES = 0x904;
    public const int E_FMB_CFG_DP_WRONG_DIAG_DATA_LEN = 0x905;
    public const int E_FMB_CFG_DP_WRONG_BUS_PARA_LEN = 0x906;
    public const int E_FMB_CFG_DP_WRONG_SLAVE_PARA_LEN = 0x907;
    public const int E_FMB_CFG_DP_DPRAM_ERROR = 0x908;


    /// <summary>
    /// The definition of the DP main error codes
    /// </summary>
    public const int E_DP_OK = 0x000;
    /// <summary>
    /// Values below 0x100 carry the same suffixes and values as the FDL abort reasons, for example
    /// UE 0x001 and IV 0x015. TO at 0x016 has no FDL counterpart.
    /// </summary>
    public const int E_DP_UE = 0x001;
    public const int E_DP_RR = 0x002;
    public const int E_DP_RS = 0x003;
    public const int E_DP_RA = 0x004;
    public const int E_DP_NA = 0x011;
    public const int E_DP_DS = 0x012;
    public const int E_DP_NO = 0x013;
    public const int E_DP_LR = 0x014;
    public const int E_DP_IV = 0x015;
    public const int E_DP_TO = 0x016;
    /// <summary>
    /// A second low-byte block runs from 0xC1 to 0xCC.
    /// </summary>
    public const int E_DP_FE = 0x0C1;
    public const int E_DP_NI = 0x0C2;
    public const int E_DP_AD = 0x0C3;
    public const int E_DP_EA = 0x0C4;
    public const int E_DP_LE = 0x0C5;
    public const int E_DP_RE = 0x0C6;
    public const int E_DP_IP = 0x0C7;
    public const int E_DP_SC = 0x0C8;
    public const int E_DP_SE = 0x0C9;
    public const int E_DP_NE = 0x0CA;
    public const int E_DP_DI = 0x0CB;
    public const int E_DP_NC = 0x0CC;
    /// <summary>
    /// From here the codes step by 0x100 and leave the low byte zero, so they cannot collide with
    /// the low-byte codes above.
    /// </summary>
    public const int E_DP_DATA_ALIGNMENT = 0x100;
    public const int E_DP_TOO_MANY_SLAVES = 0x200;
    public const int E_DP_WRONG_SLAVE_ADD = 0x300;
    public const int E_DP_AAM_NOT_SUPPORTED = 0x400;
    public const int E_DP_TOO_FEW_DIAG_ENTRIES = 0x500;
    public const int E_DP_WRONG_PRM_DATA_LEN = 0x600;
    public const int E_DP_WRONG_CFG_DATA_LEN = 0x700;
    public const int E_DP_WRONG_DIAG_LEN = 0x800;
    public const int E_DP_WRONG_BUS_PARA_LEN = 0x900;
    public const int E_DP_WRONG_SLAVE_PARA_LEN = 0xA00;
    public const int E_DP_WRONG_IO_DATA_LEN = 0xB00;
    public const int E_DP_NOT_ENOUGH_MEMORY = 0xC00;
    public const int E_DP_WRONG_USIF_STATE = 0xD00;
    public const int E_DP_SLAVE_ACCESS_DENIED = 0xE00;
    public const int E_DP_WRONG_AREA_CODE = 0xF00;
    /// <summary>
    /// This is the first code that needs more than twelve bits. The highest, 0x2600, still fits in
    /// sixteen.
    /// </summary>
    public const int E_DP_NOT_SUPPORTED = 0x1000;
    public const int E_DP_PRM_DATA_FAULT = 0x1100;
    public const int E_DP_CFG_DATA_FAULT = 0x1200;
    public const int E_DP_AAT_DATA_FAULT = 0x1300;
    public const int E_DP_USER_DATA_FAULT = 0x1400;
    public const int E_DP_SLAVE_PARA_FAULT = 0x1500;
    public const int E_DP_AREA_NOT_ACCESSED = 0x1600;
    public const int E_DP_WRONG_BAUDRATE = 0x1700;
    public const int E_DP_WRONG_BP_FLAG = 0x1800;
    public const int E_DP_WRONG_FDL_STATE = 0x1900;
    public const int E_DP_WRONG_ACTIVATION = 0x1A00;
    public const int E_DP_WRONG_MASTER_ADD = 0x1B00;
    public const int E_DP_DPRAM_INIT_ERROR = 0x1C00;
    public const int E_DP_WRONG_LEN = 0x1D00;
    /// <summary>
    /// The step from 0x1D00 goes straight to 0x1F00, so 0x1E00 matches no E_DP name.
    /// </summary>
    public const int E_DP_WRONG_IDENTIFIER = 0x1F00;
    public const int E_DP_LOAD_BUS_PARAMETER = 0x2000;
    public const int E_DP_ACTIVATE_SAP = 0x2100;
    public const int E_DP_WRONG_REMOTE_SERVICE = 0x2200;
    public const int E_DP_ILLEGAL_INDEX = 0x2300;
    public const int E_DP_ILLEGAL_SLOT = 0x2400;
    public const int E_DP_ILLEGAL_LENGTH = 0x2500;
    public const int E_DP_ILLEGAL_EXTENSION = 0x2600;

    /// <summary>
    /// The definition of the DPS main error codes
    /// </summary>
    public const int E_DPS_OK = 0x00;
    /// <summary>
    /// Every DPS low-byte code repeats the E_DP value of the same suffix, from OK 0x00 to NC 0xCC.
    /// </summary>
    public const int E_DPS_UE = 0x01;
    public const int E_DPS_RR = 0x02;
    public const int E_DPS_RS = 0x03;
    public const int E_DPS_RA = 0x04;
    public const int E_DPS_NA = 0x11;
    public const int E_DPS_DS = 0x12;
    public const int E_DPS_NO = 0x13;
    public const int E_DPS_LR = 0x14;
    public const int E_DPS_IV = 0x15;
    public const int E_DPS_TO = 0x16;
    public const int E_DPS_FE = 0xC1;
    public const int E_DPS_NI = 0xC2;
    public const int E_DPS_AD = 0xC3;
    public const int E_DPS_EA = 0xC4;
    public const int E_DPS_LE = 0xC5;
    public const int E_DPS_RE = 0xC6;
    public const int E_DPS_IP = 0xC7;
    public const int E_DPS_SC = 0xC8;
    public const int E_DPS_SE = 0xC9;
    public const int E_DPS_NE = 0xCA;
    public const int E_DPS_DI = 0xCB;
    public const int E_DPS_NC = 0xCC;
    /// <summary>
    /// The DPS codes in 0x100 steps differ in meaning from E_DP codes of the same value. For
    /// example, 0x200 is WRONG_SLAVE_ADDRESS here but TOO_MANY_SLAVES in E_DP.
    /// </summary>
    public const int E_DPS_DUPLICATED_SERVICE = 0x100;
    public const int E_DPS_WRONG_SLAVE_ADDRESS = 0x200;
    public const int E_DPS_WRONG_CFG_LEN = 0x300;
    public const int E_DPS_WRONG_PRM_LEN = 0x400;
    public const int E_DPS_WRONG_DIAG_LEN = 0x500;
    public const int E_DPS_WRONG_SSA_LEN = 0x600;
    public const int E_DPS_WRONG_ENHANCED_INIT_LEN = 0x700;
    public const int E_DPS_ILLEGAL_CFG_DATA = 0x800;
    public const int E_DPS_NOT_ENOUGH_FRAME_MEMORY = 0x900;
    public const int E_DPS_WRONG_INPUT_LEN = 0xA00;
    public const int E_DPS_WRONG_OUTPUT_LEN = 0xB00;
    public const int E_DPS_INVALID_DIAG_STATE = 0xC00;
    public const int E_DPS_INVALID_EXT_DIAG_DATA = 0xD00;
    public const int E_DPS_SSA_REQUIRED = 0xE00;
    public const int E_DPS_SSA_NOT_SUPPORTED = 0xF00;

    /// <summary>
    /// There are three decode values: 0x80, 0xFE and 0xFF.
    /// </summary>
    public const int DP_ERROR_DECODE_DPV1 = 0x80;
    public const int DP_ERROR_DECODE_FMS = 0xFE;
    public const int DP_ERROR_DECODE_HART = 0xFF;

    /// <summary>
    /// The class constant equals the first code of its class, which is READ here. Every code in
    /// this group shares the upper nibble 0xA, so code &amp; 0xF0 gives the class.
    /// </summary>
    public const int DP_ERROR_CLASS_APPLICATION = 0xA0;
    public const int DP_ERROR_APP_READ = 0xA0;
    public const int DP_ERROR_APP_WRITE = 0xA1;
    public const int DP_ERROR_APP_MODUL_FAILURE = 0xA2;
    public const int DP_ERROR_APP_VERSION_CONFLICT = 0xA8;
    public const int DP_ERROR_APP_FEATURE = 0xA9;

    /// <summary>
    /// For example, 0xB3 (TYPE_CONFLICT) &amp; 0xF0 is 0xB0, which is this class. INVALID_INDEX has
    /// the class value itself, so a switch cannot list both constants.
    /// </summary>
    public const int DP_ERROR_CLASS_ACCESS = 0xB0;
    public const int DP_ERROR_ACCESS_INVALID_INDEX = 0xB0;
    public const int DP_ERROR_ACCESS_INVALID_LENGTH = 0xB1;
    public const int DP_ERROR_ACCESS_INVALID_SLOT = 0xB2;
    public const int DP_ERROR_ACCESS_TYPE_CONFLICT = 0xB3;
    public const int DP_ERROR_ACCESS_INVALID_AREA = 0xB4;
    public const int DP_ERROR_ACCESS_STATE_CONFLICT = 0xB5;
    public const int DP_ERROR_ACCESS_DENIED_ACCESS = 0xB6;
    public const int DP_ERROR_ACCESS_INVALID_RANGE = 0xB7;
    public const int DP_ERROR_ACCESS_INVALID_PARAM = 0xB8;
    public const int DP_ERROR_ACCESS_INVALID_TYPE = 0xB9;

    /// <summary>
    /// The resource class covers 0xC0 to 0xC3, and the first code again equals the class value.
    /// </summary>
    public const int DP_ERROR_CLASS_RESOURCE = 0xC0;
    public const int DP_ERROR_RES_READ_CONFLICT = 0xC0;
    public const int DP_ERROR_RES_WRITE_CONFLICT = 0xC1;
    public const int DP_ERROR_RES_BUSY = 0xC2;
    public const int DP_ERROR_RES_UNAVAILABLE = 0xC3;

    
    /// <summary>
    /// E_OK is zero, so each expression below evaluates to its offset alone. Changing E_OK would
    /// shift every E_IF_* and PROFIBRD_* value together.
    /// </summary>
    public const int E_OK = 0x0000;
    public const int E_IF_FATAL_ERROR = (E_OK+0x07);
    public const int E_IF_INIT_INVALID_PARAMETER = (E_OK+0x08);
    public const int E_IF_LOADER_ERROR = (E_OK+0x09);
    public const int E_IF_NO_CNTRL_RES = (E_OK+0x0A);
    public const int E_IF_INVALID_CNTRL_TYPE_VERSION = (E_OK+0x0B);
    public const int E_IF_INVALID_LAYER = (E_OK+0x0C);
    public const int E_IF_INVALID_SERVICE = (E_OK+0x0D);
    public const int E_IF_INVALID_PRIMITIVE = (E_OK+0x0E);
    public const int E_IF_INVALID_DATA_SIZE = (E_OK+0x0F);
    public const int E_IF_INVALID_COMM_REF = (E_OK+0x10);
    /// <summary>
    /// The offsets skip 0x11 and 0x12 here and skip 0x1D before INVALID_PARAMETER, so those values
    /// match no name.
    /// </summary>
    public const int E_IF_INVALID_CMI_CALL = (E_OK+0x13);
    public const int E_IF_CMI_ERROR = (E_OK+0x14);
    public const int E_IF_RESOURCE_UNAVAILABLE = (E_OK+0x15);
    public const int E_IF_NO_PARALLEL_SERVICES = (E_OK+0x16);
    public const int E_IF_SERVICE_CONSTR_CONFLICT = (E_OK+0x17);
    public const int E_IF_SERVICE_NOT_SUPPORTED = (E_OK+0x18);
    public const int E_IF_SERVICE_NOT_EXECUTABLE = (E_OK+0x19);
    public const int E_IF_INVALID_VERSION = (E_OK+0x1A);
    public const int E_IF_STATE_CONFLICT = (E_OK+0x1B);
    public const int E_IF_NO_CNTRL_PRESENT = (E_OK+0x1C);
    public const int E_IF_INVALID_PARAMETER = (E_OK+0x1E);
    public const int E_IF_INIT_FAILED = (E_OK+0x1F);
    public const int E_IF_EXIT_FAILED = (E_OK+0x20);
    public const int E_IF_PAPI_NOT_INITIALIZED = (E_OK+0x21);
    public const int E_IF_NO_DEVICE_CONNECTION = (E_OK+0x22);
    /// <summary>
    /// A separate block sits at 0xF0 to 0xF3, apart from the 0x07 to 0x22 range.
    /// </summary>
    public const int E_IF_SLAVE_DIAG_DATA = (E_OK+0xF0);
    public const int E_IF_SLAVE_ERROR = (E_OK+0xF1);
    public const int E_IF_INVALID_DP_STATE = (E_OK+0xF2);
    public const int E_IF_READING_REGISTRY = (E_OK+0xF3);
    /// <summary>
    /// At 0xFF, this is the highest E_IF value.
    /// </summary>
    public const int E_IF_OS_ERROR = (E_OK+0xFF);


    /// <summary>
    /// Error codes of PROFIBUS drivers
    /// </summary>
    public const int PROFIBRD_INTERNAL_ERROR = (E_OK+0x30);
    /// <summary>
    /// The driver codes take offsets 0x30 to 0x43. This range falls between the two E_IF blocks, so
    /// no driver code equals an E_IF code.
    /// </summary>
    public const int PROFIBRD_GENERAL_ERROR = (E_OK+0x31);
    public const int PROFIBRD_IO_PENDING = (E_OK+0x32);
    public const int PROFIBRD_IO_CANCELLED = (E_OK+0x33);
    public const int PROFIBRD_ILLEGAL_CALL = (E_OK+0x34);
    public const int PROFIBRD_NOT_SUPPORTED = (E_OK+0x35);
    public const int PROFIBRD_VERSION_ERROR = (E_OK+0x36);
    public const int PROFIBRD_DRIVER_VERSION_ERROR = (E_OK+0x37);
    public const int PROFIBRD_DRIVER_NOT_FOUND = (E_OK+0x38);
    public const int PROFIBRD_NOT_ENOUGH_MEMORY = (E_OK+0x39);
    public const int PROFIBRD_TOO_MANY_DEVICES = (E_OK+0x3A);
    public const int PROFIBRD_UNKNOWN_DEVICE = (E_OK+0x3B);
    public const int PROFIBRD_DEVICE_ACCESS_ERROR = (E_OK+0x3C);
    public const int PROFIBRD_DPRAM_ALREADY_USED = (E_OK+0x3D);
    public const int PROFIBRD_MAP_MEMORY_ERROR = (E_OK+0x3E);
    public const int PROFIBRD_MEMORY_UNKNOWN = (E_OK+0x3F);
    public const int PROFIBRD_READ_REGISTRY_ERROR = (E_OK+0x40);
    public const int PROFIBRD_DEVICE_NOT_FOUND = (E_OK+0x41);
    public const int PROFIBRD_DEVICE_ALREADY_OPEN = (E_OK+0x42);
    public const int PROFIBRD_PORT_ALREADY_USED = (E_OK+0x43);
  }
}
