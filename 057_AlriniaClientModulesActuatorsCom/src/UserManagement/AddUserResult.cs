using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.UserManagement
{
    /// <summary>
    /// Result data for the result of the <see cref="User"/> <see cref="AddUserResultType"/>
    /// </summary>
    public class AddUserResult
    {
        /// <summary>
        /// Result of the <see cref="User"/> <see cref="AddUserResultType"/>
        /// </summary>
        public AddUserResultType AddUserResultType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddUserResult"/> class.
        /// </summary>
        /// <param name="addUserResultType">
        /// Result type of the <see cref="User"/> <see cref="AddUserResultType"/>.
        /// </param>
        public AddUserResult(AddUserResultType addUserResultType)
        {
            // The result type can still be changed later because the property has a public setter.
            this.AddUserResultType = addUserResultType;
        }
    }
}
