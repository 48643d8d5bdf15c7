/*
 * Declares the serial number and order number data objects that every concrete data definition
 * must supply.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Facade
{
    public abstract class DataDefinitionFacade
    {
        public abstract DataObject ControlSerialNumber { get; }
        public abstract DataObject ControlOrderNumber { get; }
    }
}
