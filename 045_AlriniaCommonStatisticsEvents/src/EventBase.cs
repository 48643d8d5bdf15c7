/*
 * Common base of the event classes. It fixes each event's Name and UTC creation Timestamp and
 * requires subclasses to provide a ToDictionary string map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    public abstract class EventBase
    {
        public abstract Dictionary<string, string> ToDictionary();
        
        public string Name { get; }
        public DateTime Timestamp { get; }
        
        protected EventBase(string name)
        {
            Timestamp = DateTime.UtcNow;
            // name must not be null, or EndsWith throws. For example, "DeviceSearchEvent" gives
            // the Name "DeviceSearch", while "Login" is kept whole.
            if (name.EndsWith("Event"))
            {
                Name = name.Substring(0, name.Length - 5); // Remove "Event" from the name
                return;
            }
            Name = name;
        }
    }
}
