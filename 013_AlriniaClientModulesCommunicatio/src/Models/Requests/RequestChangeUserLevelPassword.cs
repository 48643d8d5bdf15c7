using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Newtonsoft.Json;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// 
    /// Represents a request to change the password of a user level.
    /// 
    public class RequestChangeUserLevelPassword: Request
    {
        /// 
        /// user level
        /// 
        public byte UserLevel { get; set; }

        /// 
        /// old Password
        /// 
        [JsonIgnore]
        public string OldPassword { get; set; }

        /// 
        /// new Password
        /// 
        [JsonIgnore]
        public string NewPassword { get; set; }
       

        /// 
        /// Constructor
        /// 
        public RequestChangeUserLevelPassword(byte userLevel, string currentUserLevelPasswort, string newPassword)
        {
            // Both passwords are kept as plain strings; ToString leaves them out.
            UserLevel = userLevel;
            OldPassword = currentUserLevelPasswort;
            NewPassword = newPassword;
        }
    }
}
