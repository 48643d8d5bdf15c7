/*
 * Logs which remote control view type the user used for an actuator, as a single name/value entry.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Common.Statistics.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when the user used the actuastor remote control.]
    /// </summary>
    [DisplayName("Actuator Remote Control")]
    public class ActuatorRemoteControlEvent : EventBase
    {
        [DisplayName("Remote Control View Type")]
        public RemoteControlViewTypes RemoteControlViewType { get; set; }
        
        public ActuatorRemoteControlEvent(RemoteControlViewTypes remoteControlViewType)
        : base(nameof(ActuatorRemoteControlEvent))
        {
            RemoteControlViewType = remoteControlViewType;
        }
        
        public override Dictionary<string, string> ToDictionary()
        {
            // One entry holding the enum member name of the view type.
            return new Dictionary<string, string>
            {
                {nameof(RemoteControlViewType), RemoteControlViewType.ToString()}
            };
        }
    }
}
