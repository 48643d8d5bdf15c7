/*
 * Declares the user settings of the fieldbus monitor and registers them in the constructor.
 * Visible general options such as connect and discovery flags, display timing and image width go
 * into one general group. Layout, filter, adapter and discovery values are passed a null group.
 * One setting, EnableUnusedBitItems, takes its default from the build type of the running
 * application. Only the general group and the move-test option get German and English texts here.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;

namespace Alrinia.FX.App.CDT2.Ui.Monitors
{
    public class FieldbusMonitorSettings : SettingsBase
    {
        public SettingGroup GeneralGroup { get; }

        public Setting<bool> ActivateAnimationOnValueChange { get; }
        public Setting<bool> AutoTextSize { get; }

        public Setting<bool> AutoConnect { get; }
        public Setting<bool> AutoReconnect { get; }
        public Setting<bool> AutoDiscovery { get; }

        public Setting<bool> ShowExtendedInfo { get; }
        public Setting<bool> ShowByteInProcessImageHeader { get; }

        public Setting<int> DisplayDelay { get; }
        public Setting<int> ImageBlockWidth { get; }
        public Setting<int> InputRefreshTimeIntervall { get; }

        public Setting<string> ImageVisibilitySelection { get; }

        //Device Discovery
        public Setting<string> AdapterName { get; }

        //Filter and moving
        public Setting<bool> EnableFilter { get; }
        public Setting<bool> EnableImagesHorizontal { get; }
        public Setting<bool> EnableInputImageFirst { get; }
        public Setting<bool> EnableUnusedBitItems { get; }
        public Setting<bool> EnableMoveTest { get; }
        public Setting<int> DeviceInfoWidth { get; }
        public Setting<string> HiddenFilter { get; }
        /// <summary>
        /// A plain property, not a registered Setting, so the constructor neither creates nor
        /// stores it.
        /// </summary>
        public bool AutoHelpIntro { get; set; }

        /// <summary>
        /// These four keys match those in DiscoverySettings, but here they are registered without a
        /// group.
        /// </summary>
        public Setting<string> DiscoveryMode { get; }
        public Setting<string> DiscoveryMask { get; }
        public Setting<string> DiscoveryStartAddress { get; }
        public Setting<string> DiscoveryEndAddress { get; }

        public FieldbusMonitorSettings() : base("T_Fieldbus_")
        {
            GeneralGroup = AddSettingGroup(nameof(GeneralGroup));

            // Discovery starts switched on by default, while connecting starts switched off.
            AutoDiscovery = AddUserValue("AutoDiscovery", GeneralGroup, true);
            AutoConnect = AddUserValue("AutoConnect", GeneralGroup, false);

            ShowExtendedInfo = AddUserValue("ShowExtendedInfo", GeneralGroup, false);
            ShowByteInProcessImageHeader = AddUserValue("ShowByteInProcessImageHeader", GeneralGroup, true);


            // Unlike its neighbours, this setting is registered through Add with a separate
            // "T_FieldbusMonitor_" string and the property name, and passes assessibility as
            // false.
            ActivateAnimationOnValueChange = Add(GeneralGroup, true, "T_FieldbusMonitor_", nameof(ActivateAnimationOnValueChange), assessibility: false);

            AutoTextSize = AddUserValue("AutoTextSize", GeneralGroup, false);
            // The numeric defaults carry a unit text: a 30 ms display delay, 200 px image blocks
            // and a 100 ms input refresh interval.
            DisplayDelay = AddUserValue("DisplayDelay", GeneralGroup, 30, "ms");
            ImageBlockWidth = AddUserValue("ImageBlockWidth", GeneralGroup, 200, "px");
            InputRefreshTimeIntervall = AddUserValue("InputRefreshTimeIntervall", GeneralGroup, 100, "ms");


            //Not visible Userspetings
            EnableUnusedBitItems = AddUserValue("EnableUnusedBitItems", GeneralGroup, GetEnableUnusedBitItemsValue());
            EnableMoveTest = AddUserValue("EnableMoveTest", GeneralGroup, false);
            // From here on the group argument is null, so these values belong to no setting group.
            ImageVisibilitySelection = AddUserValue<string>("ImageVisibilitySelection", null, "");
            AdapterName = AddUserValue<string>("AdapterName", null, "");
            EnableFilter = AddUserValue("EnableFilter", null, false);
            HiddenFilter = AddUserValue<string>("HiddenFilter", null, "");
            EnableImagesHorizontal = AddUserValue<bool>("EnableImagesHorizontal", null, false);
            EnableInputImageFirst = AddUserValue<bool>("EnableInputImageFirst", null, false);
            DeviceInfoWidth = AddUserValue<int>("DeviceInfoWidth", null, 300);
            DiscoveryMode = AddUserValue<string>("DiscoveryMode", null, "");
            DiscoveryMask = AddUserValue<string>("DiscoveryMask", null, "");
            DiscoveryStartAddress = AddUserValue<string>("DiscoveryStartAddress", null, "");
            DiscoveryEndAddress = AddUserValue<string>("DiscoveryEndAddress", null, "");

            // Other settings get no texts in this constructor.
            Localization.Add(GeneralGroup.TextId, "Allgemein", "General");
            Localization.Add(EnableMoveTest.TextId, "Fahrtest aktivieren", "Enable Movetest");

        }

        /// <summary>
        /// Returns the same value as ApplicationInfo.IsDebugDevOrTestVersion, written out as an
        /// explicit branch.
        /// </summary>
        private bool GetEnableUnusedBitItemsValue()
        {
            if (ApplicationInfo.IsDebugDevOrTestVersion)
            {
                return true;
            }
            return false;
        }
    }
}
