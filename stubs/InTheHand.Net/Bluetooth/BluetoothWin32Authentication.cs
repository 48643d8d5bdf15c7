// Stand-in for 32feet.NET (InTheHand.Net.Bluetooth): answers pairing requests of one remote device while alive.
using System;

namespace InTheHand.Net.Bluetooth
{
    public enum BluetoothAuthenticationMethod
    {
        Legacy = 1,
        OutOfBand,
        NumericComparison,
        PasskeyNotification,
        Passkey
    }

    public class BluetoothWin32AuthenticationEventArgs : EventArgs
    {
        public BluetoothWin32AuthenticationEventArgs(BluetoothAddress device, BluetoothAuthenticationMethod authenticationMethod)
        {
            Device = device;
            AuthenticationMethod = authenticationMethod;
        }

        public BluetoothAddress Device { get; }

        public BluetoothAuthenticationMethod AuthenticationMethod { get; }

        /// <summary>PIN given for legacy pairing.</summary>
        public string Pin { get; set; }

        /// <summary>Accepts the pairing for methods that only ask for confirmation.</summary>
        public bool Confirm { get; set; }
    }

    /// <summary>
    /// Registers a handler for pairing requests from the given device until disposed. Without a
    /// local radio no request ever arrives.
    /// </summary>
    public sealed class BluetoothWin32Authentication : IDisposable
    {
        private EventHandler<BluetoothWin32AuthenticationEventArgs> _handler;

        public BluetoothWin32Authentication(EventHandler<BluetoothWin32AuthenticationEventArgs> handler, BluetoothAddress remoteAddress)
        {
            _handler = handler ?? throw new ArgumentNullException(nameof(handler));
            RemoteAddress = remoteAddress;
        }

        public BluetoothAddress RemoteAddress { get; }

        public void Dispose()
        {
            _handler = null;
        }
    }
}
