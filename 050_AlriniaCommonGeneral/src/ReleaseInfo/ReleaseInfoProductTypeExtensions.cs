/*
 * Links product variants to release information products, and those to short client tags.
 * MapToReleaseInfoProductType picks the release product for a variant, and GetProductClientTag
 * gives the tag for a release product. Chained, a safety TIGRON variant becomes TigronSafety and
 * then "TR_SIL".
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.General.Actuator;

namespace Alrinia.Common.General.ReleaseInfo
{
	public static class ReleaseInfoProductTypeExtensions
	{
		/// <summary>
		/// Undefined gives an empty string rather than throwing. A value without a case throws
		/// ArgumentOutOfRangeException.
		/// </summary>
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

		/// <summary>
		/// The release information product of a product variant: a TIGRON of the safety variant is
		/// TigronSafety, any other TIGRON TigronStandard, a PROFOX ProfoxStandard. Products the
		/// release server has no information for (and null) give Undefined.
		/// </summary>
		public static ReleaseInfoProductType MapToReleaseInfoProductType(this ProductVariant productVariant)
		{
			// With a null productVariant the switch is on a null type, which matches no case and
			// falls through to Undefined.
			switch (productVariant?.ProductType)
			{
				case ProductType.AC2:
					return ReleaseInfoProductType.AC2;
				case ProductType.SGx:
					return ReleaseInfoProductType.SGx;
				case ProductType.TIGRON:
					// productVariant can't be null in this case, because a null variant object
					// switches on null. A TIGRON without a variant number counts as standard.
					return productVariant.Variant is int variant && variant.MapToProductVariantTigron() == ProductVariantTigron.Safety
						? ReleaseInfoProductType.TigronSafety
						: ReleaseInfoProductType.TigronStandard;
				case ProductType.PROFOX:
					return ReleaseInfoProductType.ProfoxStandard;
				case ProductType.RSTX100:
					return ReleaseInfoProductType.RSTX100;
				case ProductType.MEC3:
					return ReleaseInfoProductType.MEC3;
				default:
					return ReleaseInfoProductType.Undefined;
			}
		}
	}
}
