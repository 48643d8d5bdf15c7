/*
 * Event data carrying one flag, IsRequested, which the constructor sets and which can still be
 * changed afterwards.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class MoveRequestEventArgs : EventArgs
    {
        public MoveRequestEventArgs(bool isRequested)
        {
            IsRequested = isRequested;
        }

        public bool IsRequested { get; set; }
    }
}
