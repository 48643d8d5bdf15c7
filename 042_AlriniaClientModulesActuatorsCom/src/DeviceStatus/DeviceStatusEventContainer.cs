/*
 * Stores device status events keyed by their Id, keeping the first event added for a given id.
 * Find returns null for a null or unknown id. Add ignores duplicates and swallows any exception,
 * so a null event (whose Id access throws) simply adds nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus
{
    public class DeviceStatusEventContainer : IEnumerable<DeviceStatusEvent>
    {
        private readonly IDictionary<string, DeviceStatusEvent> _procDataList;

        public DeviceStatusEventContainer()
        {
            _procDataList = new Dictionary<string, DeviceStatusEvent>();
        }

        public DeviceStatusEvent Find(string id)
        {
            if (id == null)
            {
                return null;
            }
            _procDataList.TryGetValue(id, out var statusProcData);
            return statusProcData;
        }

        /// <summary>
        /// Plain substring match on the composite Id, so "PZD_1" also matches "X-PZD_10".
        /// </summary>
        public IEnumerable<DeviceStatusEvent> FindWithCorrespondingId(string procDataId)
        {
            return _procDataList.Values.Where(x => x.Id.Contains(procDataId));
        }

        public void Add(DeviceStatusEvent procData)
        {
            try
            {
                if (_procDataList.ContainsKey(procData.Id))
                {
                    return;
                }
                _procDataList.Add(procData.Id, procData);
            }
            catch (Exception)
            {
                //ignored
            }
        }

        /// <summary>
        /// Every stored event gets an empty value with the Reset origin and is forced to Undefined.
        /// </summary>
        public void Reset()
        {
            foreach (var deviceStatusEvent in _procDataList.Values)
            {
                deviceStatusEvent.ResetProcData(DeviceStatusEventState.Undefined, null);
            }
        }

        /// <summary>
        /// Returns a new list, so later adds don't change it. Dictionary order is not guaranteed.
        /// </summary>
        public IList<DeviceStatusEvent> GetAllEvents()
        {
            return _procDataList.Values.ToList();
        }

        public IEnumerator<DeviceStatusEvent> GetEnumerator()
        {
            return _procDataList.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
