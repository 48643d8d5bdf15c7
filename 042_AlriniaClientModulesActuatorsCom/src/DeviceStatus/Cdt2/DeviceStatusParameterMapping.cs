/*
 * Holds the fixed table that pairs 32 status parameter IDs with process-data IDs. The factory
 * reads the keys as bitstring parameters and the values as event ids. It also uses the values to
 * recognise group signals, and reverse lookups go from a value back to its key.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Services.DeviceStatus
{
    public static class DeviceStatusParameterMapping
    {
        /// <summary>
        /// A live view of the dictionary keys, which are the parameter IDs.
        /// </summary>
        public static ICollection<string> StatusParameters => ParameterProcDataMapping.Keys;

        /// <summary>
        /// A live view of the dictionary values; IsGroupSignal tests membership here.
        /// </summary>
        public static ICollection<string> StatusProcData => ParameterProcDataMapping.Values;

        /// <summary>
        /// PRM_4233 to PRM_4256 map in rising order to PZD_77 to PZD_100, and PRM_4257 to PRM_4264
        /// map in falling order to PZD_108 to PZD_101. Every value is unique, so a reverse lookup
        /// finds at most one key.
        /// </summary>
        [Localizable(false)]
        public static IDictionary<string, string> ParameterProcDataMapping { get; } =
            new Dictionary<string, string>
            {
                { "PRM_4233", "PZD_77" },
                { "PRM_4234", "PZD_78" },
                { "PRM_4235", "PZD_79" },
                { "PRM_4236", "PZD_80" },
                { "PRM_4237", "PZD_81" },
                { "PRM_4238", "PZD_82" },
                { "PRM_4239", "PZD_83" },
                { "PRM_4240", "PZD_84" },
                { "PRM_4241", "PZD_85" },
                { "PRM_4242", "PZD_86" },
                { "PRM_4243", "PZD_87" },
                { "PRM_4244", "PZD_88" },
                { "PRM_4245", "PZD_89" },
                { "PRM_4246", "PZD_90" },
                { "PRM_4247", "PZD_91" },
                { "PRM_4248", "PZD_92" },
                { "PRM_4249", "PZD_93" },
                { "PRM_4250", "PZD_94" },
                { "PRM_4251", "PZD_95" },
                { "PRM_4252", "PZD_96" },
                { "PRM_4253", "PZD_97" },
                { "PRM_4254", "PZD_98" },
                { "PRM_4255", "PZD_99" },
                { "PRM_4256", "PZD_100" },
                { "PRM_4257", "PZD_108" },
                { "PRM_4258", "PZD_107" },
                { "PRM_4259", "PZD_106" },
                { "PRM_4260", "PZD_105" },
                { "PRM_4261", "PZD_104" },
                { "PRM_4262", "PZD_103" },
                { "PRM_4263", "PZD_102" },
                { "PRM_4264", "PZD_101" }
            };
    }
}
