namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

/// <summary>
/// Parameters of the four digital inputs the SXY adds to the ports of the other models: the value
/// and the inverted flag of each input. Their numbers are not known here, so, like the unknown
/// entries of ParameterId, they hold negative values that match no data object (a lookup reports
/// them as not present) until the real numbers are filled in.
/// </summary>
public static class ParameterIdSxy
{
    public const ParameterId DI1Value = (ParameterId)(-1001);
    public const ParameterId DI1InvertedValue = (ParameterId)(-1002);
    public const ParameterId DI2Value = (ParameterId)(-1003);
    public const ParameterId DI2InvertedValue = (ParameterId)(-1004);
    public const ParameterId DI3Value = (ParameterId)(-1005);
    public const ParameterId DI3InvertedValue = (ParameterId)(-1006);
    public const ParameterId DI4Value = (ParameterId)(-1007);
    public const ParameterId DI4InvertedValue = (ParameterId)(-1008);
}
