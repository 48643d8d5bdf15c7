// Stand-in for DevExpress.Xpf.Core.Native: walks up the element tree.
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace DevExpress.Xpf.Core.Native
{
    public static class LayoutHelper
    {
        /// <summary>
        /// The element itself or its nearest ancestor (visual parent, else logical parent) that
        /// meets the predicate; null when none does.
        /// </summary>
        public static DependencyObject FindLayoutOrVisualParentObject(DependencyObject child, Predicate<DependencyObject> predicate)
        {
            var current = child;
            while (current != null)
            {
                if (predicate(current))
                    return current;
                DependencyObject parent = null;
                if (current is Visual || current is Visual3D)
                    parent = VisualTreeHelper.GetParent(current);
                current = parent ?? LogicalTreeHelper.GetParent(current);
            }
            return null;
        }

        /// <summary>
        /// The element itself or its nearest ancestor of type T: along the visual parents (else
        /// logical), or only along the logical parents when <paramref name="useLogicalTree"/> is set.
        /// </summary>
        public static T FindLayoutOrVisualParentObject<T>(DependencyObject child, bool useLogicalTree) where T : DependencyObject
        {
            if (!useLogicalTree)
                return (T)FindLayoutOrVisualParentObject(child, x => x is T);
            var current = child;
            while (current != null && !(current is T))
                current = LogicalTreeHelper.GetParent(current);
            return (T)current;
        }
    }
}
