/*
 * Adds settable row details to an LtrDataPoint: a position, identifying text, a unit and a value
 * already formatted as text.
 */
using System;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main
{
    public class ExcelDataPoint : LtrDataPoint
    {
        public int Index { get; set; }

        public string DataObjectId { get; set; }

        public string Name { get; set; }

        public string Unit { get; set; }

        public string FormattedValue { get; set; }
    }
}
