/*
 * Bounds-checked array read that returns the element and true, or the type's default and false
 * when the index is at or past the array's length.
 */
using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Extensions
{
    public static class ArrayExtensions
    {
        public static Boolean TryGetElement<T>(this T[] array, Int32 index, out T element)
        {
            if (index >= array.Length)
            {
                element = default;
                return false;
            }

            element = array[index];
            return true;
        }
    }
}
