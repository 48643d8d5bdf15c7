/*
 * Picks the series factory by the data object's PlotType and returns a wrapper whose update
 * handler is already attached.
 */
using System;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Wrapper
{
    public class SeriesWrapperFactory
    {
        public static SeriesWrapper Create(UiDataObject dataObject, Alrinia.Client.Modules.Utils.Common.Logic.Text.AlternativeTextType alternativeTextType, DateTime minDateTime, DateTime maxDateTime)
        {
            // The object stays suspended from before its points are read until after the handler
            // is registered. If a factory throws, or the plot type is unknown, Resume is never
            // reached.
            dataObject.Suspend();

            SeriesWrapper uiSeries;

            switch (dataObject.PlotType)
            {
                case PlotType.Numerical:

                    uiSeries = DoubleSeriesWrapperFactory.Create(dataObject, alternativeTextType, minDateTime, maxDateTime);

                    break;

                case PlotType.Boolean:

                    uiSeries = BooleanSeriesWrapperFactory.Create(dataObject, alternativeTextType, minDateTime, maxDateTime);

                    break;

                case PlotType.Enumeration:

                    uiSeries = EnumSeriesWrapperFactory.Create(dataObject, alternativeTextType, minDateTime, maxDateTime);

                    break;

                case PlotType.ConstantLine:

                    uiSeries = ConstantSeriesWrapperFactory.Create(dataObject, alternativeTextType, minDateTime, maxDateTime);

                    break;

                default:

                    // Any PlotType other than the four handled here throws.
                    throw new ArgumentOutOfRangeException();
            }

            // Registered only after the factory has assigned SciChartDataSeries, because the
            // handler edits that series.
            uiSeries.RegisterHandler();

            dataObject.Resume();

            return uiSeries;
        }
    }
}
