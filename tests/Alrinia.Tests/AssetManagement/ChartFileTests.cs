using System;
using System.IO;
using System.Text;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Exceptions;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Factories;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Xunit;

namespace Alrinia.Tests.AssetManagement
{
    public class ChartFileTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "chart_" + Guid.NewGuid().ToString("N") + ".bin");

        public void Dispose()
        {
            File.Delete(_file);
        }

        // Header of version 3.1 (148 bytes) followed by 32-bit values, as the runtime/temperature
        // chart stores them. valueCount may differ from the values written to break the length.
        private void WriteChart(ChartFileType type, uint[] values, uint valueCount)
        {
            using var stream = new FileStream(_file, FileMode.Create);
            using var w = new BinaryWriter(stream);
            w.Write(new byte[] { 1, 3 });
            w.Write((ushort)type);
            w.Write((ushort)2);
            w.Write(Fixed("COMM-1", 22));
            w.Write(Fixed("SN-99", 22));
            w.Write(Fixed("RUNTIME TEMP", 22));
            w.Write((ushort)0);
            w.Write(new byte[] { 5, 4, 3, 2, 1, 24, 0, 0 }); // save time 2024-01-02 03:04:05
            w.Write(new byte[10]);                         // creation time
            w.Write(valueCount);
            w.Write(4u);   // bytes per value
            w.Write(-20);  // x-axis start
            w.Write(10u);  // x-axis stepping
            w.Write(0u);
            w.Write(8u);   // setting 2: number of measurements
            w.Write(0u);
            w.Write(0u);
            w.Write(Fixed("5.6.1-2", 22));
            w.Write((ushort)DeviceIdentType.AC2);
            foreach (var value in values)
            {
                w.Write(value);
            }
        }

        private static byte[] Fixed(string text, int size)
        {
            var bytes = new byte[size];
            Encoding.ASCII.GetBytes(text).CopyTo(bytes, 0);
            return bytes;
        }

        [Fact]
        public void Create_ReadsHeaderAndValues()
        {
            WriteChart(ChartFileType.RuntimeTemperature, new uint[] { 2, 4, 2 }, 3);

            var chart = ChartFileFactory.Create(_file);

            var runtime = Assert.IsType<ChartFileRuntimeTemperature>(chart);
            Assert.Equal("SN-99", runtime.Header.SerialNumber);
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), runtime.Header.SaveTime);
            Assert.Equal(new Version(5, 6, 1, 2), runtime.Header.FirmwareVersion);
            Assert.Equal(-20, runtime.Header.StartingValueXAxis);
            Assert.Equal(new double[] { 2, 4, 2 }, runtime.ValuesAsSortedDouble);
            // Percent of the 8 measurements (setting 2).
            Assert.Equal(new double[] { 25, 50, 25 }, runtime.GetValuesInUnit(AxisUnit.Percent));
        }

        [Fact]
        public void Create_LengthNotMatchingValueCount_GivesNull()
        {
            WriteChart(ChartFileType.RuntimeTemperature, new uint[] { 2, 4 }, 3);

            Assert.Null(ChartFileFactory.Create(_file));
        }

        [Fact]
        public void Create_TypeWithoutChartClass_Throws()
        {
            WriteChart(ChartFileType.TorqueTime, new uint[] { 1 }, 1);

            Assert.Throws<FileNotValidException>(() => ChartFileFactory.Create(_file));
        }

        [Fact]
        public void Create_TimeChartFullRingWithWritePointerAtZero_KeepsAllValues()
        {
            // Temperature over time, one byte per value: the ring has wrapped (setting 2 is 8) and
            // the write pointer (setting 1) is 0, so the buffer is full and already in order.
            WriteChart(ChartFileType.TemperatureTime, new uint[] { 0x28211E14 }, 4);
            using (var stream = new FileStream(_file, FileMode.Open))
            {
                stream.Position = 96; // bytes per value
                stream.WriteByte(1);
            }

            var chart = ChartFileFactory.Create(_file);

            Assert.Equal(new double[] { 20, 30, 33, 40 }, chart.ValuesAsSortedDouble);
        }
    }
}
