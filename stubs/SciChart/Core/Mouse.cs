// Stand-in for SciChart: mouse arguments passed from a chart surface to its modifiers.
using System;
using System.Windows;

namespace SciChart.Core.Utility.Mouse
{
    [Flags]
    public enum MouseButtons
    {
        None = 0,
        Left = 1,
        Middle = 2,
        Right = 4,
    }

    [Flags]
    public enum MouseModifier
    {
        None = 0,
        Shift = 1,
        Ctrl = 2,
        Alt = 4,
    }

    public class ModifierMouseArgs : EventArgs
    {
        public ModifierMouseArgs() { }

        public ModifierMouseArgs(Point mousePoint, MouseButtons mouseButtons, MouseModifier modifier, int wheelDelta, bool isMaster, object source = null)
        {
            MousePoint = mousePoint;
            MouseButtons = mouseButtons;
            Modifier = modifier;
            Delta = wheelDelta;
            IsMaster = isMaster;
            Source = source;
        }

        /// <summary>The mouse position relative to the chart surface that raised the event.</summary>
        public Point MousePoint { get; set; }
        public MouseButtons MouseButtons { get; set; }
        public MouseModifier Modifier { get; set; }
        public int Delta { get; set; }
        public bool IsMaster { get; set; }
        /// <summary>The element that raised the event (the chart surface).</summary>
        public object Source { get; set; }
        public bool Handled { get; set; }
    }
}
