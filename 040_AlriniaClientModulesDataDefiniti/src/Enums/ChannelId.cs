// ReSharper disable InconsistentNaming

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

public enum ChannelId
{
    /// <summary>
    /// Invalid uses -1 so it cannot collide with any real channel number, which are positive.
    /// </summary>
    Invalid = -1,
    /// <summary>
    /// Each name carries its numeric channel id, so the number in the name must match the value.
    /// </summary>
    CHN_18_BacklightWhite = 18,
    CHN_19_BacklightRed = 19,
    CHN_135_SgxOssLed1_Error = 135,
    CHN_136_SgxOssLed2_Warning = 136,
    CHN_140_SgxOssLed_SwitchLocal = 140,
    CHN_298_Inp_Sil_Mwg = 298,
    CHN_299_Outp_Sil_Mwg = 299,
    CHN_300_Inp_Sil_Logic = 300,
    CHN_301_Outp_Sil_Logic = 301,

    /// <summary>
    /// LED channels of the P70/P215 remote control view whose channel numbers are not known here:
    /// they hold negative values that match no channel until the real numbers are filled in.
    /// </summary>
    LedOpening = -2,
    LedClosing = -3,
    LedTripped = -4
}
