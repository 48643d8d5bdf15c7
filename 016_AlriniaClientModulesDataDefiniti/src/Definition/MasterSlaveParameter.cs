/*
 * Carries both sides of a master/slave link between two parameters: for each side the parameter,
 * the name of its data-object property and its value object, plus the PropertyChanged handler kept
 * for the master's value object.
 */
using System.ComponentModel;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition
{
    public class MasterSlaveParameter
    {
        // For master
        public Parameter MasterParameter { get; set; }

        public string NameOfMasterDataObjectProperty { get; set; }

        public DataObjectValue MasterDataObject { get; set; }

        // For slave
        public Parameter SlaveParameter { get; set; }

        public string NameOfSlaveDataObjectProperty { get; set; }

        public DataObjectValue SlaveDataObject { get; set; }

        public PropertyChangedEventHandler MasterDataObjectPropertyChangedHandler { get; set; }
    }
}
