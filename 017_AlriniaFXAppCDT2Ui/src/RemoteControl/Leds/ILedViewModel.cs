/*
 * Contract for an LED view model. The LED has a nullable Color, a boolean data object as its
 * indicator, and a geometry for drawing it.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

using System.Windows.Media;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Leds
{
    public interface ILedViewModel
    {
        Color? Color { get; }

        DataObjectRenlanix<DataObjectValueBool> Indicator { get; set; }

        /// <summary>
        /// OverrideToolTip is a flag that sits beside the settable ToolTip text.
        /// </summary>
        bool OverrideToolTip { get; set; }

        string ToolTip { get; set; }

        PathGeometry Geometry { get; set; }
    }
}
