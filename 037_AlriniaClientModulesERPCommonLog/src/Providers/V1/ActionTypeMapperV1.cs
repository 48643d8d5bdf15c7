/*
 * Converts the V1 provider's ActionType values to the shared ERPActionType values and back, as
 * extension methods on each enum. Three pairs map one to one in both directions, so a round trip
 * returns the starting value.
 */
using System;
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using Alrinia.Client.Modules.ERP.Common.Logic.SAM;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V1
{
    public static class ActionTypeMapperV1
    {
        internal static ERPActionType Map(this ActionType actionType)
        {
            switch (actionType)
            {
                case ActionType.Produktion:
                    return ERPActionType.Production;
                case ActionType.ServiceEingang:
                    return ERPActionType.ServiceIn;
                case ActionType.ServiceAusgang:
                    return ERPActionType.ServiceOut;
                // An enum can hold any integer cast to it, so undefined values land here and throw
                // with the offending value attached; a new member needs a case in both methods.
                default:
                    throw new ArgumentOutOfRangeException(nameof(actionType), actionType, null);
            }
        }


        internal static ActionType MapToActionType(this ERPActionType actionType)
        {
            switch (actionType)
            {
                case ERPActionType.Production:
                    return ActionType.Produktion;
                case ERPActionType.ServiceIn:
                    return ActionType.ServiceEingang;
                case ERPActionType.ServiceOut:
                    return ActionType.ServiceAusgang;
                default:
                    throw new ArgumentOutOfRangeException(nameof(actionType), actionType, null);
            }
        }
    }
}
