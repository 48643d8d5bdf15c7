using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    ///     Class that contains the Data definition base information
    /// </summary>
    public class DataDefinitionBase
    {
        /// <summary>
        /// The constructor method
        /// </summary>
        public DataDefinitionBase()
        {
            ObjectId = 0;
            // This is the enum's zero value, whether or not that value is a defined member.
            DataType = default(DataTypeRenlanix);
            ReadLevel = 0;
            WriteLevel = 0;
            Unit = 0;
            // Zero is only a default and is not checked here.
            ScalFactor = 0;
            // Min and Max are unsigned raw values, and nothing enforces Min <= Max.
            Min = 0;
            Max = 0;
        }

        /// <summary>
        /// Property that holds and returns the AC result
        /// </summary>
        public Ac2ResultCode AcResult { get; set; }

        /// <summary>
        /// Property that containes and returns the object ID
        /// </summary>
        public uint ObjectId { get; set; }

        /// <summary>
        /// Property that containes and returns the Data type
        /// </summary>
        public DataTypeRenlanix DataType { get; set; }

        /// <summary>
        /// Property that containes and returns the read access level
        /// </summary>
        public ushort ReadLevel { get; set; }

        /// <summary>
        /// Property that containes and returns the write access level
        /// </summary>
        public ushort WriteLevel { get; set; }

        /// <summary>
        /// Property that containes and returns the unidade
        /// </summary>
        public ushort Unit { get; set; }

        /// <summary>
        /// Property that containes and returns the scaling factor
        /// </summary>
        public ushort ScalFactor { get; set; }

        /// <summary>
        /// Property that containes and returns the min value
        /// </summary>
        public uint Min { get; set; }

        /// <summary>
        /// Property that containes and returns the max value
        /// </summary>
        public uint Max { get; set; }
    }
}
