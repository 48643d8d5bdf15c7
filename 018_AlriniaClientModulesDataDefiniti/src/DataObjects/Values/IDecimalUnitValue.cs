/*
 * Nullable decimal lower and upper bounds of a value as shown in the UI.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public interface IDecimalUnitValue
    {
        decimal? UiValueMin { get; }

        decimal? UiValueMax { get; }
    }
}
