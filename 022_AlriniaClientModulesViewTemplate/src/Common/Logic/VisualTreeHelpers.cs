using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Alrinia.Client.Modules.ViewTemplates.Common.Logic
{
    /// <summary>
    /// Searches of the visual tree below an element.
    /// </summary>
    public static class VisualTreeHelpers
    {
        /// <summary>
        /// Depth-first search for the first descendant of type T; with a name given, only a
        /// FrameworkElement of that name matches. Returns null when none is found.
        /// </summary>
        public static T FindChild<T>(DependencyObject parent, string childName) where T : class
        {
            if (parent == null) return null;

            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T typed && (string.IsNullOrEmpty(childName) || (child is FrameworkElement fe && fe.Name == childName)))
                {
                    return typed;
                }

                var found = FindChild<T>(child, childName);
                if (found != null) return found;
            }

            return null;
        }

        /// <summary>
        /// The nearest ancestor in the visual tree that is of the given type (or derives from it);
        /// null when there is none.
        /// </summary>
        public static DependencyObject FindAncestor(DependencyObject element, System.Type ancestorType)
        {
            var parent = element == null ? null : VisualTreeHelper.GetParent(element);
            while (parent != null && !ancestorType.IsInstanceOfType(parent))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }

            return parent;
        }

        /// <summary>
        /// All descendants of type T, depth-first in tree order.
        /// </summary>
        public static IEnumerable<T> FindChildren<T>(DependencyObject parent) where T : class
        {
            if (parent == null) yield break;

            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T typed) yield return typed;

                foreach (var descendant in FindChildren<T>(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}
