/*
 * Gives a motor's direction, and None (0) is the default.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

public enum MotorDirection
{
    None = 0,
    Open = 1,
    Close = 2
}
