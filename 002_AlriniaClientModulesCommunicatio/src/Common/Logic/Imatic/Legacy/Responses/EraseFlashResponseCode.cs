namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    /// <summary>
    /// Reply bytes to the erase-flash command.
    /// </summary>
    public enum EraseFlashResponseCode : byte
    {
        Undefined = 0x00,
        Ack = 0x00 | 0x47, //71
        /// <summary>
        /// CrcError (143) has the same value as WriteFirmwareResponseCode.ErrorCrc.
        /// </summary>
        CrcError = 0x80 | 0x0f, //143
        EraseError = 0x6f, // 111

        /// <summary>
        /// Names the bootloader burn uses: a burn answered with the ACK code succeeded (the device
        /// received a valid message); the checksum code is the CRC error.
        /// </summary>
        OperationSuccessful = Ack,
        ReceivedValidMessage = Ack,
        NotOkChecksum_ProtocolError = CrcError
    }
}
