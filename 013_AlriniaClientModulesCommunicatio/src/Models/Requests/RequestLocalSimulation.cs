namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to simulate one data object: either a pre-simulation switched on/off, or a simulated value with its status.
    /// </summary>
    public class RequestLocalSimulation : Request
    {
        /// <summary>
        /// Identifier of the data object.
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// Pre-simulation on (true) or off (false).
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// True for the on/off pre-simulation request, false for a simulated value.
        /// </summary>
        public bool IsPreSimulation { get; set; }

        /// <summary>
        /// Simulated value bytes.
        /// </summary>
        public byte[] Value { get; set; }

        /// <summary>
        /// Status byte of the simulated value (bit 7 = good).
        /// </summary>
        public byte Status { get; set; }

        public RequestLocalSimulation()
        {
        }

        public RequestLocalSimulation(string identifier, bool enable)
        {
            Identifier = identifier;
            Enable = enable;
            IsPreSimulation = true;
        }

        public RequestLocalSimulation(string identifier, byte[] value, byte status)
        {
            Identifier = identifier;
            Value = value;
            Status = status;
            IsPreSimulation = false;
        }
    }
}
