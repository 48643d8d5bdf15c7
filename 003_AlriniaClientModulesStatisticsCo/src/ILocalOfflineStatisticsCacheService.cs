/*
 * Contract for a local cache of IdentifiableEvent: add one, remove many by GUID string, clear, or
 * list all.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic
{
    public interface ILocalOfflineStatisticsCacheService
    {
        bool AddToCache(IdentifiableEvent eventToCache);

        bool RemoveFromCache(List<string> guidsOfEventsToRemove);


        void Clear();

        List<IdentifiableEvent> GetAllCachedEvents();
    }
}
