using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public class ListHelper
    {
        /// <summary>
        /// Returns true if the two list's contain the same objects. The objects must implement Equal!
        /// </summary>
        /// <typeparam name="T">Generic type T</typeparam>
        /// <param name="list1">IList of type T</param>
        /// <param name="list2">IList of type T</param>
        /// <returns>True if the two list's contain the same objects</returns>
        public static bool HasSameElements<T>(IList<T> list1, IList<T> list2)
        {
            // return true if both lists are null 
            if (list1 == null && list2 == null)
            {
                // Two null lists count as having the same elements here, while Equal returns false
                // for the same input.
                return true;
            }

            // return false if all of them or one of them is null
            if (list1 == null || list2 == null)
            {
                return false;
            }

            // return false, if the number of objects differs 
            if (list1.Count() != list2.Count())
            {
                return false;
            }

            // get all different objects
            bool hasExceptFirst = list1.Except(list2).Any();
            bool hasExceptSecond = list2.Except(list1).Any();

            // Except compares as sets, so duplicates collapse. [1,1,2] and [1,2,2] have equal
            // counts and no difference either way, so they count as the same.
            return !hasExceptSecond && !hasExceptFirst;
        }

        /// <summary>
        /// Returns true if the objects in the two list's are the same. The objects must implement Equal!
        /// </summary>
        /// <typeparam name="T">Generic type T</typeparam>
        /// <param name="list1">IList of type T</param>
        /// <param name="list2">IList of type T</param>
        /// <returns>True if the two list's contain the same objects</returns>
        public static bool Equal<T>(IList<T> list1, IList<T> list2)
        {
            // return false if both lists are null 
            if (list1 == null && list2 == null)
            {
                // Unlike HasSameElements, two null lists are not considered equal here.
                return false;
            }

            // return false if one of them is null
            if (list1 == null || list2 == null)
            {
                return false;
            }

            if (list1.Count() != list2.Count())
            {
                return false;
            }

            // The comparison is order-sensitive and element by element. Elements of list1 must not
            // be null, since Equals is called on them.
            return !list1.Where((t, index) => !t.Equals(list2[index])).Any();
        }
    }
}
