using SciChart.Charting.ChartModifiers;
using SciChart.Core.Utility.Mouse;
using System;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
    /// <summary>
    /// Adopted version to do dynamic chartelement specific zoom-out on double-click
    /// </summary>
    public class CustomZoomExtentsModifier : ZoomExtentsModifier
    {
        public CustomZoomExtentsModifier()
        {
            // Only double-click triggers this modifier, so single clicks stay free for selection
            // and markers.
            ExecuteOn = ExecuteOn.MouseDoubleClick;
        }

        /// <summary>
        /// Zooming is delegated to the view model so each chart element resets to its own extents
        /// instead of the default data extents.
        /// </summary>
        public override void OnModifierDoubleClick(ModifierMouseArgs e)
        {
            if (!(DataContext is ChartElementViewModel vm))
            {
                // should never happen and is an internal error
                throw new InvalidOperationException("No ChartElementViewModel");
            }

            vm.ResetZoomCommand.Execute(null);
        }
    }
}
