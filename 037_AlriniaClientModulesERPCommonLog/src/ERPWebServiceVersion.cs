/*
 * ERP web service versions; None is 0, the unset default.
 */
namespace Alrinia.Client.Modules.ERP.Common.Logic
{
    public enum ERPWebServiceVersion
    {
        None = 0,
        V1 = 1,
        V2 = 2
    }
}
