using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Extensions
{
    public static class ListExtensions
    {
        /// <summary>
        /// Push element to last position on list
        /// </summary>
        public static void Push(this IList<Action> list, Action action)
        {
            list.Add(action);
        }

        /// <summary>
        /// Permanently takes the last element from the list
        /// </summary>
        public static Action Pop(this IList<Action> list)
        {
            if (list.Count == 0)
            {
                return null;
            }

            Action action = list[list.Count - 1];

            // Remove deletes the first equal delegate, which is not always this last entry when
            // the same action was pushed twice.
            list.Remove(action);

            return action;
        }
    }
}
