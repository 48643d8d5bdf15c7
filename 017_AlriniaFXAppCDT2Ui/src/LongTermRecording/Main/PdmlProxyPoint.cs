/*
 * Immutable pair that binds a data object to one recorded data point; both values are fixed in the
 * constructor and exposed read-only.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main
{
    public class PdmlProxyPoint
    {
        public PdmlProxyPoint(DataObjectRenlanix dataObject, LtrDataPoint ltrDataPoint)
        {
            DataObject = dataObject;
            LtrDataPoint = ltrDataPoint;
        }

        public DataObjectRenlanix DataObject { get; }
        public LtrDataPoint LtrDataPoint { get; }
    }
}
