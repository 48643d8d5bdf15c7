using System.Collections.Generic;

namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    ///     Class that contains the Data definitions list
    /// </summary>
    public class DataDefsXml
    {
        /// <summary>
        /// Locker object to avoid concurent access
        /// </summary>
        private object _Locker;

        /// <summary>
        /// Parameter def version
        /// </summary>
        private ushort _Version;

        /// <summary>
        /// Parameters number
        /// </summary>
        private ushort _NumOfDefinitions;

        /// <summary>
        /// Holds the Data definitions list
        /// </summary>
        private List<DataDefinitionBase> _DefinitionList;

        /// <summary>
        /// Constructor method
        /// </summary>
        public DataDefsXml()
        {
            _Locker = new object();
            _Version = 0;
            _NumOfDefinitions = 0;
            // Version and NumOfDefinitions are kept separately and are not tied to the list's
            // Count.
            _DefinitionList = new List<DataDefinitionBase>();
        }

        /// <summary>
        /// Property that containes and returns the Parameter definition version
        /// </summary>
        public ushort Version
        {
            get { lock (_Locker) { return (_Version); } }
            set { lock (_Locker) { _Version = (value); } }
        }

        /// <summary>
        /// Property that containes and returns the number of parameters definition
        /// </summary>
        public ushort NumOfDefinitions
        {
            get { lock (_Locker) { return (_NumOfDefinitions); } }
            set { lock (_Locker) { _NumOfDefinitions = (value); } }
        }

        /// <summary>
        /// Property that containes and returns the list of Data definitions
        /// </summary>
        public List<DataDefinitionBase> DataDefinitionList
        {
            // The lock only guards swapping the reference. The returned list is shared and is not
            // locked while in use.
            get { lock (_Locker) { return (_DefinitionList); } }
            set { lock (_Locker) { _DefinitionList = (value); } }
        }

        /// <summary>
        /// Method that returns a specific Data definition
        /// </summary>
        /// <param name="objId">Object ID</param>
        /// <returns>A data definition base</returns>
        public DataDefinitionBase GetDataDefinition(uint objId)
        {
            // Items that are not a DataDefinition are skipped, and so are null items.
            foreach (DataDefinitionBase item in DataDefinitionList)
            {
                DataDefinition def = item as DataDefinition;
                if (def != null && def.ObjectId == objId)
                {
                    // With duplicate ids the first match is returned.
                    return (def);
                }
            }
            return null;
        }
    }
}
