// Stand-in for DeviceId.Windows / DeviceId.Windows.Wmi: the Windows-only components of a device id, read through WMI.
using System;
using System.Linq;
using System.Management;
using DeviceId.Components;

namespace DeviceId
{
    /// <summary>
    /// Adds Windows components to a <see cref="DeviceIdBuilder"/>.
    /// </summary>
    public class WindowsDeviceIdBuilder
    {
        public WindowsDeviceIdBuilder(DeviceIdBuilder baseBuilder)
        {
            BaseBuilder = baseBuilder;
        }

        public DeviceIdBuilder BaseBuilder { get; }

        public WindowsDeviceIdBuilder AddComponent(string name, IDeviceIdComponent component)
        {
            BaseBuilder.AddComponent(name, component);
            return this;
        }
    }

    public static class WindowsDeviceIdBuilderExtensions
    {
        /// <summary>
        /// Runs <paramref name="windowsBuilderConfiguration"/> only when the program runs on Windows;
        /// elsewhere the builder is left as it is.
        /// </summary>
        public static DeviceIdBuilder OnWindows(this DeviceIdBuilder builder, Action<WindowsDeviceIdBuilder> windowsBuilderConfiguration)
        {
            if (OperatingSystem.IsWindows())
            {
                windowsBuilderConfiguration?.Invoke(new WindowsDeviceIdBuilder(builder));
            }

            return builder;
        }

        /// <summary>The ProcessorId of every processor (Win32_Processor).</summary>
        public static WindowsDeviceIdBuilder AddProcessorId(this WindowsDeviceIdBuilder builder)
        {
            return builder.AddComponent("ProcessorId", new WmiDeviceIdComponent("Win32_Processor", "ProcessorId"));
        }

        /// <summary>The serial number of the mainboard (Win32_BaseBoard).</summary>
        public static WindowsDeviceIdBuilder AddMotherboardSerialNumber(this WindowsDeviceIdBuilder builder)
        {
            return builder.AddComponent("MotherboardSerialNumber", new WmiDeviceIdComponent("Win32_BaseBoard", "SerialNumber"));
        }
    }

    /// <summary>
    /// One WMI property of all instances of a class, joined with commas; null when WMI gives none.
    /// </summary>
    public class WmiDeviceIdComponent : IDeviceIdComponent
    {
        private readonly string _className;
        private readonly string _propertyName;

        public WmiDeviceIdComponent(string className, string propertyName)
        {
            _className = className;
            _propertyName = propertyName;
        }

        public string GetValue()
        {
            if (!OperatingSystem.IsWindows())
            {
                return null;
            }

            try
            {
                using var searcher = new ManagementObjectSearcher($"SELECT {_propertyName} FROM {_className}");
                var values = searcher.Get().Cast<ManagementBaseObject>()
                    .Select(o => o[_propertyName]?.ToString())
                    .Where(v => !string.IsNullOrWhiteSpace(v))
                    .OrderBy(v => v, StringComparer.Ordinal)
                    .ToList();
                return values.Count == 0 ? null : string.Join(",", values);
            }
            catch (ManagementException)
            {
                return null;
            }
        }
    }
}
