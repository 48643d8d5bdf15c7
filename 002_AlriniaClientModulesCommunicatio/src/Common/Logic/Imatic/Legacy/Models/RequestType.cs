/*
 * Names the kind of each legacy request, which every request class passes to the Request base
 * constructor. Members after Undefined are numbered 1, 2, 3 in order, so inserting one renumbers
 * all that follow. A kind can be shared: both binary-mode entry requests use EnterBinaryMode.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models
{
    public enum RequestType
    {
        Undefined = 0,
        ReadDataObject,
        WriteDataObject,
        Ping,
        SetPin,
        IsPinRequired,
        PrepareTerminal,
        EnterBinaryMode,
        ReadMenuNode,
        SwitchMode,
        LeaveBinaryMode,
        Drive,
        EnterDisplayPlateBootloaderMode,
        EnterBootloaderBinaryMode,
        EraseFlash,
        ConfirmEraseFlash,
        StartApplication,
        WriteFirmwareDownloadLine,
        WriteFirmwareDownloadLastLine,
        WriteFirmwareDownloadLastLine1Ack,
        BurnBootloader,
        LeavePutThroughMode,
        DialThrough,
        EnterBasePlateBootloaderMode,
        ReadTargetId,
        OperatorReadMemory,
        PrepareAirMemory,
        CheckAirCrc,
        StartAirOperation,
        TorqueNormDrive,
        OperatorCommand,
        RoutingFrame4Byte,
        RoutingFrame5Byte
    }
}
