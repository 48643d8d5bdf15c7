using System;

namespace Alrinia.Common.General.ReleaseInfo
{
	public static class ReleaseInfoProductTypeExtensions
	{
		/// <summary>
		/// Maps a product to its short client tag. Undefined gives an empty string and any other
		/// unlisted value throws.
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
	}
}
