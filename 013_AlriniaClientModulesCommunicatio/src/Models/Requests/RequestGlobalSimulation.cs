namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to switch the simulation of all data objects of one type on or off.
    /// </summary>
    public class RequestGlobalSimulation : Request
    {
        /// <summary>
        /// Data object type, e.g. "PRM".
        /// </summary>
        public string IdType { get; set; }

        /// <summary>
        /// True switches the simulation on.
        /// </summary>
        public bool Enable { get; set; }

        public RequestGlobalSimulation()
        {
        }

        public RequestGlobalSimulation(string idType, bool enable)
        {
            IdType = idType;
            Enable = enable;
        }
    }
}
