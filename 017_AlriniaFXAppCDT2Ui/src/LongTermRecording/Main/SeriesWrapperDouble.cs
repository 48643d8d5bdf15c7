/*
 * Only forwards the given LTR data series to the SeriesWrapper base constructor and adds no
 * members.
 */
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main
{
    public class SeriesWrapperDouble : SeriesWrapper
    {
        public SeriesWrapperDouble(LtrDataSeries dataSerie) : base(dataSerie)
        {
        }
    }
}
