/*
 * Numerical-point metadata that adds nothing to the base class, so its formatted value is the UI
 * value string unchanged.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    public class NumericPointMetaData : DataPointMetadata
    {
        public NumericPointMetaData(UiDataObject dataObject, AlternativeTextType alternativeTextType) : base(dataObject, alternativeTextType)
        {
        }
    }
}
