/*
 * Gets and sets a value's unit both as a UnitTypeBase member and as text.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public interface IUnitValue
    {
        UnitTypeBase Unit { get; set; }

        string UnitString { get; set; }
    }
}
