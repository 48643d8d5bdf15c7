namespace Alrinia.Client.Modules.Cloud.Common.Logic.User.Enums
{
    /// <summary>
    /// Values are matched against the numeric claims in the token, so each number must stay as
    /// issued.
    /// </summary>
    public enum EUserRestriction : long
    {
        AST_HAS_ONLY_ACCESS_FROM_INTRANET = 56,
    }
}
