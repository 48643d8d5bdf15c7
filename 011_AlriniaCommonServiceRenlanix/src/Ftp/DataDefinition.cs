using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    ///     Class that contains the Data definition information
    /// </summary>
    public class DataDefinition : DataDefinitionBase
    {
        /// <summary>
        /// Constructor method
        /// </summary>
        public DataDefinition()
        {
            // All zero. ValueList is 16 bits wide and CheckList is 32 bits wide.
            TextNr = 0;
            DefFlags = 0;
            ValueList = 0;
            CheckList = 0;
        }

        /// <summary>
        /// Property that containes and returns the text number corresponging to the parameter language id
        /// </summary>
        public ushort TextNr { get; set; }

        /// <summary>
        /// Property that containes and gets the value list corresponging to the parameter language id
        /// </summary>
        public ushort ValueList { get; set; }

        /// <summary>
        /// Property that containes and returns the check list corresponging to the parameter language id
        /// </summary>
        public uint CheckList { get; set; }

        /// <summary>
        /// Property that containes and returns the definition flags
        /// </summary>
        public uint DefFlags { get; set; }
    }
}
