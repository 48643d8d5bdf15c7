namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport
{
    /// <summary>
    /// Audience of a recommendation: the customer or the service staff.
    /// </summary>
    public enum RecommendationItemType
    {
        None,
        Customer,
        Service
    }
}
