/*
 * Rounds doubles to whole numbers with special handling just inside given bounds, and compares
 * nullable doubles within a tolerance.
 */
using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
	public static class DoubleHelper
	{
		public static double Truncate(this double dblVal, double minValue, double maxValue)
		{
			
			// With bounds 0 and 100: 0.5 becomes 1, 99.5 becomes 99, and 50.4 becomes 50 through
			// rounding, which sends .5 to the even neighbour (2.5 gives 2).
			if (dblVal > minValue + 0.0001 && dblVal < minValue + 1)
				dblVal = minValue + 1;
			else if (dblVal < maxValue - 0.0001 && dblVal > maxValue - 1)
				dblVal = System.Math.Truncate(dblVal);
			else
				dblVal = System.Math.Round(dblVal, 0);

			return dblVal;

		}

		public static bool NearlyEquals(this double? value1, double? value2, double unimportantDifference = 0.0001f)
		{
			// Either side null gives false, even when both are null.
			if (value1 == null || value2 == null)
				return false;

			return System.Math.Abs(value1.Value - value2.Value) < unimportantDifference;
		}
	}
}
