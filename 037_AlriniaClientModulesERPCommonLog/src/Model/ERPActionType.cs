/*
 * Kinds of ERP action; an unset value reads as Unknown (0).
 */
namespace Alrinia.Client.Modules.ERP.Common.Logic.Model
{
    public enum ERPActionType
    {
        Unknown = 0,
        ServiceIn = 1,
        ServiceOut = 2,
        Production = 3
    }
}
