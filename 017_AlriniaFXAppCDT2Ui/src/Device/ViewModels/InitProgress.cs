/*
 * Plain settable progress data: an indeterminate flag, a progress value, and received and total
 * byte counts.
 */
using System;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public class InitProgress
    {
        public bool IsIndeterminate { get; set; }

        public double Progress { get; set; }

        public uint ReceivedBytes { get; set; }

        public uint TotalBytes { get; set; }
    }
}
