/*
 * Selects the display or base plate; Display is 0, the default.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy
{
    public enum TargetPlate
    {
        Display,
        Base
    }
}
