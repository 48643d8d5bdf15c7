/*
 * Keeps per-identifier reference counts for data-object subscriptions, plus a second count of
 * unrequested responses per identifier. Each dictionary has its own lock. AddInDict and
 * RemoveFromDict change a count under that lock and report the count before and after, and the
 * matching event is raised afterwards outside the lock, so handlers are not called while these
 * locks are held. When an identifier's subscription count drops to zero or is cleared, its
 * unrequested-response count is discarded as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    /// <summary>
    /// OldCount and NewCount are the counts before and after the change; the parameterless Clear
    /// sends a null Identifier with both counts 0.
    /// </summary>
    public class DataObjectAboEventArgs : EventArgs
    {
        public string Identifier { get; set; }
        public int OldCount { get; set; }
        public int NewCount { get; set; }
    }

    public class DataObjectAboManager
    {
        public Dictionary<string, int> Items { get; set; } = new Dictionary<string, int>();    // external Increase and decrease
        public Dictionary<string, int> UnrequestedResponses { get; set; } = new Dictionary<string, int>();

        public event EventHandler<DataObjectAboEventArgs> ChangedEvent;
        public event EventHandler<DataObjectAboEventArgs> UnrequestedResponseChangedEvent;

        /// <summary>
        /// Returns the current subscription count, or 0 for an unknown identifier.
        /// </summary>
        public int this[string identifier]
        {
            get
            {
                lock (_itemLock)
                {
                    if (Items.ContainsKey(identifier))
                    {
                        return Items[identifier];
                    }
                    return 0;
                }
            }
        }

        private object _itemLock = new object();
        private object _responseLock = new object();

        public void Add(string identifier)
        {
            AddInDict(Items, _itemLock, identifier, out int oldCnt, out int newCnt);
            InvokeEvent(identifier, oldCnt, newCnt);
        }

        public void AddUnreqestedResponse(string identifier)
        {
            AddInDict(UnrequestedResponses, _responseLock, identifier, out int oldCnt, out int newCnt);
            InvokeUnrequestedResponseEvent(identifier, oldCnt, newCnt);
        }
        public void Remove(string identifier)
        {
            RemoveFromDict(Items, _itemLock, identifier, out int oldCnt, out int newCnt);
            InvokeEvent(identifier, oldCnt, newCnt);
            // Once no subscriber is left, the unrequested-response count for the identifier is
            // discarded too. A Remove for an unknown identifier also lands here, with old and new
            // count both 0.
            if (newCnt == 0)
            {
                lock (_responseLock)
                {
                    if (UnrequestedResponses.ContainsKey(identifier))
                    {
                        UnrequestedResponses.Remove(identifier);
                    }
                }
            }
        }

        public void Clear()
        {
            lock (_itemLock)
            {
                Items.Clear();
            }
            lock (_responseLock)
            {
                UnrequestedResponses.Clear();
            }
            // A null identifier with both counts 0 tells ChangedEvent handlers that every entry is
            // gone; UnrequestedResponseChangedEvent is not raised here.
            InvokeEvent(null, 0, 0);
        }

        /// <summary>
        /// Drops the identifier whatever its count: a count of 3 goes straight to 0 in one event
        /// with old 3 and new 0.
        /// </summary>
        public void Clear(string identifier)
        {
            int oldCnt = 0;
            lock (_itemLock)
            {
                if (Items.ContainsKey(identifier))
                {
                    oldCnt = Items[identifier];
                    Items.Remove(identifier);
                }
            }
            lock (_responseLock)
            {
                if (UnrequestedResponses.ContainsKey(identifier))
                {
                    UnrequestedResponses.Remove(identifier);
                }
            }
            InvokeEvent(identifier, oldCnt, 0);
        }

        public bool Exist(string identifier)
        {
            lock (_itemLock)
            {
                return Items.ContainsKey(identifier);
            }
        }

        public List<string> GetKeyList()
        {
            lock (_itemLock)
            {
                return Items.Keys.ToList();
            }
        }

        /// <summary>
        /// Re-raises ChangedEvent with equal old and new count, e.g. 2 and 2, for an identifier
        /// that is still subscribed; unknown identifiers raise nothing.
        /// </summary>
        internal void InvokeEvent(string identifier)
        {
            bool exist = false;
            int count = 0;

            lock (_itemLock)
            {
                exist = Items.ContainsKey(identifier);
                if (exist) count = Items[identifier];
            }
            if (exist) InvokeEvent(identifier, count, count);
        }

        private void AddInDict(Dictionary<string, int> dict, object dictLock, string identifier, out int oldCnt, out int newCnt)
        {
            oldCnt = 0;
            lock (dictLock)
            {
                // Example: an existing count of 2 gives oldCnt 2 and newCnt 3; a new identifier
                // gives oldCnt 0 and newCnt 1.
                if (dict.ContainsKey(identifier))
                {
                    oldCnt = dict[identifier];
                    newCnt = oldCnt + 1;
                    dict[identifier] = newCnt;
                    return;
                }
                else
                {
                    newCnt = 1;
                    dict.Add(identifier, newCnt);
                }
            }
        }

        public void RemoveFromDict(Dictionary<string, int> dict, object dictLock, string identifier, out int oldCnt, out int newCnt)
        {
            oldCnt = 0;
            lock (dictLock)
            {
                if (dict.ContainsKey(identifier))
                {
                    oldCnt = dict[identifier];
                    // A count of 1 removes the key instead of storing 0, so Exist and GetKeyList
                    // only see identifiers with at least one subscriber.
                    if (oldCnt > 1)
                    {
                        dict[identifier] = oldCnt - 1;
                    }
                    else
                    {
                        dict.Remove(identifier);
                    }
                }
                // Derived after the update: old 3 gives new 2, old 1 gives new 0, and an absent
                // key gives 0 and 0.
                newCnt = oldCnt > 0 ? oldCnt - 1 : 0;
            }
        }

        private void InvokeEvent(string identifier, int oldCnt, int newCnt)
        {
            ChangedEvent?.Invoke(this, new DataObjectAboEventArgs() { Identifier = identifier, NewCount = newCnt, OldCount = oldCnt });
        }

        private void InvokeUnrequestedResponseEvent(string identifier, int oldCnt, int newCnt)
        {
            UnrequestedResponseChangedEvent?.Invoke(this, new DataObjectAboEventArgs() { Identifier = identifier, NewCount = newCnt, OldCount = oldCnt });
        }
    }
}
