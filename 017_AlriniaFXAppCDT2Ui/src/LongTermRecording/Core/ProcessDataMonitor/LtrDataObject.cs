/*
 * Wraps a data object, fixing its plot type at construction and, for scaled numerical values, its
 * UI range as numbers and invariant text; other members read the wrapped object on each access.
 */
namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor
{
    public class LtrDataObject
    {
        public Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix DataObject { get; }

        public LtrDataObject(Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix dataObject)
        {
            DataObject = dataObject;

            PlotType = PlotTypeHelper.GetPlotType(DataObject.ValueAbstract);
            
            if (PlotType == PlotType.Numerical)
            {
                if (DataObject.ValueAbstract is Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled dovScaled)
                {
                    // A missing limit becomes 0; for non-scaled or non-numerical values both
                    // limits stay 0 and both strings null.
                    MinValue = (double)(dovScaled.UiValueMin ?? 0);
                    MaxValue = (double)(dovScaled.UiValueMax ?? 0);
                    // Invariant culture gives a dot decimal separator, e.g. "2.5", in any locale.
                    UiMinValueString = MinValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    UiMaxValueString = MaxValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        public Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType DataObjectType =>
            DataObject.DataObjectType;

        /// <summary>
        /// Skips the first four characters and parses the rest, e.g. "ABCD12" gives 12; throws if
        /// that rest is missing, non-numeric or above 65535.
        /// </summary>
        public ushort DataObjectId => ushort.Parse(Identifier.Substring(4));

        public string Unit => (DataObject.ValueAbstract as Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled)?.UnitString;

        public string UiMinValueString { get; }

        public string UiMaxValueString { get; }

        public double MinValue { get; }

        public double MaxValue { get; }

        public string Identifier => DataObject.ID;

        public PlotType PlotType { get; }
    }
}
