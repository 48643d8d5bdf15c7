using System;
using SciChart.Charting.ChartModifiers;
using SciChart.Core.Utility.Mouse;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    /// <summary>
    /// Sci chart zooms to the extends in the sence of how much data we have. 
    /// WE expect zoom to extends as in "full zoom". 
    /// </summary>
    public class CustomZoomExtentsModifier : ZoomExtentsModifier
    {
        public CustomZoomExtentsModifier()
        {
            // Only a double-click triggers this modifier.
            ExecuteOn = ExecuteOn.MouseDoubleClick;
        }

        /// <summary>
        /// Replaces the built-in zoom with the view model's reset command. DataContext must be a
        /// ChartElementViewModel, otherwise this throws.
        /// </summary>
        public override void OnModifierDoubleClick(ModifierMouseArgs e)
        {
            if (!(DataContext is ChartElementViewModel chartElementViewModel))
            {
                throw new InvalidOperationException("No ChartElementViewModel");
            }

            chartElementViewModel.ResetZoomCommand.Execute(null);
        }
    }
}
