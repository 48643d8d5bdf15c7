/*
 * Compares two nullable floats within a tolerance, returning false whenever either side is null.
 */
using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
	public static class FloatHelper
	{
		public static bool NearlyEquals(this float? value1, float? value2, float unimportantDifference = 0.0001f)
		{
			if (value1 == null || value2 == null)
				return false;

			return System.Math.Abs(value1.Value - value2.Value) < unimportantDifference;
		}
	}
}
