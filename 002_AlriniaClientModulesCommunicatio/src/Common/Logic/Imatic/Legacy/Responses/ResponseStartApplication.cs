/*
 * StartApplication response with no data that is complete as soon as any byte has arrived; it
 * defines no parser of its own.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseStartApplication : Response
    {
        public ResponseStartApplication() : base(RequestType.StartApplication)
        {
        }

        /* -----STATIC------ */

        public static bool IsCompleted(byte[] data)
        {
            return data.Length != 0;
        }
    }
}
