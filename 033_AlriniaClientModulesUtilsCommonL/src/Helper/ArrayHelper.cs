/*
 * Extension that copies length elements starting at index into a new array, so the source array is
 * left unchanged.
 */
using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
	public static class ArrayHelper
	{
		public static T[] SubArray<T>(this T[] data, int index, int length)
		{
			T[] result = new T[length];
			Array.Copy(data, index, result, 0, length);
			return result;
		}
	}
}
