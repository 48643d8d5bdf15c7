/*
 * Translates between the server's lifecycle event type and ERPActionType in both directions. Map
 * takes a raw integer id and casts it to the server enum, while MapToLifecycleEventType is an
 * extension method on ERPActionType. Each direction handles exactly three pairs: Production,
 * service entry to ServiceIn and service exit to ServiceOut.
 */
using System;
using Alrinia.Client.Modules.ERP.Common.Logic.Model;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V2
{
    public static class ActionTypeMapperV2
    {
        internal static ERPActionType Map(int actionTypeId)
        {
            // Casting an unknown int to the enum does not fail by itself; such values reach the
            // default branch and throw ArgumentOutOfRangeException.
            switch ((SAMsphereServer.LifecycleEventType) actionTypeId)
            {
                case SAMsphereServer.LifecycleEventType.Production:
                    return ERPActionType.Production;
                case SAMsphereServer.LifecycleEventType.ServiceEntry:
                    return ERPActionType.ServiceIn;
                case SAMsphereServer.LifecycleEventType.ServiceExit:
                    return ERPActionType.ServiceOut;
                default:
                    throw new ArgumentOutOfRangeException(nameof(actionTypeId), actionTypeId, null);
            }
        }

        internal static SAMsphereServer.LifecycleEventType MapToLifecycleEventType(this ERPActionType actionType)
        {
            switch (actionType)
            {
                case ERPActionType.Production:
                    return SAMsphereServer.LifecycleEventType.Production;
                case ERPActionType.ServiceIn:
                    return SAMsphereServer.LifecycleEventType.ServiceEntry;
                
                case ERPActionType.ServiceOut:
                    return SAMsphereServer.LifecycleEventType.ServiceExit;
                
                // Values outside the three handled cases throw instead of mapping silently.
                default:
                    throw new ArgumentOutOfRangeException(nameof(actionType), actionType, null);
            }
        }
    }
}
