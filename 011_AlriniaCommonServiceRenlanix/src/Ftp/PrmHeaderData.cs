using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;
namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    ///  Class that contains the parameter definition file header information
    /// </summary>
    public class PrmHeaderData
    {
        public PrmHeaderData()
        {
            // Counts and sizes start at zero and the file type starts as Prm. AcResult keeps its
            // enum default.
            PrmDefVersion = 0;
            NumberOfElements = 0;
            PrmDefinitionSize = 0;
            PrmDefinitionFileType = PrmDefFileTypEnum.Prm;
        }

        /// <summary>
        /// Property that tells if the previous command was accepted by the actuator
        /// </summary>
        public Ac2ResultCode AcResult { get; set; }

        /// <summary>
        /// Property that tells the version of the parameter def
        /// </summary>
        public ushort PrmDefVersion { get; set; }

        /// <summary>
        /// Property that tells the parameter def file type
        /// </summary>
        public PrmDefFileTypEnum PrmDefinitionFileType { get; set; }

        /// <summary>
        /// Property that tells the number of object defined in the parameter def
        /// </summary>
        public ushort NumberOfElements { get; set; }

        /// <summary>
        /// Property that tells the parameter def size
        /// </summary>
        public ushort PrmDefinitionSize { get; set; }
    }
}
