/*
 * Reports which modifier keys are held when the call is made, counting either the left or the
 * right key.
 */
using System.Windows.Input;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Helper
{
    public static class KeyboardHelper
    {
        public static bool IsCtrlPressed()
        {
            return Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
        }

        public static bool IsShiftPressed()
        {
            return Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);
        }

        public static bool IsCtrlAndShiftPressed()
        {
            // Both modifiers must be held, each on either side.
            return IsCtrlPressed() && IsShiftPressed();
        }
    }
}
