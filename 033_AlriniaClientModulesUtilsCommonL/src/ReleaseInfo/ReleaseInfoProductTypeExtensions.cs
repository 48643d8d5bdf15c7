/*
 * Maps each release product type to its short client tag string.
 */
using JetBrains.Annotations;
using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.ReleaseInfo
{
    public static class ReleaseInfoProductTypeExtensions
    {
        /// <summary>
        /// Undefined yields an empty string, keeping the NotNull promise, e.g. TigronSafety gives
        /// "TR_SIL". Any value not listed throws ArgumentOutOfRangeException carrying that value.
        /// </summary>
        [NotNull]
        public static string GetProductClientTag(this ReleaseInfoProductType type)
        {
            switch (type)
            {
                case ReleaseInfoProductType.Undefined:
                    return string.Empty;
                case ReleaseInfoProductType.AC2:
                    return "AC2";
                case ReleaseInfoProductType.ProfoxStandard:
                    return "PF";
                case ReleaseInfoProductType.TigronStandard:
                    return "TR";
                case ReleaseInfoProductType.TigronSafety:
                    return "TR_SIL";
                case ReleaseInfoProductType.RSTX100:
                    return "RSTX100";
                case ReleaseInfoProductType.SGx:
                    return "SGX";
                case ReleaseInfoProductType.MEC3:
                    return "MEC3";
                case ReleaseInfoProductType.RP:
                    return "RP";
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }
    }
}
