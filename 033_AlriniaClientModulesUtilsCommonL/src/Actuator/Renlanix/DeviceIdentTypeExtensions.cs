// The DeviceIdentTypeExtensions class is a set of extension methods that map the enumeration values of the DeviceIdentType to other enumeration types such as ProductType, ProductVariant, and EGeneration. The class also provides additional methods to generate project numbers, data definition file names, and check for long passwords.
using System;
using System.Text;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Common.General.Actuator;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix
{
    /// <summary>
    /// Stateless extension methods that translate a DeviceIdentType into product, variant, project
    /// number, password style, data definition file name and generation; GetDataDefFileName
    /// combines GetProjectNumber and MapToProductVariant, so it accepts an ident only if
    /// MapToProductVariant accepts it.
    /// </summary>
    public static class DeviceIdentTypeExtensions
    {
        /// <summary>
        /// Throws ArgumentOutOfRangeException for idents not listed here, e.g. PRISANIA_Ectron, EPAC2
        /// or SchubN, so new enum members must be added before use.
        /// </summary>
        public static ProductType MapToProductType(this DeviceIdentType deviceIdentType)
        {
            // Several idents fold into one product: all four AC2 idents give AC2, the two AM
            // idents give AM, both TIGRON_Safety idents give TIGRON, and the generic Actuator
            // gives SEVEN.
            return deviceIdentType switch
            {
                DeviceIdentType.AC2 => ProductType.AC2,
                DeviceIdentType.AC2_FQM => ProductType.AC2,
                DeviceIdentType.AC2_Facelift => ProductType.AC2,
                DeviceIdentType.AC2_Facelift_FQM => ProductType.AC2,
                DeviceIdentType.SGx => ProductType.SGx,
                DeviceIdentType.AC1 => ProductType.AC1,
                DeviceIdentType.AM_01_00 => ProductType.AM,
                DeviceIdentType.AM_01_0x => ProductType.AM,
                DeviceIdentType.Unknown => ProductType.Unknown,
                DeviceIdentType.TIGRON => ProductType.TIGRON,
                DeviceIdentType.PROFOX => ProductType.PROFOX,
                DeviceIdentType.MEC3 => ProductType.MEC3,
                DeviceIdentType.RSTX100 => ProductType.RSTX100,
                DeviceIdentType.SEVEN_PR => ProductType.SEVEN_PR,
                DeviceIdentType.TIGRON_Safety => ProductType.TIGRON,
                DeviceIdentType.TIGRON_Safety_AI => ProductType.TIGRON,
                DeviceIdentType.Rotork => ProductType.Rotork,
                DeviceIdentType.iMatic_V003 => ProductType.iMatic,
                DeviceIdentType.iMatic_V005 => ProductType.iMatic,
                DeviceIdentType.Actuator => ProductType.SEVEN,
                _ => throw new ArgumentOutOfRangeException(nameof(deviceIdentType), deviceIdentType, null)
            };
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for idents not listed, such as Rotork, the iMatic
        /// idents or the generic Actuator, even though MapToProductType accepts them.
        /// </summary>
        public static ProductVariant MapToProductVariant(this DeviceIdentType deviceIdentType)
        {
            // Variant numbers are given only for TIGRON and PROFOX (1) and for the two
            // TIGRON_Safety idents (2); every other listed ident has a null variant, which
            // GetDataDefFileName reads as "no suffix".
            return deviceIdentType switch
            {
                DeviceIdentType.AC2 => new ProductVariant(ProductType.AC2, null),
                DeviceIdentType.AC2_FQM => new ProductVariant(ProductType.AC2, null),
                DeviceIdentType.AC2_Facelift => new ProductVariant(ProductType.AC2, null),
                DeviceIdentType.AC2_Facelift_FQM => new ProductVariant(ProductType.AC2, null),
                DeviceIdentType.SGx => new ProductVariant(ProductType.SGx, null),
                DeviceIdentType.AC1 => new ProductVariant(ProductType.AC1, null),
                DeviceIdentType.Unknown => new ProductVariant(ProductType.Unknown, null),
                DeviceIdentType.TIGRON => new ProductVariant(ProductType.TIGRON, 1),
                DeviceIdentType.PROFOX => new ProductVariant(ProductType.PROFOX, 1),
                DeviceIdentType.MEC3 => new ProductVariant(ProductType.MEC3, null),
                DeviceIdentType.RSTX100 => new ProductVariant(ProductType.RSTX100, null),
                DeviceIdentType.SEVEN_PR => new ProductVariant(ProductType.SEVEN_PR, null),
                DeviceIdentType.TIGRON_Safety => new ProductVariant(ProductType.TIGRON, 2),
                DeviceIdentType.TIGRON_Safety_AI => new ProductVariant(ProductType.TIGRON, 2),
                DeviceIdentType.AM_01_00 => new ProductVariant(ProductType.AM, null),
                DeviceIdentType.AM_01_0x => new ProductVariant(ProductType.AM, null),
                // Placeholders (codes unknown): their names say only "Renlanix actuator", so each is the
                // Renlanix product (the AC2) without a variant, like the AC2 idents.
                DeviceIdentType.RenlanixActuator231 or DeviceIdentType.RenlanixActuator232 or DeviceIdentType.RenlanixActuatorVariant23_2
                    or DeviceIdentType.RenlanixActuatorVariant06_4 or DeviceIdentType.RenlanixActuatorVariant61_4
                    or DeviceIdentType.RenlanixActuatorVariant22_2Beta or DeviceIdentType.RenlanixActuatorVariant18_2 => new ProductVariant(ProductType.Renlanix, null),
                _ => throw new ArgumentOutOfRangeException(nameof(deviceIdentType), deviceIdentType, null)
            };
        }

        public static DeviceIdentType MapToDeviceIdentType(this int identTypeValue)
        {
            try
            {
                // An enum cast from int keeps any value, so a number with no named member, for
                // example 22, comes back as (DeviceIdentType)22 rather than Unknown, and the
                // switch-based methods then treat it as unlisted.
                return (DeviceIdentType)identTypeValue;
            }
            catch
            {
                return DeviceIdentType.Unknown;
            }
        }

        public static string GetProjectNumber(this DeviceIdentType deviceIdentType)
        {
            // Base and FQM idents share a number (AC2 and AC2_FQM give P56), and the facelift gets
            // its own (P264); any unlisted ident, including AC1, Unknown and the placeholder
            // idents, falls to "unknown" instead of throwing.
            return deviceIdentType switch
            {
                DeviceIdentType.AC2 => "P56",
                DeviceIdentType.AC2_FQM => "P56",

                DeviceIdentType.AC2_Facelift => "P264",
                DeviceIdentType.AC2_Facelift_FQM => "P264",

                DeviceIdentType.SGx => "P70",

                DeviceIdentType.PROFOX => "P178",

                DeviceIdentType.TIGRON => "P173",
                DeviceIdentType.TIGRON_Safety => "P173",
                DeviceIdentType.TIGRON_Safety_AI => "P173",

                DeviceIdentType.MEC3 => "P215",
                DeviceIdentType.RSTX100 => "P241",

                _ => "unknown"
            };
        }

        public static bool HasLongPassword(this DeviceIdentType deviceIdentType)
        {
            // Unlike GetProjectNumber there is no default value: AC1, Unknown, AM or any other
            // unlisted ident throws ArgumentOutOfRangeException.
            return deviceIdentType switch
            {
                DeviceIdentType.AC2 => false,
                DeviceIdentType.SGx => false,
                DeviceIdentType.AC2_FQM => false,
                DeviceIdentType.PROFOX => true,
                DeviceIdentType.TIGRON => true,
                DeviceIdentType.MEC3 => false,
                DeviceIdentType.RSTX100 => false,
                DeviceIdentType.TIGRON_Safety => true,

                DeviceIdentType.AC2_Facelift => true,
                DeviceIdentType.AC2_Facelift_FQM => true,
                DeviceIdentType.TIGRON_Safety_AI => true,

                _ => throw new ArgumentOutOfRangeException(nameof(deviceIdentType), deviceIdentType, null)
            };
        }

        /// <summary>
        ///     "DoorsExportfile" + ProjectNumber + ".xml"
        ///     For variants greater than 1: "DoorsExportfile" + ProjectNumber + "_" + Variant (two digits) + ".xml"
        /// </summary>
        public static string GetDataDefFileName(this DeviceIdentType deviceIdentType)
        {
            // GetProjectNumber never throws, so the base name always builds, e.g.
            // "DoorsExportfileP173" for TIGRON_Safety, or "DoorsExportfileunknown" for AC1.
            StringBuilder sb = new("DoorsExportfile" + deviceIdentType.GetProjectNumber());

            // This call throws for idents MapToProductVariant does not list (e.g. Rotork), so the
            // file name is only defined for those idents.
            var productVariant = MapToProductVariant(deviceIdentType).Variant;

            // A variant of 1 adds no suffix, so TIGRON and PROFOX keep the plain name, e.g.
            // "DoorsExportfileP173.xml".
            if (productVariant.HasValue == true && productVariant.Value > 1)
            {
                // PadLeft only widens to two digits: variant 2 gives "_02", and a variant of 12
                // would stay "_12"; TIGRON_Safety thus ends as "DoorsExportfileP173_02.xml".
                sb.Append("_").Append(productVariant.ToString().PadLeft(2, '0'));
            }

            // The extension is appended in every case, so AC2 gives "DoorsExportfileP56.xml" with
            // nothing between number and extension.
            sb.Append(".xml");

            return sb.ToString();
        }

        /// <summary>
        /// Never throws: any ident, including Unknown, values with no named member and the
        /// placeholder idents, gets a generation.
        /// </summary>
        public static EGeneration GetGeneration(this DeviceIdentType deviceIdentType)
        {
            // Only the two AC2 facelift idents are Gen2; everything else, TIGRON and PROFOX
            // included, is reported as Gen1.
            return deviceIdentType switch
            {
                DeviceIdentType.AC2_Facelift => EGeneration.Gen2,
                DeviceIdentType.AC2_Facelift_FQM => EGeneration.Gen2,
                _ => EGeneration.Gen1
            };
        }
    }
}
