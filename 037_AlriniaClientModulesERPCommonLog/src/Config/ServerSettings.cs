/*
 * Maps each ERP web service version to its server host name. None and any number with no named
 * member both throw, but with different exception types.
 */
namespace Alrinia.Client.Modules.ERP.Common.Logic.Config
{
    public static class ServerSettings
    {
        public static string ServerName(ERPWebServiceVersion version)
        {
            switch (version)
            {
                case ERPWebServiceVersion.None:
                    throw new System.ArgumentException("Invalid enum value", nameof(version));
                case ERPWebServiceVersion.V1:
                    return "erpsrv1.example";
                case ERPWebServiceVersion.V2:
                    return "erpsrv2.example";
                // A cast value with no named member, such as (ERPWebServiceVersion)3, ends up
                // here; the exception carries that value.
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(version), version, null);
            }
        }
    }
}
