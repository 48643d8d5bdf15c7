/*
 * Event arguments carrying a text message, optionally with the device it concerns and an integer
 * value; the device constructor defaults the value to 0 and the message to an empty string.
 */
using System;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public class FieldbusMessageEventArgs : EventArgs
    {
        public string Message { get; set; }
        public IDevice Device { get; set; }
        public int Value { get; set; }

        public FieldbusMessageEventArgs()
        {
            
        }

        public FieldbusMessageEventArgs(string message)
        {
            Message = message;
        }

        public FieldbusMessageEventArgs(IDevice device, int value = 0, string message = "")
        {
            Device = device;
            Value = value;
            Message = message;
        }
    }
}
