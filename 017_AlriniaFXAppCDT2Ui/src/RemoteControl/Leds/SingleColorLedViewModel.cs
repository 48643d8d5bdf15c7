/*
 * Fixed-color LED: the color passed in is stored once in the base Color property.
 */
using System.Windows.Media;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Leds
{
    public class SingleColorLedViewModel : LedBaseViewModel
    {
        public SingleColorLedViewModel(Color color)
        {
            Color = color;
        }
    }
}
