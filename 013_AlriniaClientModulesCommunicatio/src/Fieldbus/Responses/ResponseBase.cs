/*
 * Empty abstract base that gives fieldbus response types a common type.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Responses
{
    public abstract class ResponseBase
    {
    }
}
