/*
 * Keeps usage-statistics events on disk while offline, one JSON-serialized IdentifiableEvent per
 * line, in a file under the app's usage-statistics documents folder. Adding appends a line;
 * removing reads every line, drops those whose Guid is listed and rewrites the file; reading
 * parses each line into a list; clearing deletes the file. One reader-writer lock orders writers
 * against each other and against readers. Every operation swallows exceptions and reports failure
 * as false or null rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Newtonsoft.Json;

namespace Alrinia.FX.App.CDT2.Ui.UsageStatistics.Services
{
    #region CachedEvents

    [Serializable]
    public class CachedEvents
    {
        public List<IdentifiableEvent> Events { get; set; }
    }
    
    #endregion CachedEvents

    public class LocalOfflineStatisticsCacheService : ILocalOfflineStatisticsCacheService
    {
        private const string OfflineStatisticsCacheFileName = @"StatisticsCache.xml";

        /// <summary>
        /// The lock is per instance, so only calls made through the same service object are
        /// coordinated with each other.
        /// </summary>
        private readonly ReaderWriterLockSlim _lock = new ReaderWriterLockSlim();

        private string OfflineStatisticsCacheFilePath { get; } =
            Path.Combine(SpecialFolders.AppDocumentsPathUsageStatistics, OfflineStatisticsCacheFileName);

        #region public methods

        // The interface (003) is synchronous; these complete at once, so their results are taken directly.
        bool ILocalOfflineStatisticsCacheService.AddToCache(IdentifiableEvent eventToCache) => AddToCache(eventToCache).Result;
        bool ILocalOfflineStatisticsCacheService.RemoveFromCache(List<string> guidsOfEventsToRemove) => RemoveFromCache(guidsOfEventsToRemove).Result;
        List<IdentifiableEvent> ILocalOfflineStatisticsCacheService.GetAllCachedEvents() => GetAllCachedEvents().Result;

        public Task<bool> AddToCache(IdentifiableEvent eventToCache)
        {
            try
            {
                // Serializing before taking the lock keeps the write lock held only for the append
                // itself.
                var jsonString = JsonConvert.SerializeObject(eventToCache);
                _lock.EnterWriteLock();
                try
                {
                    // AppendAllText creates the file when it is absent, so the first cached event
                    // needs no separate setup.
                    File.AppendAllText(OfflineStatisticsCacheFilePath, jsonString + Environment.NewLine, Encoding.UTF8);
                }
                finally
                {
                    _lock.ExitWriteLock();
                }

                return Task.FromResult(true);
            }
            catch (Exception)
            {
            }

            // Reached only when serialization or the append throws.
            return Task.FromResult(false);
        }

        public Task<bool> RemoveFromCache(List<string> guidsOfEventsToRemove)
        {
            try
            {
                // No file means nothing to remove, which is reported as false.
                if (!File.Exists(OfflineStatisticsCacheFilePath))
                {
                    return Task.FromResult(false);
                }

                _lock.EnterWriteLock();
                try
                {
                    var lines = File.ReadAllLines(OfflineStatisticsCacheFilePath);
                    var foundEvents = false;
                    var linesToKeep = new List<string>();
                    foreach (string line in lines)
                    {
                        try
                        {
                            // A line that fails to parse is neither kept nor counted as found, so
                            // it disappears whenever the file is rewritten.
                            var identifiableEvent = JsonConvert.DeserializeObject<IdentifiableEvent>(line);
                            
                            if (!guidsOfEventsToRemove.Contains(identifiableEvent.Guid))
                            {
                                linesToKeep.Add(line);
                            }
                            else
                            {
                                foundEvents = true;
                            }
                        }
                        catch
                        {
                            // ignore
                        }
                    }

                    // For example, with lines for Guids A, B and C and a request to remove [B], A
                    // and C are written back and true is returned; a request for [D] finds
                    // nothing, leaves the file untouched and returns false.
                    if (foundEvents)
                    {
                        File.WriteAllLines(OfflineStatisticsCacheFilePath, linesToKeep, Encoding.UTF8);
                    }
                    
                    return Task.FromResult(foundEvents);
                }
                finally
                {
                    _lock.ExitWriteLock();
                }
            }
            catch (Exception)
            {
            }

            return Task.FromResult(false);
        }

        public void Clear()
        {
            try
            {
                _lock.EnterWriteLock();
                if (File.Exists(OfflineStatisticsCacheFilePath))
                {
                    File.Delete(OfflineStatisticsCacheFilePath);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                _lock.ExitWriteLock();
            }
        }

        public Task<List<IdentifiableEvent>> GetAllCachedEvents()
        {
            var allCachedStatistics = new List<IdentifiableEvent>();
            
            try
            {
                if (!File.Exists(OfflineStatisticsCacheFilePath))
                {
                    // A missing file yields null, not an empty list, so callers must handle both.
                    return Task.FromResult<List<IdentifiableEvent>>(null);
                }

                _lock.EnterReadLock();
                var lines = File.ReadAllLines(OfflineStatisticsCacheFilePath);
                foreach (string line in lines)
                {
                    try
                    {
                        // Unparseable lines are skipped, so the returned list can be shorter than
                        // the file's line count.
                        var identifiableEvent = JsonConvert.DeserializeObject<IdentifiableEvent>(line);
                        allCachedStatistics.Add(identifiableEvent);
                    }
                    catch
                    {
                        // ignore
                    }
                }

                return Task.FromResult(allCachedStatistics);
            }
            catch (Exception)
            {
            }
            finally
            {
                // The early return for a missing file, or an exception thrown before
                // EnterReadLock, leaves no read lock held, and exiting one that is not held would
                // throw.
                if (_lock.IsReadLockHeld)
                {
                    _lock.ExitReadLock();
                }
            }
            
            // Reached after any exception, for example an unreadable file, so read errors also
            // surface as null.
            return Task.FromResult<List<IdentifiableEvent>>(null);
        }

        #endregion
    }
}
