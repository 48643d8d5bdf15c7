/*
 * Demonstrates the nesting arithmetic of ProgressHandler by logging each Progress change with a
 * half-second pause per step. The run opens a 50 % level, then a second 50 % level that holds two
 * nested 50 % sub-levels, so global progress climbs 10 to 50, then 50 to 75, then 75 to 100.
 */
using System;
using System.ComponentModel;
using System.Threading;
using Alrinia.Common.Service.Renlanix.IO;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    /// <summary>
    ///     Der folgende Test soll als Beispiel dienen und zum Testen der Funktionsweise verwendet werden,
    ///     kann aber problemlos wieder entfernt werden
    /// </summary>
    public static class ProgressHandlerTest
    {
        public static void Example()
        {
            DebugWriteLine("Test ProgressHandler:");
            DebugWriteLine("Progressanzeige: Global % (Local %) - CurrentNumber von TotalNumber");
            DebugWriteLine("-------------------------------------------------------------------");
            ProgressHandler handler = new ProgressHandler();
            handler.PropertyChanged += ProgressHandler_PropertyChanged;
            handler.SetPercentage(50);
            handler.TotalNumber = 100.0;
            DebugWriteLine($"\n1. Progress: percentage = {handler.Percentage}, Progresstiefe = {handler.Percentages.Count}");
            // Steps are i = 0, 20, ..., 100. Step 0 equals the count that SetPercentage reset, so
            // it raises nothing, and the first line logged is at 20. Progress runs 10, 20, 30, 40,
            // 50.
            for (int i = 0; i <= handler.TotalNumber; i += 20)
            {
                handler.CurrentNumber = i;
                Delay(500);
            }

            handler.Finish();
            //---------------------------------------------------------------------------------------------------------
            handler.SetPercentage(50);
            handler.TotalNumber = 100.0;
            DebugWriteLine($"\n2. Progress: percentage = {handler.Percentage}, Progresstiefe = {handler.Percentages.Count}");
            //---------------------------------------------------------------------------------------------------------

            handler.SetPercentage(50);
            handler.TotalNumber = 100.0;
            DebugWriteLine($"\n2.1 Progress: percentage = {handler.Percentage}, Progresstiefe = {handler.Percentages.Count}");
            for (int i = 0; i <= handler.TotalNumber; i += 20)
            {
                handler.CurrentNumber = i;
                Delay(500);
            }
            handler.Finish();
            //---------------------------------------------------------------------------------------------------------
            handler.SetPercentage(50);
            handler.TotalNumber = 100.0;
            DebugWriteLine($"\n2.2 Progress: percentage = {handler.Percentage}, Progresstiefe = {handler.Percentages.Count}");
            for (int i = 0; i <= handler.TotalNumber; i += 20)
            {
                handler.CurrentNumber = i;
                Delay(500);
            }
            handler.Finish();
            //---------------------------------------------------------------------------------------------------------

            handler.Finish();
        }

        private static void ProgressHandler_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ProgressHandler handler = sender as ProgressHandler;
            if (handler == null) { return; }

            // Only Progress changes are printed; the other property notifications are ignored.
            if (e.PropertyName.Equals("Progress"))
            {
                DebugWriteLine($"Progress: {(int)handler.Progress,3:D} % ({(int)handler.LocalProgress,3:D} %) - {(int)handler.CurrentNumber,3:D} von {(int)handler.TotalNumber,3:D}");
            }
        }

        private static void Delay( int ms )
        {
            Thread.Sleep(ms);
        }

        private static void DebugWriteLine(string msg)
        {
            IoLogger.Debug(msg);
        }
    }
}
