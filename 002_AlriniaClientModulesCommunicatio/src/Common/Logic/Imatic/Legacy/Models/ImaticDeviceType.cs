namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models
{
    /// <summary>
    /// Device type codes. The numeric values matter and must not be renumbered.
    /// </summary>
    public enum ImaticDeviceType
    {
        /// <summary>
        /// Undefined belongs to no plate group in DeviceTypeExtensions.
        /// </summary>
        Undefined = 0x0000,
        DIM01 = 0x01,
        DIM02 = 0x02,
        IMC01 = 0x03,
        IMC02 = 0x04,
        IMC04 = 0x05,
        IMC05 = 0x06,
        IMC06 = 0x07,
        IMC11 = 0x08,
        IMC14 = 0x09,
        IMC15 = 0x0a,
        IMC16 = 0x0b,
        IMC17 = 0x0c,
        IMC21 = 0x0d,
        IMCITF = 0x0e,
        EM6 = 0x0f,
        MWG_SD = 0x10,
        MWG_ST = 0x11,

        /// <summary>
        /// Names the firmware update uses for the plates above (same codes).
        /// </summary>
        Dim1 = DIM01,
        Dim2 = DIM02,
        Imc1 = IMC01,
        Imc2 = IMC02,
        Imc4 = IMC04,
        Imc6_Pro = IMC06,
        Imc11 = IMC11,
        Imc14 = IMC14,
        Imc16_Pro = IMC16,
        Imc17 = IMC17,
        Imc21 = IMC21,
        Mwg_Di = MWG_SD,
        Mwg_Do = MWG_ST,

        /// <summary>
        /// Types no legacy ping reports (codes above one byte): boards found through dial-through,
        /// operator commands, target ids or the protobuf info, the targets of the protobuf
        /// firmware update, and the emulated device. Unknown is a type not (yet) identified,
        /// NoDeviceDetected a slot without a board.
        /// </summary>
        Unknown = 0x100,
        NoDeviceDetected = 0x101,
        Emulation = 0x102,
        DraftModule1 = 0x110,
        DraftModule2 = 0x111,
        DisplayPlateSw5 = 0x120,
        DisplayPlateGw2 = 0x121,
        IMatic2FieldBusAndArduinoExtension = 0x122,
        IMatic2WifiAndArduinoExtension = 0x123,
        RemoteDialDisplay = 0x124,
        BaseboardPlate = 0x130,
        BaseboardPlateDisplay6 = 0x131,
        BaseboardPlateDisplay7 = 0x132,
        BaseboardPlateDisplay10 = 0x133,
        Twopac2Plus = 0x134,
        Duoplate = 0x135,
        Powerlan = 0x136,
        PowerlanDisplay = 0x137,
        Cdt = 0x138,
        CdtDisplay = 0x139,
        multi = 0x13a,
        Master = 0x140,
        Slave = 0x141,
        Supervisor = 0x142,
        Compact = 0x143,
        Generic = 0x144,
        Intouch = 0x145,
        RemoteI18N = 0x146,
        RemoteModBus = 0x147,
        RemotePakS4 = 0x148,
        RemoteProfibus = 0x149,
        DataloggingPlate = 0x14a,
        Bim200 = 0x14b,
        Bim201 = 0x14c,
        Idm200 = 0x14d,
        MA5_DualLimitSwitch_Meca = 0x150,
        MA10_QuadLimitSwitch_Meca = 0x151,
        PowerLogicDiBasePlate = 0x152,
        ControlLogicDiBasePlate = 0x153,
        MA9_2AC_AC_DC_DI_DA = 0x154,
        MA9_2Dual_AS_Intf_CANOpen = 0x160,
        MA9_2Dual_AS_Intf_ASinterface = 0x161,
        MA9_2Dual_AS_Intf_RS_485 = 0x162,
        MA9_2Dual_AS_Intf_Profinet = 0x163,
        MA9_2Dual_AS_Intf_ModbusTCPIP = 0x164,
        MA9_2Dual_AS_Intf_Profibus = 0x165,
        MA9_2Dual_AS_Intf_EthernetIP = 0x166,
        MA9_2Dual_AS_Intf_DeviceNet = 0x167,
        Em6Device = 0x170,
        Em6Remote_DIAO_EF = 0x171,
        Em6_Remote_DialModule = 0x172,
        Em6_Remote_2Dis_DI = 0x173,
        // Pridatra drive (BLE firmware files named like "MFDrive_04_09_2128D_DE83").
        Pridatra = 0x180
    }
}
