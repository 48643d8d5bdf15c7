/*
 * Gives every statistics event a display name derived from its class name and a UTC creation time,
 * and requires each subclass to flatten itself into string pairs.
 */
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    public abstract class EventBase
    {
        /// <summary>
        /// Gets the name of the event.
        /// </summary>
        public string Name { get; }
        
        public DateTime Timestamp { get;  }

        /// <summary>
        /// Timestamp is fixed at construction, so a cached event keeps the time it was created.
        /// </summary>
        protected EventBase(string name)
        {
            Timestamp = DateTime.UtcNow;
            // "AppStartEvent" has 13 characters; 13 − 5 = 8 gives "AppStart". A name without the
            // suffix is kept unchanged.
            if (name.EndsWith("Event"))
            {
                Name = name.Substring(0, name.Length - 5);
            }
            else
            {
                Name = name;
            }
        }

        public abstract Dictionary<string, string> ToDictionary();
    }
}
