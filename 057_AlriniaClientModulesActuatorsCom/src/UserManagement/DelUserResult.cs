using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.UserManagement
{
    /// <summary>
    /// Result data for the result of the <see cref="User"/> <see cref="DelUserResultType"/>
    /// </summary>
    public class DelUserResult
    {
        /// <summary>
        /// Result of the <see cref="User"/> <see cref="DelUserResultType"/>
        /// </summary>
        public DelUserResultType DelUserResultType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DelUserResult"/> class.
        /// </summary>
        /// <param name="delUserResultType">
        /// Result type of the <see cref="User"/> <see cref="DelUserResultType"/>.
        /// </param>
        public DelUserResult(DelUserResultType delUserResultType)
        {
            // The result type can still be changed later because the property has a public setter.
            this.DelUserResultType = delUserResultType;
        }
    }
}
