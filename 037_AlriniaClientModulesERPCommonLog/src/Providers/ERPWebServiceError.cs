/*
 * Outcomes of an ERP web service call. OK is declared first, so it is 0 and the default, while
 * ERPError's OK is 1.
 */
using System.Diagnostics.CodeAnalysis;
using Alrinia.Client.Modules.ERP.Common.Logic.Config;
using Alrinia.Client.Modules.ERP.Common.Logic.SAM;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers
{
    public enum ERPWebServiceError
    {
        OK,
        RequestedUrlNotAvailable,
        UnknownError
        
    }
}
