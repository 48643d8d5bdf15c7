using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core
{
    /// <summary>
    /// How the values of a data object are plotted.
    /// </summary>
    public static class PlotTypeHelper
    {
        /// <summary>
        /// Scaled numbers are plotted as numerical curves, booleans as two levels and enumerations
        /// by the position of their entry; every other kind of value (texts, bit strings, octets,
        /// hex values) as a constant line that carries the values in its points.
        /// </summary>
        public static PlotType GetPlotType(DataObjectValue value)
        {
            switch (value)
            {
                case DataObjectValueScaled _:
                    return PlotType.Numerical;
                case DataObjectValueBool _:
                    return PlotType.Boolean;
                case DataObjectValueEnum _:
                    return PlotType.Enumeration;
                case null:
                    return PlotType.Undefined;
                default:
                    return PlotType.ConstantLine;
            }
        }
    }
}
