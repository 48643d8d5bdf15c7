/*
 * Kinds of ERP article; Control and Actuator implicitly get 1 and 2.
 */
namespace Alrinia.Client.Modules.ERP.Common.Logic.Model
{
    public enum ERPArticleType
    {
        Invalid = 0,
        Control,
        Actuator,
    }
}
