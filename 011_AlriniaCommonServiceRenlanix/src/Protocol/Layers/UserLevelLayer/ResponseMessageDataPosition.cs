namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.UserLevelLayer
{
    /// <summary>
    /// Positions in the data of a user-level reply (function class CmdPw): the user level byte and
    /// the result code, 0xAA (170) for success.
    /// </summary>
    internal enum ResponseMessageDataPosition
    {
        UserLevel = 3,
        ResultCode = 4
    }
}
