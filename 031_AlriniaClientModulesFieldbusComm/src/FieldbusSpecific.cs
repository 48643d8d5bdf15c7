/*
 * Maps a fieldbus type, device type and variant to the process-image description file for that
 * device, writing the result into the DevDescParams it is given. SetDeviceDescriptionInfo
 * dispatches on the fieldbus type to one per-bus method. Each of these switches on the device
 * type, and sometimes on Variant, and then the caller checks that an image path ended up set. The
 * Testbus branch unpacks a (FieldbusType, int) pair from Variant, replaces Variant with the int
 * and calls SetDeviceDescriptionInfo again for the real bus. Most results are bare file names;
 * only the Profinet test device gets a full path under the user DevDesc folder.
 */
using System.IO;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public class FieldbusSpecific
    {
        /// <summary>
        /// Folder holding user-supplied device descriptions, rebuilt from
        /// Fieldbus.DefaultFolderFieldbusPath on every read.
        /// </summary>
        public static string UserDeviceDecriptionPath =>
            Path.Combine(Fieldbus.DefaultFolderFieldbusPath, "DevDesc");
        public static string UserTestDeviceDecriptionFilePath =>
            Path.Combine(UserDeviceDecriptionPath, "TBus_222_Std.xml");
        /// <summary>
        /// Checked on each access, so it reflects the file system at the moment of the call.
        /// </summary>
        public static bool IsUserTestDeviceDecriptionFileAvailable => File.Exists(UserTestDeviceDecriptionFilePath);

        /// <summary>
        /// Mutates devDescParams in place. A device type that a branch does not handle leaves
        /// ImageFilepath as it was, so the final check throws only when there was no earlier value
        /// either.
        /// </summary>
        public static void SetDeviceDescriptionInfo(FieldbusType fieldbusType, DeviceType deviceType, DevDescParams devDescParams)
        {
            switch (fieldbusType)
            {
                // Both Modbus types share one mapping, so RTU and TCP select the same image file.
                case FieldbusType.ModbusRtu:
                case FieldbusType.ModbusTcp: SetImageFilepathModbus(deviceType, devDescParams); break;
                case FieldbusType.Profibus: SetImageFilepathProfibus(deviceType, devDescParams); break;
                case FieldbusType.Profinet: SetImageFilepathProfinet(deviceType, devDescParams); break;
                case FieldbusType.EthernetIp: SetImageFilepathEthernet(deviceType, devDescParams); break;
                case FieldbusType.Testbus: SetImageFilepathTestbus(deviceType, devDescParams); break;
            }

            // Example: Profinet with iMatic_V003 hits an empty case, so an empty ImageFilepath
            // stays empty and a FieldbusException with LoadInvalidConfiguration is thrown.
            if (string.IsNullOrEmpty(devDescParams.ImageFilepath))
                throw new FieldbusException(ErrorId.LoadInvalidConfiguration, $"Processimage not defined for device '{deviceType}'");
        }
        /// <summary>
        /// Variant is read with 'as int?', so a null or non-int Variant matches no numbered case
        /// and falls to the default branch.
        /// </summary>
        static void SetImageFilepathModbus(DeviceType deviceType, DevDescParams devDescParams)
        {
            switch (deviceType)
            {
                case DeviceType.AC2:
                case DeviceType.AC2_FQM:
                    {
                        // Example: AC2 with Variant 3 or 4 gets MBus_75_1000Chn1.xml, Variant 2
                        // gets MBus_00_Chn1.xml, and any other value, including null, gets
                        // MBus_01_Chn1.xml.
                        switch (devDescParams.Variant as int?)
                        {
                            case 2: devDescParams.ImageFilepath = "MBus_00_Chn1.xml"; break;
                            case 3: case 4: devDescParams.ImageFilepath = "MBus_75_1000Chn1.xml"; break;
                            default: devDescParams.ImageFilepath = "MBus_01_Chn1.xml"; break;
                        }
                        break;
                    }
                // Same variant rules as AC2; only the default file differs.
                case DeviceType.AC2_FL:
                case DeviceType.AC2_FL_FQM:
                    {
                        switch (devDescParams.Variant as int?)
                        {
                            case 2: devDescParams.ImageFilepath = "MBus_00_Chn1.xml"; break;
                            case 3: case 4: devDescParams.ImageFilepath = "MBus_75_1000Chn1.xml"; break;
                            default: devDescParams.ImageFilepath = "MBus_24_Chn1.xml"; break;
                        }
                        break;
                    }
                case DeviceType.PROFOX: devDescParams.ImageFilepath = "MBus_14_Chn1.xml"; break;
                // Variant 7 is tested first, then 6; everything else, including a missing Variant,
                // gets the default file.
                case DeviceType.TIGRON:
                    {
                        if (devDescParams.Variant as int? == 7)
                            devDescParams.ImageFilepath = "MBus_07_Chn1.xml";
                        else if (devDescParams.Variant as int? == 6)
                            devDescParams.ImageFilepath = "MBus_20_Chn1.xml";
                        else
                            devDescParams.ImageFilepath = "MBus_15_Chn1.xml";
                        break;
                    }
                // Shares the variant-7 file with TIGRON but uses safety-specific files for variant
                // 6 and for the default.
                case DeviceType.TIGRON_Safety:
                    {
                        if (devDescParams.Variant as int? == 7)
                            devDescParams.ImageFilepath = "MBus_07_Chn1.xml";
                        else if (devDescParams.Variant as int? == 6)
                            devDescParams.ImageFilepath = "MBus_20_SafetyChn1.xml";
                        else
                            devDescParams.ImageFilepath = "MBus_23_Chn1.xml";
                        break;
                    }
                // SGx also sets IntermediatePositions to 3, as the Profibus mapping does.
                case DeviceType.SGx:
                    devDescParams.ImageFilepath = "MBus_02_Chn1.xml";
                    devDescParams.IntermediatePositions = 3;
                    break;
                case DeviceType.AC1: devDescParams.ImageFilepath = "MBus_00_Chn1.xml"; break;
                case DeviceType.AM_01_00: devDescParams.ImageFilepath = "MBus_75_1000Chn1.xml"; break;
                case DeviceType.iMatic_V003:
                case DeviceType.iMatic_V005: devDescParams.ImageFilepath = "MBus_07_Chn1.xml"; break;
                case DeviceType.Rotork: devDescParams.ImageFilepath = "MBus_20_Chn1.xml"; break;
                // Listed without a file, so these keep whatever ImageFilepath already held and
                // depend on the caller's check.
                case DeviceType.PRISANIA_Ectron:
                case DeviceType.PRISANIA_Profitron:
                case DeviceType.EPAC1_V3:
                case DeviceType.MEC3:
                case DeviceType.SchwenkN:
                case DeviceType.SchwenkR:
                case DeviceType.Clicker:
                case DeviceType.SEVEN_PR:
                case DeviceType.TestType:
                    break;
            }
        }
        /// <summary>
        /// Only AC2 and AC2_FQM look at Variant; every other listed entry is fixed per device type.
        /// Device types absent from the switch, such as AC2_FL, leave ImageFilepath untouched.
        /// </summary>
        static void SetImageFilepathProfibus(DeviceType deviceType, DevDescParams devDescParams)
        {
            switch (deviceType)
            {
                case DeviceType.AC1: devDescParams.ImageFilepath = "PBus_00_05CD.xml"; break;
                case DeviceType.AC2:
                case DeviceType.AC2_FQM:
                    {
                        // This is a direct unboxing cast rather than 'as int?', so here Variant
                        // must hold a boxed int; a null or another type throws before any file is
                        // chosen. Any int other than 0x0CBD selects the 0C4F file.
                        if ((int)devDescParams.Variant == 0x0CBD)
                            devDescParams.ImageFilepath = "PBus_01_0CBD.xml";
                        else
                            devDescParams.ImageFilepath = "PBus_01_0C4F.xml";
                        break;
                    }
                case DeviceType.PROFOX: devDescParams.ImageFilepath = "PBus_14_1146.xml"; break;
                case DeviceType.TIGRON: devDescParams.ImageFilepath = "PBus_15_1144.xml"; break;
                case DeviceType.TIGRON_Safety: devDescParams.ImageFilepath = "PBus_23_120A.xml"; break;
                case DeviceType.SGx:
                    devDescParams.ImageFilepath = "PBus_02_0C77.xml";
                    devDescParams.IntermediatePositions = 3;
                    break;
                case DeviceType.iMatic_V003:
                case DeviceType.iMatic_V005: devDescParams.ImageFilepath = "PBus_07_0825.xml"; break;
                case DeviceType.AM_01_00: devDescParams.ImageFilepath = "PBus_75_0732-1000.xml"; break;
                case DeviceType.PRISANIA_Ectron:
                case DeviceType.PRISANIA_Profitron:
                case DeviceType.EPAC1_V3:
                case DeviceType.SEVEN_PR:
                case DeviceType.MEC3:
                case DeviceType.SchwenkN:
                case DeviceType.SchwenkR:
                case DeviceType.Clicker:
                case DeviceType.Rotork:
                case DeviceType.TestType:
                    break;
            }
        }
        /// <summary>
        /// AC1, both iMatic versions, the PRISANIA types and EPAC1_V3 have explicitly empty cases,
        /// so they end in the missing-image exception unless a value was set beforehand.
        /// </summary>
        static void SetImageFilepathProfinet(DeviceType deviceType, DevDescParams devDescParams)
        {
            switch (deviceType)
            {
                case DeviceType.AC1: break;
                case DeviceType.AC2:
                case DeviceType.AC2_FQM: devDescParams.ImageFilepath = "PNet_01_Std.xml"; break;
                case DeviceType.SGx: devDescParams.ImageFilepath = "PNet_02_Std.xml"; break;
                case DeviceType.iMatic_V003:
                case DeviceType.iMatic_V005: break;
                case DeviceType.AC2_FL:
                case DeviceType.AC2_FL_FQM: devDescParams.ImageFilepath = "PNet_24_Std.xml"; break;
                case DeviceType.PROFOX: devDescParams.ImageFilepath = "PNet_14_Std.xml"; break;
                case DeviceType.TIGRON: devDescParams.ImageFilepath = "PNet_15_Std.xml"; break;
                case DeviceType.TIGRON_Safety: devDescParams.ImageFilepath = "PNet_23_Std.xml"; break;
                case DeviceType.PRISANIA_Ectron:
                case DeviceType.PRISANIA_Profitron:
                case DeviceType.EPAC1_V3: break;
                case DeviceType.SEVEN_PR: devDescParams.ImageFilepath = "PNet_21_Std.xml"; break;
                // Resolves to the full path of the user test description file; whether that file
                // exists is not checked here.
                case DeviceType.TestType: devDescParams.ImageFilepath = UserTestDeviceDecriptionFilePath; break;
                case DeviceType.MEC3:
                case DeviceType.SchwenkN:
                case DeviceType.SchwenkR:
                case DeviceType.Clicker:
                case DeviceType.Rotork:
                    break;
            }
        }
        /// <summary>
        /// Only AC2, AC2_FL, their FQM forms and TIGRON have EtherNet/IP files; every other device
        /// type passes through the switch unchanged.
        /// </summary>
        static void SetImageFilepathEthernet(DeviceType deviceType, DevDescParams devDescParams)
        {
            switch (deviceType)
            {
                case DeviceType.AC2:
                case DeviceType.AC2_FQM: devDescParams.ImageFilepath = "ENip_01_Std.xml"; break;
                case DeviceType.AC2_FL:
                case DeviceType.AC2_FL_FQM: devDescParams.ImageFilepath = "ENip_24_Std.xml"; break;
                case DeviceType.TIGRON: devDescParams.ImageFilepath = "ENip_15_Std.xml"; break;
            }
        }
        /// <summary>
        /// Variant is expected to be a boxed (FieldbusType, int) tuple; anything else, including
        /// null, is taken as (ModbusRtu, 0).
        /// </summary>
        static void SetImageFilepathTestbus(DeviceType deviceType, DevDescParams devDescParams)
        {
            //Variant:
            //FieldbusType ModbusRtu, int: index of condition fieldbus ganze address
            (FieldbusType cBusType, int retValue) =
                devDescParams.Variant as (FieldbusType, int)? ??
                (FieldbusType.ModbusRtu, 0);
            // A nested Testbus is mapped to ModbusRtu, so the recursive call below cannot come
            // back to this method.
            if (cBusType == FieldbusType.Testbus)
                cBusType = FieldbusType.ModbusRtu;  //default

            // Variant is overwritten with the int part before recursing, so the target bus sees a
            // plain int. Example: (ModbusTcp, 2) with AC2 becomes Variant 2 and yields
            // MBus_00_Chn1.xml.
            devDescParams.Variant = retValue;
            SetDeviceDescriptionInfo(cBusType, deviceType, devDescParams);
        }
    }
}
