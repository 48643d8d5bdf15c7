using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.Common.Statistics.Logs;
using Alrinia.Common.Statistics.Models;
using Alrinia.Tests.DeviceWebData;
using Xunit;

namespace Alrinia.Tests.StatisticsLogic
{
    /// <summary>
    /// The statistics logger against a statistics server of the test's own on 127.0.0.1, reached
    /// through the logging service's server address setting.
    /// </summary>
    public class StatisticsLoggerTests : IDisposable
    {
        private readonly string _oldBaseUrl = AlriniaLoggingService.API_BASE_URL;
        private readonly List<string> _bodies = new List<string>();
        private readonly SemaphoreSlim _received = new SemaphoreSlim(0);
        private readonly RecordingCache _cache = new RecordingCache();

        public void Dispose() => AlriniaLoggingService.API_BASE_URL = _oldBaseUrl;

        private LocalHttpServer StartServer(Func<int, int> statusForRequestNo, List<string> keys)
        {
            LocalHttpServer server = null;
            server = new LocalHttpServer(req =>
            {
                int status;
                lock (_bodies)
                {
                    _bodies.Add(req.Url.AbsolutePath + " " + server.LastBody);
                    keys.Add(req.Headers["X-Statistics-Api-Key"]);
                    status = statusForRequestNo(_bodies.Count);
                }
                _received.Release();
                return Task.FromResult((status, ""));
            });
            AlriniaLoggingService.API_BASE_URL = server.BaseUrl;
            AlriniaStatisticsLogger.StartStatisticsLogger(AlriniaApplication.CDT_Test, "key-1", "dev-1", "user-1", "sess-1",
                null, _cache);
            return server;
        }

        [Fact]
        public async Task SendEvent_PostsAppLogWithKeyNameValuesAndIds()
        {
            var keys = new List<string>();
            using var server = StartServer(_ => 200, keys);
            var ev = new ViewUsageEvent(AlriniaView.Undefined, "view-7", true);

            AlriniaStatisticsLogger.SendEvent(ev);

            Assert.True(await _received.WaitAsync(10000));
            Assert.StartsWith("/applog ", _bodies[0]);
            Assert.Equal("key-1", keys[0]);
            var log = JsonDocument.Parse(_bodies[0].Substring("/applog ".Length)).RootElement;
            Assert.Equal("ViewUsage", log.GetProperty("methodName").GetString());
            Assert.Equal("view-7", log.GetProperty("properties").GetProperty("ViewInstance").GetString());
            Assert.Equal("True", log.GetProperty("properties").GetProperty("Start").GetString());
            Assert.Equal("dev-1", log.GetProperty("deviceId").GetString());
            Assert.Equal("sess-1", log.GetProperty("sessionId").GetString());
            Assert.Equal("user-1", log.GetProperty("userId").GetString());
            Assert.Equal(ev.Timestamp, log.GetProperty("eventTimestamp").GetDateTime().ToUniversalTime());
        }

        [Fact]
        public async Task SendEvent_ServerError_EventIsNeitherCachedNorRetried()
        {
            var keys = new List<string>();
            using var server = StartServer(n => n == 1 ? 500 : 200, keys);

            AlriniaStatisticsLogger.SendEvent(new ToggleJournalEvent(true));
            Assert.True(await _received.WaitAsync(10000));
            AlriniaStatisticsLogger.SendEvent(new TestEvent("second"));
            Assert.True(await _received.WaitAsync(10000));
            await Task.Delay(300);

            Assert.Equal(2, _bodies.Count);
            Assert.Contains("\"methodName\":\"ToggleJournal\"", _bodies[0]);
            Assert.Contains("\"methodName\":\"Test\"", _bodies[1]);
            Assert.Empty(_cache.Added);
        }

        private sealed class RecordingCache : ILocalOfflineStatisticsCacheService
        {
            public List<IdentifiableEvent> Added { get; } = new List<IdentifiableEvent>();
            public bool AddToCache(IdentifiableEvent eventToCache) { Added.Add(eventToCache); return true; }
            public bool RemoveFromCache(List<string> guidsOfEventsToRemove) => true;
            public void Clear() => Added.Clear();
            public List<IdentifiableEvent> GetAllCachedEvents() => new List<IdentifiableEvent>(Added);
        }
    }
}
