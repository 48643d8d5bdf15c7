/*
 * Decodes raw process data byte arrays into typed views. ProcessDataITFIN reads a frame of at
 * least 32 bytes; it combines big-endian byte pairs into 16-bit values and expands single status
 * bytes into flag objects. ProcessDataITFOUT reads one output byte from a frame of at least 14
 * bytes. Each flag class keeps its source byte in Data and exposes one bool per bit, found by
 * masking with that bit's value. Every value is computed once in the constructor, so later changes
 * to the array are not reflected.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade
{
    public class ProcessDataITFIN
    {
        public DriveSignals DriveSignals { get; }

        public EndPositions EndPositions { get; }

        public DigitalPorts DigitalInputs { get; }

        public DigitalPorts DigitalOutputs { get; }

        public IntermediatePositions IntermediatePositions { get; }

        public ushort Ain1 { get; }

        public ushort Ain2 { get; }

        public ushort Aout2 { get; }

        public ushort Aout3 { get; set; }

        public short Torque { get; }

        public ushort CurrentPosition { get; }

        /// <summary>
        /// Holds a reference to the caller's array, not a copy.
        /// </summary>
        private readonly byte[] _data;

        public ProcessDataITFIN(byte[] data)
        {
            // Null or short input returns early, leaving every property at its default: null for
            // the flag objects and zero for the numbers. Callers must check for null before
            // reading flags.
            if (data == null || data.Length < 32)
                return;
            _data = data;

            // Bytes 1, 2 and 7 carry bit-flag groups, each decoded by its own class.
            DriveSignals = new DriveSignals(data[1]);
            EndPositions = new EndPositions(data[2]);
            IntermediatePositions = new IntermediatePositions(data[7]);

            // Taken from a single unsigned byte, so the value ranges 0 to 255 despite the short
            // type and is never negative.
            Torque = data[10];
            // Byte 8 is the high byte and byte 9 the low byte; for example 0x01 and 0x2C give
            // 0x012C, which is 300.
            CurrentPosition = (ushort)((data[9]) | data[8] << 8);
            // Byte 26 supplies ports 1 to 8 and byte 25 supplies ports 9 to 16.
            DigitalInputs = new DigitalPorts(data[26], data[25]);
            // Only one byte is passed, so output ports 9 to 16 stay false.
            DigitalOutputs = new DigitalPorts(data[29]);
            Ain1 = (ushort)((data[22]) | data[21] << 8);
            Aout2 = (ushort)((data[24]) | data[23] << 8);
            Aout3 = (ushort)((data[31]) | data[30] << 8);
        }
    }

    public class DriveSignals
    {
        public DriveSignals(byte data)
        {
            Data = data;
            // Mask 1 (bit 0) sets IsRunning and each following flag uses the next higher bit up to
            // bit 6; bit 7 is not decoded and is readable only through Data.
            IsRunning = (data & 1) > 0;
            SignalCommandOpen = (data & 2) > 0;
            SignalCommandClose = (data & 4) > 0;
            CyclePulseActive = (data & 8) > 0;
            CyclePulseRegion = (data & 16) > 0;
            CyclePulsePause = (data & 32) > 0;
            PositionerInDeadband = (data & 64) > 0;
        }

        public byte Data { get; }

        public bool IsRunning { get; }

        public bool SignalCommandOpen { get; }

        public bool SignalCommandClose { get; }

        public bool CyclePulseActive { get; }

        public bool CyclePulseRegion { get; }

        public bool CyclePulsePause { get; }

        public bool PositionerInDeadband { get; }
    }

    public class EndPositions
    {
        public EndPositions(byte data)
        {
            Data = data;
            EndPositionOpen = (data & 1) > 0;
            EndPositionClose = (data & 2) > 0;
            // EndPositionReached is read from its own bit and is not derived from the open or
            // close flags.
            EndPositionReached = (data & 4) > 0;
            SignalOpen = (data & 8) > 0;
            SignalClose = (data & 16) > 0;
            StopPositionOpen = (data & 32) > 0;
            StopPositionClose = (data & 64) > 0;
        }

        public byte Data { get; }

        public bool EndPositionOpen { get; }

        public bool EndPositionClose { get; }

        public bool EndPositionReached { get; }

        public bool SignalOpen { get; }

        public bool SignalClose { get; }

        public bool StopPositionOpen { get; }

        public bool StopPositionClose { get; }
    }

    public class ProcessDataCommands
    {
        public byte Data { get; }

        public bool Open { get; }

        public bool Close { get; }

        public bool Stop { get; }

        public bool AutomaticMode { get; }

        public bool TimeOperationActive { get; }

        public bool EmergencyShutdown { get; }

        public bool EmergencyStop { get; }

        public ProcessDataCommands(byte data)
        {
            Data = data;
            // Bits 0 to 5 map to Open through EmergencyShutdown in order.
            Open = (data & 1) > 0;
            Close = (data & 2) > 0;
            Stop = (data & 4) > 0;
            AutomaticMode = (data & 8) > 0;
            TimeOperationActive = (data & 16) > 0;
            EmergencyShutdown = (data & 32) > 0;
            // Mask 64 (bit 6) is skipped, and EmergencyStop reads bit 7.
            EmergencyStop = (data & 128) > 0;
        }
    }

    public class ProcessDataReleaseCommands
    {
        public byte Data { get; }

        public bool RealeseOfLocalControl { get; }

        public bool LocalOpen { get; }

        public bool LocalClose { get; }

        public bool Remote { get; }

        public bool RemoteOpen { get; }

        public bool RemoteClose { get; }

        public ProcessDataReleaseCommands(byte data)
        {
            Data = data;
            // Bits 0 to 5 are decoded; bits 6 and 7 are available only through Data.
            RealeseOfLocalControl = (data & 1) > 0;
            LocalOpen = (data & 2) > 0;
            LocalClose = (data & 4) > 0;
            Remote = (data & 8) > 0;
            RemoteOpen = (data & 16) > 0;
            RemoteClose = (data & 32) > 0;
        }
    }

    public class ProcessDataAdditionalCommands
    {
        public bool FaultAcknowledge { get; }

        public bool BusSwitch { get; }

        public bool ForceLocal { get; }

        public bool ForceLocalStop { get; }

        public bool ForceLocalClose { get; }

        public bool ForceLocalOpen { get; }

        public byte Data { get; }

        public ProcessDataAdditionalCommands(byte data)
        {
            Data = data;
            FaultAcknowledge = (data & 1) > 0;
            BusSwitch = (data & 2) > 0;
            // Masks 4 and 8 (bits 2 and 3) are not decoded, and ForceLocal starts at bit 4.
            ForceLocal = (data & 16) > 0;
            ForceLocalStop = (data & 32) > 0;
            ForceLocalClose = (data & 64) > 0;
            ForceLocalOpen = (data & 128) > 0;
        }
    }

    public class IntermediatePositions
    {
        public byte Data { get; }

        public bool IntermediatePosition1 { get; }

        public bool IntermediatePosition2 { get; }

        public bool IntermediatePosition3 { get; }

        public bool IntermediatePosition4 { get; }

        public bool IntermediatePosition5 { get; }

        public bool IntermediatePosition6 { get; }

        public bool IntermediatePosition7 { get; }

        public bool IntermediatePosition8 { get; }

        public IntermediatePositions(byte data)
        {
            Data = data;
            // All eight bits are decoded, with bit n-1 giving IntermediatePosition n; for 0x05,
            // positions 1 and 3 are true.
            IntermediatePosition1 = (data & 1) > 0;
            IntermediatePosition2 = (data & 2) > 0;
            IntermediatePosition3 = (data & 4) > 0;
            IntermediatePosition4 = (data & 8) > 0;
            IntermediatePosition5 = (data & 16) > 0;
            IntermediatePosition6 = (data & 32) > 0;
            IntermediatePosition7 = (data & 64) > 0;
            IntermediatePosition8 = (data & 128) > 0;
        }
    }

    public class DigitalPorts
    {
        public byte Data { get; }

        public bool Port1 { get; private set; }

        public bool Port2 { get; private set; }

        public bool Port3 { get; private set; }

        public bool Port4 { get; private set; }

        public bool Port5 { get; private set; }

        public bool Port6 { get; private set; }

        public bool Port7 { get; private set; }

        public bool Port8 { get; private set; }

        public bool Port9 { get; private set; }

        public bool Port10 { get; private set; }

        public bool Port11 { get; private set; }

        public bool Port12 { get; private set; }

        public bool Port13 { get; private set; }

        public bool Port14 { get; private set; }

        public bool Port15 { get; private set; }

        public bool Port16 { get; private set; }

        /// <summary>
        /// The optional second byte extends the ports to 16. Data stores only the first byte, so
        /// the second byte cannot be read back from the object.
        /// </summary>
        public DigitalPorts(byte data, byte? second = null)
        {
            Data = data;
            Port1 = (data & 1) > 0;
            Port2 = (data & 2) > 0;
            Port3 = (data & 4) > 0;
            Port4 = (data & 8) > 0;
            Port5 = (data & 16) > 0;
            Port6 = (data & 32) > 0;
            Port7 = (data & 64) > 0;
            Port8 = (data & 128) > 0;

            // Without a second byte, Port9 to Port16 keep their default of false.
            if (second == null)
                return;

            // Bit n-1 of the second byte sets port n+8; for second = 0x80, only Port16 becomes
            // true.
            Port9 = (second & 1) > 0;
            Port10 = (second & 2) > 0;
            Port11 = (second & 4) > 0;
            Port12 = (second & 8) > 0;
            Port13 = (second & 16) > 0;
            Port14 = (second & 32) > 0;
            Port15 = (second & 64) > 0;
            Port16 = (second & 128) > 0;
        }
    }

    public class ProcessDataITFOUT
    {
        public DigitalPorts Outputs { get; private set; }

        private readonly byte[] _data;

        public ProcessDataITFOUT(byte[] data)
        {
            // A null frame or one shorter than 14 bytes leaves Outputs null.
            if (data == null || data.Length < 14)
                return;

            _data = data;
            // Only byte 8 is passed, so only ports 1 to 8 can be true.
            Outputs = new DigitalPorts(data[8]);
        }
    }
}
