using Newtonsoft.Json;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to log in at a user level with its password.
    /// </summary>
    public class RequestSetUserLevel : Request
    {
        /// <summary>
        /// User level to set.
        /// </summary>
        public byte UserLevel { get; set; }

        /// <summary>
        /// Password of that user level.
        /// </summary>
        [JsonIgnore]
        public string Password { get; set; }

        public RequestSetUserLevel()
        {
        }

        public RequestSetUserLevel(byte userLevel, string password)
        {
            UserLevel = userLevel;
            Password = password;
        }
    }
}
