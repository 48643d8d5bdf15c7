/*
 * Reads a 32-byte block of actual values into typed properties. Position takes bytes 0–3 in
 * machine byte order, and each torque is a signed 16-bit value stored low byte first. Any other
 * length, or null, returns early: Position stays 0, the torques stay null and Leds stays at its
 * default.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade
{
    public class ActualValueArray
    {
        private readonly byte[] _data;

        public ActualValueArray(byte[] data)
        {
            if (data?.Length != 32)
            {
                return;
            }

            _data = data;

            Position = BitConverter.ToSingle(new[] { data[0], data[1], data[2], data[3] }, 0);
            // Two bytes are combined and then cast to short, so 0x10, 0x01 gives 272 and 0xFF,
            // 0xFF gives -1.
            Torque = (short)(data[0x0C] | data[0x0D] << 0x08);
            TorqueClose = (short)(data[0x0E] | data[0x0F] << 0x08);
            TorqueOpen = (short)(data[0x10] | data[0x11] << 0x08);
            Leds = (LedEncoded)data[0x15];
        }

        public float Position { get; }

        public LedEncoded Leds { get; }

        public short? Torque { get; }

        public short? TorqueClose { get; }

        public short? TorqueOpen { get; }
    }
}
