/*
 * Collects items under a lock until their combined size, measured by the supplied size function,
 * would exceed MaxFrameSize, and then hands them all out at once. Enqueue rejects an item that
 * does not fit rather than evicting anything, and Dequeue empties the queue in one step, so a
 * caller fills a batch until Enqueue returns false, drains it and tries the item again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base
{
    public class ConcurrentBatchQueue<T>
    {
        private int _maxFrameSize;

        public int MaxFrameSize
        {
            get => _maxFrameSize;
            set
            {
                // Only shrinking is checked: with 90 bytes held, setting 80 throws, while any
                // value of 90 or more is accepted.
                if (value < _maxFrameSize && SizeInBytes > value)
                {
                    throw new InvalidOperationException("Queue cannot be resized, SizeInBytes is greater than new value");
                }

                _maxFrameSize = value;
            }
        }

        private readonly List<T> _cache = new List<T>();
        private readonly Func<T, int> _sizeCalculator;
        private readonly object _lock = new object();

        public ConcurrentBatchQueue(int maxFrameSize, Func<T, int> sizeCalculator)
        {
            MaxFrameSize = maxFrameSize;
            _sizeCalculator = sizeCalculator;
        }

        public int SizeInBytes
        {
            get
            {
                var size = 0;

                lock (_lock)
                {
                    // Size is summed over every item on each call, so the size function must
                    // return the same value for an item every time.
                    size = _cache.Sum(x => _sizeCalculator(x));
                }

                return size;
            }
        }
        public int Count
        {
            get
            {
                var count = 0;

                lock (_lock)
                {
                    count = _cache.Count;
                }

                return count;
            }
        }

        public bool Enqueue(T message)
        {
            var fits = false;

            lock (_lock)
            {
                var sizeInBytes = _cache.Sum(x => _sizeCalculator(x));
                var messageSize = _sizeCalculator(message);
                // Example with MaxFrameSize 100 holding items of 40 and 50: a 10-byte item fits at
                // exactly 100, while a 20-byte item reaches 110 and is rejected and not stored.
                fits = (sizeInBytes + messageSize) <= MaxFrameSize;

                if (fits)
                {
                    _cache.Add(message);
                }
            }

            return fits;
        }

        public List<T> Dequeue()
        {
            List<T> result;

            lock (_lock)
            {
                // Copies and clears under the same lock, so concurrent callers never receive the
                // same item twice; an empty queue yields an empty list.
                result = _cache.ToList();
                _cache.Clear();
            }

            return result;
        }
    }
}
