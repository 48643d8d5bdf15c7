/*
 * Event data carrying a finished command's AppResponse and whether it ended in error.
 */
using System;

using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class CommandCompletedEventArgs : EventArgs
    {
        public AppResponse Command { get; set; }

        public bool IsError { get; set; }
    }
}
