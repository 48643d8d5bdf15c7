/*
 * Adds no behaviour of its own; the constructor passes the LTR data series straight to the
 * SeriesWrapper base.
 */
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main
{
    public class SeriesWrapperByte : SeriesWrapper
    {
        public SeriesWrapperByte(LtrDataSeries dataSeries) : base(dataSeries)
        {
        }
    }
}
