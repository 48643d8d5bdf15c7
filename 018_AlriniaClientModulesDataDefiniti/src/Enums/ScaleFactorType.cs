/*
 * Scale factor choices whose numbers are 0, 1, 3 and 5, so they are not consecutive.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums
{
    public enum ScaleFactorType
    {
        One = 0,
        Tenth = 1,
        Hundredth = 3,
        Thousandth = 5
    }
}
