/*
 * Tigron variants; Safety (2) matches the variant number of the TIGRON_Safety idents.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix
{
    public enum ProductVariantTigron
    {
        Undefined = 0,
        Standard = 1,
        Safety = 2,
    }
}
