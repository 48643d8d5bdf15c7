/*
 * Event data that pairs a path string with a flag telling whether it refers to an error.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class PathEventArgs : EventArgs
    {
        public string Path { get; set; }
        public bool IsError { get; set; }
    }
}
