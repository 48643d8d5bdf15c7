/*
 * Event data carrying a user level as a single byte.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class UserLevelEventArgs : EventArgs
    {
        public byte UserLevel { get; set; }
    }
}
