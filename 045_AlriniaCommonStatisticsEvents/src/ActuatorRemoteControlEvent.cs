/*
 * Logs a remote-control view type for an actuator, such as Open, Stop or Stopwatch, as a
 * single-field statistics event.
 */
using System;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;
namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Actuator Remote Control")]
    public class ActuatorRemoteControlEvent : EventBase
    {
        [DisplayName("Remote Control View Type")]
        public RemoteControlViewTypes RemoteControlViewType { get; set; }
        
        public ActuatorRemoteControlEvent(RemoteControlViewTypes remoteControlViewType) 
            : base("ActuatorRemoteControlEvent")
        {
            RemoteControlViewType = remoteControlViewType;
        }
        
        /// <summary>
        /// The view type is sent by name, so StepClose arrives as "StepClose", and renaming a
        /// member changes the recorded text.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "RemoteControlViewType", RemoteControlViewType.ToString() }
            };
        }
    }
}
