/*
 * Holds one shared constant, the email address for application reports.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Company.Alrinia
{
    public static class AlriniaStatics
    {
        public const string EmailAdress = "application-report@vendor.example";
    }
}
