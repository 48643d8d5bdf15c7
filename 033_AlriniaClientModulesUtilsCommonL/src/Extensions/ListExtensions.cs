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

            // Remove by index so this last entry is taken even when
            // the same action was pushed twice.
            list.RemoveAt(list.Count - 1);

            return action;
        }
    }
}
