/*
 * Profox variants; Standard (1) matches the variant number MapToProductVariant gives PROFOX.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix
{
    public enum ProductVariantProfox
    {
        Undefined = 0,
        Standard = 1,
    }
}
