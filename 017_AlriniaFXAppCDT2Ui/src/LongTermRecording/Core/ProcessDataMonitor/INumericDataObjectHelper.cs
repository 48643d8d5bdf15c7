/*
 * Turns a data point's text value into a double, multiplying by the scale factor for scaled
 * objects; this undoes the division applied when .xml points load.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor
{
    public static class INumericDataObjectHelper
    {
        public static double ConvertValueToDouble(DataPoint dataPoint)
        {
            if (dataPoint.DataObject.ValueAbstract is DataObjectValueScaled dataObjectNumeric)
            {
                return double.Parse(dataPoint.ValueString) * (double)dataObjectNumeric.ScaleFactor;
            }

            return double.Parse(dataPoint.ValueString);
        }
    }
}
