/*
 * Kinds of ERP value data, with None as zero default.
 */
namespace Alrinia.Client.Modules.ERP.Common.Logic.Model
{
    public enum ERPValueType
    {
        None = 0,
        ConfigParameter = 1,
        MeasureValues = 2,
        OnlyCurrentProductCharacteristics = 3,
    }
}
