/*
 * Response that always reports itself as pending, whichever constructor is used.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// ResponsePending
    /// 
    public class ResponsePending : Response
    {
        /// 
        /// Initial constructor
        /// 
        public ResponsePending()
        {
            // Set explicitly, since the base constructor leaves IsPending false.
            IsPending = true;
        }

        /// 
        /// Constructor
        /// 
        public ResponsePending(ResponseInfo info) : base(info)
        {
            // Set after the base copies the header, so the flag holds even when info carries an
            // error.
            IsPending = true;
        }
    }
}
