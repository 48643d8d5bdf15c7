using System.Xml.Serialization;

namespace Alrinia.FX.App.CDT2.Ui.Account.Models
{
    /// <summary>
    /// User name and password stored (encrypted) for the automatic sign-in.
    /// </summary>
    public class Credentials
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// True when neither a user name nor a password is stored.
        /// </summary>
        [XmlIgnore]
        public bool Empty => string.IsNullOrEmpty(UserName) && string.IsNullOrEmpty(Password);
    }
}
