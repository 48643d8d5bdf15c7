using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;


namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp
{
    /// <summary>
    /// Holds no state; it only offers a parameterless constructor.
    /// </summary>
    public class AcFileWriter
    {
        /// <summary>
        /// creates a new file writer
        /// </summary>
        public AcFileWriter()
        {
        }
    }
}
