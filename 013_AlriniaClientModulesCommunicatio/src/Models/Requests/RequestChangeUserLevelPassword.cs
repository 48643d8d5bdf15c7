using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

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
        public string OldPassword { get; set; }

        /// 
        /// new Password
        /// 
        public string NewPassword { get; set; }
       

        /// 
        /// Constructor
        /// 
        public RequestChangeUserLevelPassword(byte userLevel, string currentUserLevelPasswort, string newPassword)
        {
            // Both passwords are kept as plain strings, and ToString serialises them.
            UserLevel = userLevel;
            OldPassword = currentUserLevelPasswort;
            NewPassword = newPassword;
        }
    }
}
