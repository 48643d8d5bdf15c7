/*
 * Sends statistics events to a logging service, caches them locally while the connection is
 * reported offline, and replays the cache once it comes back. StartStatisticsLogger must run
 * first: it builds the AlriniaLoggingService and stores the optional observer and cache in static
 * fields that every later call reads. SendEvent either stores an IdentifiableEvent in the cache or
 * starts a background SendAppLog. SendCachedEventsAsync sends cached entries one by one with their
 * original timestamps and removes only the ones the service acknowledged. IdentifiableEvent is the
 * flattened, GUID-tagged form kept in the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Core.Common.Logic.Base.InternetConnection;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.Common.Statistics.Logs;
using Alrinia.Common.Statistics.Models;

namespace Alrinia.Client.Modules.Statistics.Common.Logic
{
    public class AlriniaStatisticsLogger
    {
        /// <summary>
        /// Optional; when null, offline events are dropped and nothing is replayed.
        /// </summary>
        private static ILocalOfflineStatisticsCacheService _localOfflineStatisticsCacheService;
        
        /// <summary>
        /// Optional; when null, SendEvent always sends directly and SendCachedEventsAsync does
        /// nothing.
        /// </summary>
        private static InternetConnectionObserver _internetConnectionObserver;

        /// <summary>
        /// Null until StartStatisticsLogger runs; SendEvent returns early while it is null.
        /// </summary>
        private static AlriniaLoggingService _alriniaLoggingService;

        /// <summary>
        /// Calling this again replaces all three static fields with the new arguments.
        /// </summary>
        public static void StartStatisticsLogger(AlriniaApplication application,
            string apiKey,
            string deviceId,
            string userId,
            string sessionId,
            InternetConnectionObserver internetConnectionObserver = null,
            ILocalOfflineStatisticsCacheService localStatisticsCacheService = null)
        {
            _alriniaLoggingService = new AlriniaLoggingService(application, apiKey, deviceId, userId, sessionId);
            _internetConnectionObserver = internetConnectionObserver;
            _localOfflineStatisticsCacheService = localStatisticsCacheService;

            if (_internetConnectionObserver != null)
            {
                // The handler runs on every ConnectionChanged, including a change to offline;
                // SendCachedEventsAsync then returns early because it checks IsOnline itself.
                _internetConnectionObserver.ConnectionChanged += async (_, __) => { await SendCachedEventsAsync(); };
            }
    }

        /// <summary>
        /// Executes the sending of the cached events async.
        /// </summary>
        public static void SendCachedEvents()
        {
            // The flush is started but not awaited, so the caller returns at once and exceptions
            // inside the flush are not seen here.
            Task.Factory.StartNew(async () => { await SendCachedEventsAsync(); });
        }

        private static async Task SendCachedEventsAsync()
        {
            // Both an observer reporting online and a cache are required; with a null observer the
            // property pattern fails and nothing is flushed.
            if (_internetConnectionObserver is { IsOnline: true } && _localOfflineStatisticsCacheService != null)
            {
                var allCachedStatistics = _localOfflineStatisticsCacheService.GetAllCachedEvents();
                if (allCachedStatistics != null && allCachedStatistics.Any())
                {
                    var guidsToRemove = new List<string>();
                    // Events are sent one at a time, each awaited, in the order the cache returned
                    // them.
                    foreach (var cachedEvent in allCachedStatistics)
                    {
                        try
                        {
                            // Passing the cached Timestamp makes the log record when the event
                            // happened rather than when it was replayed.
                            var result = await _alriniaLoggingService.SendAppLog(AlriniaLogLevel.Info,
                                cachedEvent.EventName, cachedEvent.EventValues, null, null, cachedEvent.Timestamp);
                            // A false result leaves the entry in the cache, so the next flush
                            // tries it again.
                            if (result)
                            {
                                guidsToRemove.Add(cachedEvent.Guid);
                            }
                        }
                        catch (Exception)
                        {
                            // The first exception stops the loop, but the earlier successes are
                            // still removed below. For example, with 5 cached events where the 3rd
                            // throws, 2 GUIDs are removed and 3 entries stay.
                            break;
                        }
                    }

                    // This runs even when the list is empty, i.e. no send succeeded.
                    _localOfflineStatisticsCacheService.RemoveFromCache(guidsToRemove);
                }
            }
        }
        
        /// <summary>
        /// Sends the event.
        /// </summary>
        public static void SendEvent(EventBase action)
        {
            // Events sent before StartStatisticsLogger are discarded, not cached.
            if (_alriniaLoggingService == null)
            {
                return;
            }

            // Only an explicit offline state caches the event; a null observer falls through to a
            // direct send.
            if (_internetConnectionObserver is { IsOnline: false })
            {
                // Device and session IDs are taken from the logging service at caching time;
                // without a cache, the event is lost.
                _localOfflineStatisticsCacheService?.AddToCache(new IdentifiableEvent(action, _alriniaLoggingService.DeviceId, _alriniaLoggingService.SessionId));
                return;
            }
            
            try
            {
                // The send is fire-and-forget; this try/catch covers only scheduling the task, not
                // failures inside the async send.
                Task.Factory.StartNew(async () =>
                {
                    await _alriniaLoggingService.SendAppLog(AlriniaLogLevel.Info, 
                        action.Name, 
                        action.ToDictionary(), 
                        null,
                        null, action.Timestamp);
                });
            }
            catch (Exception)
            {
                Console.WriteLine();
            }
        }
    }

    /// <summary>
    /// Self-contained copy of an EventBase for the offline cache: the name, the flattened values,
    /// the IDs and the original time, plus a GUID as the removal key.
    /// </summary>
    public class IdentifiableEvent
    {
        /// <summary>
        /// Leaves every property at its default (null strings, default DateTime) for callers that
        /// fill it property by property.
        /// </summary>
        public IdentifiableEvent()
        {
        }

        public IdentifiableEvent(EventBase eventToCache, string deviceId, string sessionId)
        {
            // A fresh GUID per instance; SendCachedEventsAsync collects these to tell
            // RemoveFromCache which entries were delivered.
            Guid = System.Guid.NewGuid().ToString();
            EventName = eventToCache.Name;
            // The values are snapshotted now, so later changes to the source event's properties do
            // not affect the cached copy.
            EventValues = eventToCache.ToDictionary();
            DeviceId = deviceId;
            SessionId = sessionId;
            // Keeps the UTC time set in EventBase's constructor, which the replay sends instead of
            // the current time.
            Timestamp = eventToCache.Timestamp;
        }

        public string Guid { get; set; }
        
        public string EventName { get; set; }
        
        public Dictionary<string, string>? EventValues { get; set; }
        
        public string DeviceId { get; set; }
        
        public string SessionId { get; set; }
        
        public DateTime Timestamp { get; set; }
    }
}
