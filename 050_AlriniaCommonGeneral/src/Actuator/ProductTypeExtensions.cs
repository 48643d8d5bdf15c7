/*
 * Maps each ProductType value to facts about that product through switch statements: whether data
 * definitions are split per variant, display names, folder tokens, device identification types,
 * project-number strings and the alternative text type. Two reverse lookups turn folder-name text
 * and project-number text back into a ProductType. The folder lookup builds its search strings
 * from GetFolderName, so changing a folder token changes what that lookup recognizes. Most of the
 * forward mappings throw ArgumentOutOfRangeException for values they do not list.
 * GetDeviceIdentTypes and GetProjectNumbers return null for such values instead.
 */
using System;
using System.Globalization;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.Common.General.Actuator
{
    public static class ProductTypeExtensions
    {
        
        /// <summary>
        /// Returns true only for TIGRON, PROFOX and RSTX100. The nine other listed types give
        /// false, and any value not listed, such as SevenPro, falls through to the throw.
        /// </summary>
        public static bool HasSeparateDataDefsPerVariant(this ProductType productType)
        {
            switch (productType)
            {
                    case ProductType.AC2:
                    return false;
                    case ProductType.SGx:
                    return false;
                    case ProductType.MEC3:
                    return false;
                    case ProductType.TIGRON:
                    return true;
                    case ProductType.PROFOX:
                    return true;
                    case ProductType.AC1:
                    return false;
                    case ProductType.Unknown:
                    return false;
                    case ProductType.AM:
                    return false;
                    case ProductType.iMatic:
                    return false;
                    case ProductType.RSTX100:
                    return true;
                    case ProductType.SEVEN_PR:
                    return false;
                case ProductType.Rotork:
                    return false;
            }
            throw new ArgumentOutOfRangeException(nameof(productType), productType, null);
        }

        /// <summary>
        /// The product type's name followed by the variant's label where its variant has one (a
        /// safety TIGRON shows "TIGRON SIL").
        /// </summary>
        public static string GetDisplayName(this ProductVariant productVariant)
        {
            var name = productVariant.ProductType.GetDisplayName();
            // Variant is matched as a boxed int, so a missing variant gives no label. Only TIGRON
            // and PROFOX turn the number into a name through their own variant enums. Every other
            // product type yields a null label, which leaves just the type's display name.
            var label = productVariant.Variant is int variant
                ? productVariant.ProductType switch
                {
                    ProductType.TIGRON => variant.MapToProductVariantTigron().GetDisplayName(),
                    ProductType.PROFOX => variant.MapToProductVariantProfox().GetDisplayName(),
                    _ => null
                }
                : null;
            // The label is joined with a single space, so a label that is non-null but empty still
            // adds a trailing space.
            return label == null ? name : name + " " + label;
        }

        /// <summary>
        /// Returns a fixed readable name for the twelve listed types. Unlisted values fall through
        /// the switch to the range checks below.
        /// </summary>
        public static string GetDisplayName(this ProductType productType)
        {
            switch (productType)
            {
                case ProductType.Unknown:
                    return "Unknown Device";
                case ProductType.AC2:
                    return "AC 01.2";
                case ProductType.SGx:
                    return "SGx/SVx";
                case ProductType.AC1:
                    return "AC 01.1";
                case ProductType.AM:
                    return "AM";
                case ProductType.TIGRON:
                    return "TIGRON";
                case ProductType.PROFOX:
                    return "PROFOX";
                case ProductType.MEC3:
                    return "MEC 03.1";
                case ProductType.iMatic:
                    return "iMatic";
                case ProductType.RSTX100:
                    return "RSTX100";
                    case ProductType.SEVEN_PR:
                    return "SEVEN PR";
                case ProductType.Rotork:
                    return "ROTORK";
            }
            // The Seven product types and those from ActuatorHardware on, which CDT2 lists but no file
            // gives a display name for (the Renlanix types of the Options window, the event log's Acv and
            // NonRenlanix, the KPI rules' products), show their own name as a placeholder.
            if (productType is >= ProductType.SevenPro and <= ProductType.SevenEcoMod || productType >= ProductType.ActuatorHardware)
            {
                // These range tests depend on enum declaration order. Any value numerically from
                // SevenPro to SevenEcoMod, or at or above ActuatorHardware, returns its enum
                // identifier.
                return productType.ToString();
            }
            // Reached only by values below ActuatorHardware that are outside the Seven range and
            // absent from the switch.
            throw new ArgumentOutOfRangeException(nameof(productType), productType, null);
        }

        /// <summary>
        /// Gives a short folder token for nine types. AC1, AM, Rotork and any other unlisted value
        /// throw. The AC2, TIGRON, PROFOX, SGx, MEC3 and RSTX100 tokens are also the search strings
        /// of GetProductTypeFromFolderName.
        /// </summary>
        public static string GetFolderName(this ProductType productType)
        {
            switch (productType)
            {
                case ProductType.Unknown:
                    return "Unknown";
                case ProductType.AC2:
                    return "AC2";
                case ProductType.SGx:
                    return "SXY";
                case ProductType.MEC3:
                    return "MEC3";
                case ProductType.TIGRON:
                    return "TR";
                case ProductType.PROFOX:
                    return "PF";
                case ProductType.iMatic:
                    return "iMatic";
                case ProductType.RSTX100:
                    return "RSTX";
                case ProductType.SEVEN_PR:
                    return "SEVEN";
            }
            throw new ArgumentOutOfRangeException(nameof(productType), productType, null);

        }

        /// <summary>
        /// Uppercases the input with the invariant culture and tests, in the order written, whether
        /// it contains each folder token anywhere; the first hit wins. For example, "SXY_TR"
        /// contains "TR", which is tested before "SXY", so it yields TIGRON. The iMatic and SEVEN
        /// tokens are never tested. Unmatched text gives Unknown, and a null string throws
        /// NullReferenceException.
        /// </summary>
        public static ProductType GetProductTypeFromFolderName(this string stringToCheck)
        {
            if (stringToCheck.ToUpper(CultureInfo.InvariantCulture).Contains(ProductType.AC2.GetFolderName().ToUpper()))
            {
                return ProductType.AC2;
            }
            if (stringToCheck.ToUpper(CultureInfo.InvariantCulture).Contains(ProductType.TIGRON.GetFolderName().ToUpper()))
            {
                return ProductType.TIGRON;
            }
            if (stringToCheck.ToUpper(CultureInfo.InvariantCulture).Contains(ProductType.PROFOX.GetFolderName().ToUpper()))
            {
                return ProductType.PROFOX;
            }
            if (stringToCheck.ToUpper(CultureInfo.InvariantCulture).Contains(ProductType.SGx.GetFolderName().ToUpper()))
            {
                return ProductType.SGx;
            }
            if (stringToCheck.ToUpper(CultureInfo.InvariantCulture).Contains(ProductType.MEC3.GetFolderName().ToUpper()))
            {
                return ProductType.MEC3;
            }
            if (stringToCheck.ToUpper(CultureInfo.InvariantCulture).Contains(ProductType.RSTX100.GetFolderName().ToUpper()))
            {
                return ProductType.RSTX100;
            }

            return ProductType.Unknown;
        }

        /// <summary>
        /// AC2 has four device identification types, TIGRON has three, and SGx, PROFOX, MEC3 and
        /// RSTX100 have one each. Unknown and every unlisted type return null rather than an empty
        /// array, so callers must check for null. A new array is built on every call.
        /// </summary>
        public static DeviceIdentType[] GetDeviceIdentTypes(this ProductType productType)
        {
            switch (productType)
            {
                case ProductType.Unknown:
                {
                    return null;
                }
                case ProductType.AC2:
                {
                    return new[] { DeviceIdentType.AC2, DeviceIdentType.AC2_FQM, DeviceIdentType.AC2_Facelift, DeviceIdentType.AC2_Facelift_FQM };
                }
                case ProductType.SGx:
                {
                    return new[] { DeviceIdentType.SGx, };
                }
                case ProductType.TIGRON:
                {
                    return new[]
                        {
                            DeviceIdentType.TIGRON,
                            DeviceIdentType.TIGRON_Safety,
                            DeviceIdentType.TIGRON_Safety_AI,
                        }
                        ;
                }
                case ProductType.PROFOX:
                {
                    return new[] { DeviceIdentType.PROFOX, };
                }
                case ProductType.MEC3:
                {
                    return new[] { DeviceIdentType.MEC3, };
                }
                case ProductType.RSTX100:
                {
                    return new[] { DeviceIdentType.RSTX100, };
                }
            }
            return null;
        }

        /// <summary>
        /// Has the same coverage as GetDeviceIdentTypes: AC2 has two numbers, five other types have
        /// one each, and Unknown or unlisted types give null. GetProductTypeFromProjectNumber
        /// searches for these same literals separately.
        /// </summary>
        public static string[] GetProjectNumbers(this ProductType productType)
        {
            switch (productType)
            {
                case ProductType.Unknown:
                {
                    return null;
                }
                case ProductType.AC2:
                {
                    return new[] { "P56", "P264" };
                }
                case ProductType.SGx:
                {
                    return new[] { "P70", };
                }
                case ProductType.TIGRON:
                {
                    return new[] { "P173", };
                }
                case ProductType.PROFOX:
                {
                    return new[] { "P178", };
                }
                case ProductType.MEC3:
                {
                    return new[] { "P215", };
                }
                case ProductType.RSTX100:
                {
                    return new[] { "P241", };
                }
            }
            return null;
        }

        /// <summary>
        /// Tests the uppercased input for each project-number literal as a substring, in the order
        /// written. Text containing both "P70" and "P173" yields TIGRON, because P173 is tested
        /// first. A longer number such as "P2150" also matches "P215" and gives MEC3. Unmatched
        /// text gives Unknown.
        /// </summary>
        public static ProductType GetProductTypeFromProjectNumber(this string stringToCheck)
        {
            if (stringToCheck.ToUpper(CultureInfo.InvariantCulture).Contains("P56"))
            {
                return ProductType.AC2;
            }
            if (stringToCheck.ToUpper(CultureInfo.InvariantCulture).Contains("P264"))
            {
                return ProductType.AC2;
            }
            if (stringToCheck.ToUpper(CultureInfo.InvariantCulture).Contains("P173"))
            {
                return ProductType.TIGRON;
            }
            if (stringToCheck.ToUpper(CultureInfo.InvariantCulture).Contains("P178"))
            {
                return ProductType.PROFOX;
            }
            if (stringToCheck.ToUpper(CultureInfo.InvariantCulture).Contains("P70"))
            {
                return ProductType.SGx;
            }
            if (stringToCheck.ToUpper(CultureInfo.InvariantCulture).Contains("P215"))
            {
                return ProductType.MEC3;
            }
            if (stringToCheck.ToUpper(CultureInfo.InvariantCulture).Contains("P241"))
            {
                return ProductType.RSTX100;
            }

            return ProductType.Unknown;
        }

        /// <summary>
        /// PROFOX, TIGRON and RSTX100 each have their own text set, and the seven other listed
        /// types use Base. Every unlisted type, such as AC1, AM or Rotork, throws.
        /// </summary>
        public static AlternativeTextType MapToAlternativeTextType(this ProductType productType)
        {
            switch (productType)
            {
                case ProductType.Unknown:
                    return AlternativeTextType.Base;
                case ProductType.AC2:
                    return AlternativeTextType.Base;
                case ProductType.SGx:
                    return AlternativeTextType.Base;
                case ProductType.PROFOX:
                    return AlternativeTextType.Profox;
                case ProductType.TIGRON:
                    return AlternativeTextType.Tigron;
                case ProductType.iMatic:
                    return AlternativeTextType.Base;
                case ProductType.SevenPro:
                    return AlternativeTextType.Base;
                case ProductType.RSTX100:
                    return AlternativeTextType.RSTX100;
                case ProductType.MEC3:
                    return AlternativeTextType.Base;
                case ProductType.SEVEN_PR:
                    return AlternativeTextType.Base;
                default: throw new ArgumentOutOfRangeException(nameof(productType), productType, null);
            }

        }
    }
}
