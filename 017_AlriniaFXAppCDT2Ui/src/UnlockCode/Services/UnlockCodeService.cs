// Stand-in for the client of the maker's unlock-code server (a licence server that is not part of
// this build). It holds no code algorithm and no key: every calculation is refused, every code is
// answered as not valid, and no product is treated as having a four-digit code.
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.UnlockCode.Services;

/// <summary>
/// Unlock-code service of the cloud user. The token getter is the cloud user's access-token
/// getter, which the server client would send with each request; this stand-in sends nothing.
/// </summary>
public class UnlockCodeService
{
    private readonly Func<Task<string>> _getAccessToken;

    public UnlockCodeService(Func<Task<string>> getAccessToken)
    {
        _getAccessToken = getAccessToken;
    }

    /// <summary>
    /// Always false: no product gets its code from a local four-digit calculation.
    /// </summary>
    public bool HasFourDigitCode(ProductType productType)
    {
        return false;
    }

    /// <summary>
    /// Refused: the unlock-code server is not available, so no code is calculated. The dialogs
    /// show the exception's message as their error.
    /// </summary>
    public Task<string> CalculateUnlockCode(ProductType productType, string number, string value)
    {
        return Task.FromException<string>(new UnauthorizedAccessException(
            "The unlock-code server is not available in this build; no unlock code can be calculated."));
    }

    /// <summary>
    /// Always false: without the unlock-code server no code is accepted.
    /// </summary>
    public Task<bool> ValidateUnlockCode(ProductType productType, string unlockCode, string number, string value)
    {
        return Task.FromResult(false);
    }
}
