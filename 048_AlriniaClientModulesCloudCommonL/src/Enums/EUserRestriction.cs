namespace Alrinia.Client.Modules.Cloud.Common.Logic.User.Enums
{
    /// <summary>
    /// Values are matched against the numeric claims in the token, so each number must stay as
    /// issued.
    /// </summary>
    public enum EUserRestriction : long
    {
        AST_HAS_ONLY_ACCESS_FROM_INTRANET = 56,
        /// <summary>
        /// A restriction CDT2 (017) checks whose code is not known here: a negative value that the
        /// cloud never sends, until the real code is filled in.
        /// </summary>
        INTERNET_REQUIRED = -1,
    }
}
