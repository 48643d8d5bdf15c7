/*
 * Keeps device status events keyed by their Id. The first event added for an Id stays, and later
 * duplicates are dropped. Callers can look up one Id exactly, search for Ids containing a
 * fragment, take a copied list, or enumerate the stored events directly.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Services.DeviceStatus
{
    public class DeviceStatusEventContainer : IEnumerable<DeviceStatusEvent>
    {
        /// <summary>
        /// The only state; keys are event Ids, so each Id holds at most one event.
        /// </summary>
        private readonly IDictionary<string, DeviceStatusEvent> _procDataList;

        public DeviceStatusEventContainer()
        {
            _procDataList = new Dictionary<string, DeviceStatusEvent>();
        }

        public DeviceStatusEvent Find(string id)
        {
            // When the Id is absent, TryGetValue leaves outValue as its default, so Find returns
            // null instead of throwing.
            _procDataList.TryGetValue(id, out var outValue);
            return outValue;
        }

        public IEnumerable<DeviceStatusEvent> FindWithCorrespondingId(string procDataId)
        {
            // Substring, case-sensitive match evaluated lazily on enumeration, so "PZD_8" would
            // also return an event whose Id is "PZD_81".
            return _procDataList.Values.Where(x => x.Id.Contains(procDataId));
        }

        public void Add(DeviceStatusEvent procData)
        {
            try
            {
                // A duplicate Id returns early and keeps the existing event; any exception,
                // including one from a null argument, is swallowed by the empty catch.
                if (_procDataList.ContainsKey(procData.Id))
                {
                    return;
                }

                _procDataList.Add(new KeyValuePair<string, DeviceStatusEvent>(procData.Id, procData));
            }
            catch
            {
                // ignored
            }
        }

        public IList<DeviceStatusEvent> GetAllEvents()
        {
            // Copies the values into a new list, so changing the result does not change the
            // container.
            return _procDataList.Values.ToList();
        }

        public IEnumerator<DeviceStatusEvent> GetEnumerator()
        {
            return _procDataList.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
