/*
 * Immutable pair of a ushort value and a WPF Color, both set once in the constructor.
 */
using System.Windows.Media;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl
{
    public class ColorValuePair
    {
        public ColorValuePair(ushort value, Color color)
        {
            Value = value;
            Color = color;
        }

        public Color Color { get; }

        public ushort Value { get; }
    }
}
