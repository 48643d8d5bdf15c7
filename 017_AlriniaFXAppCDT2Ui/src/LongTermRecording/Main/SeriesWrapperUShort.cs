/*
 * Concrete series wrapper that adds nothing to the base class; it only passes its data series to
 * the base constructor.
 */
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main
{
    public class SeriesWrapperUShort : SeriesWrapper
    {
        public SeriesWrapperUShort(LtrDataSeries dataSeries)
            : base(dataSeries)
        {
        }
    }
}
