namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts
{
    /// <summary>
    /// Values 1 to 7 are command classes and 8 to 10 are data object classes. Unknown is 0 and
    /// CmdInvalid 255 is the byte maximum.
    /// </summary>
    public enum RenlanixFunctionClass : byte
    {
        Unknown = 0, /* Unknown function class */
        CmdPrm = 1, /* Class command parameter */
        CmdPzd = 2, /* Class command process data */
        CmdChn = 3, /* Class command channel */
        CmdMove = 4, /* Class command movement */
        CmdPw = 5, /* Class command password */
        CmdFile = 6, /* Class command file */
        CmdSrv = 7, /* Class command service */
        /// <summary>
        /// DotPrm, DotPzd and DotChn use 8, 9 and 10, the same numbers as the parameter, process
        /// value and channel members of E_DO_TYPE.
        /// </summary>
        DotPrm = 8, /* Class data object parameter */
        DotPzd = 9, /* Class data object process data */
        DotChn = 10, /* Class data object channel */
        CmdInvalid = 255

    }
}
