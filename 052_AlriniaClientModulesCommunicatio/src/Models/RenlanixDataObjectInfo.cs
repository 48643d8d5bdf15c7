/*
 * Declares an empty model class that holds no data or behaviour.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Models
{
    public class RenlanixDataObjectInfo
    {
    }
}
