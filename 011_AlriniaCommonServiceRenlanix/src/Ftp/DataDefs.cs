using System.Collections.Generic;

namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    ///     Class that contains the Data definitions list
    /// </summary>
    public class DataDefs : DataDefsXml
    {
        /// <summary>
        /// Locker object to avoid concurent access
        /// </summary>
        private object _Locker;

        /// <summary>
        /// List containing the DataDefinitions
        /// </summary>
        private List<DataDefinition> _DefinitionList;

        /// <summary>
        /// Constructor method
        /// </summary>
        public DataDefs()
        {
            _Locker = new object();
            // This list is separate from the one in DataDefsXml, and the base GetDataDefinition
            // searches the other list.
            _DefinitionList = new List<DataDefinition>();
        }

        /// <summary>
        /// Property that containes and returns the list of Data definitions
        /// </summary>
        public List<DataDefinition> DataDefinitionList 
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
        /// <returns>A data definition</returns>
        public DataDefinition GetDataDefinition(uint objId)
        {
            // Linear search. With duplicate ids the first match wins, and null is returned if no
            // id matches.
            foreach (var def in DataDefinitionList)
            {
                if (def.ObjectId == objId)
                {
                    return def;
                }
            }
            return null;
        }
    }
}
