/*
 * Queue that guards its members with a reader-writer lock, letting Any, Contains, Count and Peek
 * run together while Enqueue, Dequeue and Clear take exclusive access. These members hide the
 * non-virtual Queue<T> ones, so the lock applies only to calls made through a SyncQueue<T>
 * reference.
 */
using System.Collections.Generic;
using System.Threading;

namespace Alrinia.Common.Service.Renlanix.Protocol
{
    public class SyncQueue<T> : Queue<T>
    {
        public string Name { get; set; }
        private readonly ReaderWriterLockSlim _rwLock =
            new ReaderWriterLockSlim();


        public bool Any()
        {
            _rwLock.EnterReadLock();
            try
            {
                return base.Count > 0;
            }
            finally
            {
                _rwLock.ExitReadLock();
            }
        }

        /// <summary>
        /// On an empty queue this throws InvalidOperationException, as Queue&lt;T&gt;.Dequeue does.
        /// </summary>
        public T Dequeue()
        {
            _rwLock.EnterWriteLock();
            try
            {
                return base.Dequeue();
            }
            finally
            {
                _rwLock.ExitWriteLock();
            }
        }

        public void Enqueue(T item)
        {
            _rwLock.EnterWriteLock();
            try
            {
                base.Enqueue(item);
            }
            finally
            {
                _rwLock.ExitWriteLock();
            }
        }

        public bool Contains(T item)
        {
            _rwLock.EnterReadLock();
            try
            {
                return base.Contains(item);
            }
            finally
            {
                _rwLock.ExitReadLock();
            }
        }

        public void Clear()
        {
            _rwLock.EnterWriteLock();
            try
            {
                base.Clear();
            }
            finally
            {
                _rwLock.ExitWriteLock();
            }
        }

        public new int Count
        {
            get
            {
                _rwLock.EnterReadLock();
                try
                {
                    return base.Count;
                }
                finally { _rwLock.ExitReadLock(); }
            }
        }

        public T Peek()
        {
          
            // Any takes and releases its own read lock before this one is entered, which avoids
            // the recursion that the default lock policy rejects. The count is checked again
            // inside because a Dequeue may run in between. Returns default(T) on empty rather than
            // throwing.
            if (!Any())
            {
                return default(T);
            }
            _rwLock.EnterReadLock();
            try
            {
                return base.Count > 0 ? base.Peek() : default(T);
            }
            finally
            {
                _rwLock.ExitReadLock();
            }
        }
    }
}
