/*
 * Keeps a list of devices that several threads can share, with at most one device per address, and
 * lets listeners react when the list changes. Add ignores any device whose address is already
 * present. Clear removes everything except a single connected device, if there is one. Add and
 * Clear raise Changed only after the list has been updated, and they do this before the write lock
 * is released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Alrinia.Common.Service.Renlanix.IO
{
    /// <summary>
    /// Devices are keyed by Address and guarded by a reader/writer lock. Changed is raised while
    /// the write lock is held. The lock supports recursion, so a handler on that thread may call
    /// Get or Any.
    /// </summary>
    public class DeviceManager
    {
        /// <summary>
        /// Every read and every change of this list happens inside _rwLock, and GetAll returns only
        /// copies of it.
        /// </summary>
        private readonly ICollection<Device> _devices;

        public DeviceManager()
        {
            _devices = new System.Collections.ObjectModel.Collection<Device>();
        }

        public event EventHandler Changed;

        protected virtual void InvokeChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        private readonly ReaderWriterLockSlim _rwLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        public void Add(Device btDevice)
        {
            _rwLock.EnterWriteLock();
            try
            {
                // When the address is a duplicate, the method returns without adding and without
                // raising Changed, and the finally block still releases the lock.
                if (_devices.Any(x => x.Address == btDevice.Address))
                {
                    return;
                }

                _devices.Add(btDevice);
                InvokeChanged();
            }
            finally
            {
                _rwLock.ExitWriteLock();
            }
        }

        public Device Get(string address)
        {
            _rwLock.EnterReadLock();
            try
            {
                // Single throws InvalidOperationException if no device has this address; Add's
                // duplicate check keeps a match unique.
                return _devices.Single(x => x.Address == address);
            }
            finally
            {
                _rwLock.ExitReadLock();
            }
        }

        public ICollection<Device> GetAll()
        {
            // Returns a snapshot taken under the read lock. Later Add and Clear calls do not
            // change what the caller holds.
            _rwLock.EnterReadLock();
            try
            {
                return _devices.ToList();
            }
            finally
            {
                _rwLock.ExitReadLock();
            }
        }

        public bool Any()
        {
            _rwLock.EnterReadLock();
            try
            {
                return _devices.Any();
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
                if (_devices.Any(x => x.IsConnected))
                {
                    var device = _devices.Single(x => x.IsConnected);
                    _devices.Clear();
                    _devices.Add(device);
                }
                else
                {
                    _devices.Clear();
                }
                // Changed is raised on every successful Clear, even when the list was already
                // empty.
                InvokeChanged();
            }
            finally
            {
                _rwLock.ExitWriteLock();
            }
        }

        public bool ContainsConnectedDevice()
        {
            _rwLock.EnterReadLock();
            try
            {
                return _devices.Any(x => x.IsConnected);
            }
            finally
            {
                _rwLock.ExitReadLock();
            }
        }
    }
}
