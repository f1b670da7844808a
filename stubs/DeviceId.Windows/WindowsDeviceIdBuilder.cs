// Stand-in for DeviceId's Windows components (DeviceId.Windows and DeviceId.Windows.Wmi), which the
// registry here does not serve: OnWindows runs its configuration only on Windows, as the real one does,
// and the processor id and motherboard serial number are read through WMI (System.Management). On
// other systems nothing is added, so the device id holds no Windows component.
using System;
using System.Management;

namespace DeviceId
{
    public static class WindowsDeviceIdBuilderExtensions
    {
        public static DeviceIdBuilder OnWindows(this DeviceIdBuilder builder, Action<WindowsDeviceIdBuilder> windowsBuilder)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && windowsBuilder != null)
                windowsBuilder(new WindowsDeviceIdBuilder(builder));
            return builder;
        }
    }

    public class WindowsDeviceIdBuilder
    {
        private readonly DeviceIdBuilder _baseBuilder;

        public WindowsDeviceIdBuilder(DeviceIdBuilder baseBuilder)
        {
            _baseBuilder = baseBuilder ?? throw new ArgumentNullException(nameof(baseBuilder));
        }

        public WindowsDeviceIdBuilder AddProcessorId()
        {
            _baseBuilder.AddComponent("ProcessorId", new WmiDeviceIdComponent("Win32_Processor", "ProcessorId"));
            return this;
        }

        public WindowsDeviceIdBuilder AddMotherboardSerialNumber()
        {
            _baseBuilder.AddComponent("MotherboardSerialNumber", new WmiDeviceIdComponent("Win32_BaseBoard", "SerialNumber"));
            return this;
        }
    }

    /// <summary>The values of one WMI property over all instances of a class, joined by commas.</summary>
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
            var values = new System.Collections.Generic.List<string>();
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT " + _propertyName + " FROM " + _className))
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementBaseObject item in results)
                    {
                        using (item)
                        {
                            object value = item[_propertyName];
                            if (value != null) values.Add(value.ToString().Trim());
                        }
                    }
                }
            }
            catch (ManagementException)
            {
            }
            values.Sort(StringComparer.Ordinal);
            return values.Count > 0 ? string.Join(",", values) : null;
        }
    }
}
