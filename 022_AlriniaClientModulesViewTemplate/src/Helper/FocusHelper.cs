/*
 * Moves logical focus away from an element to its nearest focusable logical ancestor, or clears it
 * when no ancestor is focusable.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Helper
{
    public static class FocusHelper
    {
        public static void RemoveFocus(FrameworkElement frameworkElement)
        {
            if (frameworkElement == null)
            {
                throw new ArgumentNullException("frameworkElement");
            }

            // The walk follows logical Parent links starting above the element and stops at the
            // first focusable ancestor. If it passes the root, parent is null and
            // SetFocusedElement clears the focused element of the scope.
            var parent = (FrameworkElement)frameworkElement.Parent;

            while (parent != null && parent.Focusable == false)
            {
                parent = (FrameworkElement)parent.Parent;
            }

            // The scope comes from the original element, so focus changes only inside that scope.
            var scope = FocusManager.GetFocusScope(frameworkElement);
            FocusManager.SetFocusedElement(scope, parent);
        }
    }
}
