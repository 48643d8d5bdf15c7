/*
 * Chart point metadata that passes its data object and alternative text type to the base metadata
 * class and adds a settable unsigned raw value.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    public class BooleanPointMetaData : DataPointMetadata
    {
        public BooleanPointMetaData(UiDataObject dataObject, AlternativeTextType alternativeTextType) : base(dataObject, alternativeTextType)
        {
        }

        public uint RawValue { get; set; }
    }
}
