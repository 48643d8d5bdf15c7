/*
 * Exposes the number of decimal places a value uses.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public interface IDecimalCount
    {
        int DecimalCount { get; }
    }
}
