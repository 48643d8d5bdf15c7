/*
 * Identifies each screen, window and dialog whose use can be recorded, with a readable label on
 * every member. ViewUsageEvent carries one of these values and writes it into its dictionary
 * through ToString, which gives the member name. So the name, not the number, is what appears
 * there, and the number is what the type stores. Values run from 0 to 103 with no gap, and no
 * value is used twice.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Enums
{
    /// <summary>
    /// The enum is backed by int, so a cast of a number with no member, such as (AlriniaView)104,
    /// still compiles, and its ToString yields "104".
    /// </summary>
    public enum AlriniaView
    {
        /// <summary>
        /// As the zero value, Undefined is what a new or unset AlriniaView field holds.
        /// </summary>
        [DisplayName("Undefined")]
        Undefined = 0,

        /// <summary>
        /// Views are grouped loosely by feature area. The numbers run without gaps from 0 to 102,
        /// and a new view takes 103.
        /// </summary>
        [DisplayName("Data Matrix Scan")]
        DataMatrixScan = 1,

        [DisplayName("Tile Asset Management")]
        TileAssetManagement = 2,
        [DisplayName("Tile Actuator Overview")]
        TileActuatorOverview = 3,
        [DisplayName("Change User Level")]
        ChangeUserLevel = 4,
        [DisplayName("Change User Level Password")]
        ChangeUserLevelPassword = 5,
        [DisplayName("Actuator State")]
        ActuatorState = 6,
        /// <summary>
        /// ToString gives "ActuatorMenu_DIS_xyz" with underscores, while the label has spaces; this
        /// member and ActuatorMenu, which holds 38, are separate values.
        /// </summary>
        [DisplayName("Actuator Menu DIS xyz")]
        ActuatorMenu_DIS_xyz = 7,
        /// <summary>
        /// The same split applies here: the reported name is "Tile_P56_Configuration" and the label
        /// is "Tile P56 Configuration".
        /// </summary>
        [DisplayName("Tile P56 Configuration")]
        Tile_P56_Configuration = 8, // Lokal mit Actuator
        [DisplayName("Tile Service Functions")]
        TileServiceFunctions = 9, // Lokal mit Actuator
        [DisplayName("Alrinia Cloud Registration")]
        AlriniaCloudRegistration = 10,
        [DisplayName("Alrinia Cloud Password Reset")]
        AlriniaCloudPasswordReset = 11,
        [DisplayName("Alrinia Cloud User Profile")]
        AlriniaCloudUserProfile = 12,
        [DisplayName("Alrinia Cloud Change Password")]
        AlriniaCloudChangePassword = 13,
        [DisplayName("Geo Position Actuator")]
        GeoPositionActuator = 14,
        [DisplayName("Manual Input Actuator ID")]
        ManualInputActuatorId = 15,
        [DisplayName("Available Documents History")]
        AvailableDocumentsHistory = 16,
        [DisplayName("Available Document File Explorer")]
        AvailableDocumentFileExplorer = 17,
        [DisplayName("Serial Number List Editor")]
        SerialNumberListEditor = 18,
        [DisplayName("Serial Number List")]
        SerialNumberList = 19,
        [DisplayName("Serial Number List Overview")]
        SerialNumberListOverview = 20,
        [DisplayName("Application Settings")]
        ApplicationSettings = 21,
        [DisplayName("Feedback")]
        Feedback = 22,
        [DisplayName("Help")]
        Help = 23,
        [DisplayName("Terms Of Usage")]
        TermsOfUsage = 24,
        [DisplayName("About")]
        About = 25,
        [DisplayName("Privacy Policy")]
        PrivacyPolicy = 26,
        [DisplayName("Imprint")]
        Imprint = 27,
        [DisplayName("Snapshot Upload")]
        SnapshotUpload = 28,
        [DisplayName("Save Actuator Configuration")]
        SaveActuatorConfiguration = 29,
        [DisplayName("Open Actuator Configuration")]
        OpenActuatorConfiguration = 30,
        [DisplayName("Print Preview")]
        PrintPreview = 31,
        [DisplayName("Print Preview Extended")]
        PrintPreviewExtended = 32,
        /// <summary>
        /// ActuatorCommandoTrippingTorque (33) and SetTrippingTorqueWindow (98) are distinct
        /// members, so ViewUsageEvent writes them as different names.
        /// </summary>
        [DisplayName("Actuator Commando Tripping Torque")]
        ActuatorCommandoTrippingTorque = 33,
        [DisplayName("Torque Pivot Points")]
        TorquePivotPoints = 34,
        [DisplayName("Maintenance Info")]
        MaintenanceInfo = 35,
        [DisplayName("Consistency Check")]
        ConsistencyCheck = 36,
        [DisplayName("Search In Actuator Menu")]
        SearchInActuatorMenu = 37,
        [DisplayName("Actuator Menu")]
        ActuatorMenu = 38,
        [DisplayName("Data Object Monitor")]
        DataObjectMonitor = 39,
        /// <summary>
        /// AlriniaStatisticEvents also has a FirmwareUpdate with the same label but value 4; the
        /// enums are unrelated, so casting that member by number to AlriniaView gives
        /// ChangeUserLevel.
        /// </summary>
        [DisplayName("Firmware Update")]
        FirmwareUpdate = 40,
        [DisplayName("Actuator Commando Date And Time")]
        ActuatorCommandoDateAndTime = 41,
        [DisplayName("Status Interface")]
        StatusInterface = 42,
        [DisplayName("Enable Function")]
        EnableFunction = 43,
        /// <summary>
        /// RemoteControl (44) and RemoteControlDialog (93) are separate values, as are
        /// TorqueProfiles and TorqueProfilesWindow, and ServiceRequest and ServiceRequestDialog.
        /// </summary>
        [DisplayName("Remote Control")]
        RemoteControl = 44,
        [DisplayName("Special Motors")]
        SpecialMotors = 45,
        [DisplayName("Torque Profiles")]
        TorqueProfiles = 46,
        /// <summary>
        /// DeviceSearch (47), DeviceScanDialog (87) and SearchWindow (94) each have their own value
        /// and reported name.
        /// </summary>
        [DisplayName("Device Search")]
        DeviceSearch = 47,
        [DisplayName("Alrinia Cloud Login")]
        AlriniaCloudLogin = 48,
        [DisplayName("Modbus Monitor")]
        ModbusMonitor = 49,
        [DisplayName("Profibus Monitor")]
        ProfibusMonitor = 50,
        [DisplayName("Profinet Monitor")]
        ProfinetMonitor = 51,
        [DisplayName("Ethernet/IP Monitor")]
        EthernetIpMonitor = 52,
        [DisplayName("HART Monitor")]
        HartMonitor = 53,
        [DisplayName("Demo Monitor")]
        DemoMonitor = 54,
        [DisplayName("Process Data Monitor")]
        ProcessDataMonitor = 55,
        [DisplayName("Live View")]
        LiveView = 56,
        [DisplayName("Long Term Recording")]
        LongTermRecording = 57,
        [DisplayName("Snapshot Analyzer")]
        SnapshotAnalyzer = 58,
        [DisplayName("New Default Device")]
        NewDefaultDevice = 59,
        [DisplayName("Compare Configuration")]
        CompareConfiguration = 60,
        [DisplayName("Download Configuration From ERP")]
        DownloadConfigurationFromERP = 61,
        /// <summary>
        /// FirmwareDownloadManager (62), FirmwareManager (91) and FirmwareManagerWindow (92) are
        /// three distinct members with three distinct reported names.
        /// </summary>
        [DisplayName("Firmware Download Manager")]
        FirmwareDownloadManager = 62,
        [DisplayName("Available Documents")]
        AvailableDocuments = 63,
        [DisplayName("Calculate Enable Code")]
        CalculateEnableCode = 64,
        [DisplayName("Service Request")]
        ServiceRequest = 65,
        /// <summary>
        /// EventLogViewer (66) and EventLog (90) differ both in value and in the name
        /// ViewUsageEvent reports.
        /// </summary>
        [DisplayName("Event Log Viewer")]
        EventLogViewer = 66,
        [DisplayName("Chart Viewer")]
        ChartViewer = 67,
        [DisplayName("Actuator Simulation")]
        ActuatorSimulation = 68,
        [DisplayName("Alrinia Cloud Group Overview")]
        AlriniaCloudGroupOverview = 69,
        [DisplayName("Alrinia Cloud Device Detail")]
        AlriniaCloudDeviceDetail = 70,
        [DisplayName("Alrinia Cloud Add Device")]
        AlriniaCloudAddDevice = 71,
        [DisplayName("Alrinia Cloud Add Group")]
        AlriniaCloudAddGroup = 72,
        [DisplayName("Alrinia Cloud Edit Group")]
        AlriniaCloudEditGroup = 73,
        [DisplayName("Available Documents Enter Code Manually")]
        AvailableDocumentsEnterCodeManually = 74,
        /// <summary>
        /// Keep new members after the last one with increasing numbers.
        /// </summary>
        [DisplayName("Local File Explorer")]
        LocalFileExplorer = 75,
        /// <summary>
        /// Windows and dialogs of the CDT2 desktop tool.
        /// </summary>
        [DisplayName("Actuator Signal Simulation Dialog Window")]
        ActuatorSignalSimulationDialogWindow = 76,
        /// <summary>
        /// This member is reported as "CDT2_PhysicalDevicesSelectDevices" with the underscore; the
        /// label drops it.
        /// </summary>
        [DisplayName("CDT2 Physical Devices Select Devices")]
        CDT2_PhysicalDevicesSelectDevices = 77,
        /// <summary>
        /// The label uses "Cdt" casing, unlike "CDT2" in the member above; ViewUsageEvent's
        /// dictionary uses the member name, not this label.
        /// </summary>
        [DisplayName("Cdt Bus Control Ethernet Ip")]
        CdtBusControlEthernetIp = 78,
        [DisplayName("Cdt Bus Control Hart")]
        CdtBusControlHart = 79,
        [DisplayName("Cdt Bus Control Modbus")]
        CdtBusControlModbus = 80,
        [DisplayName("Cdt Bus Control Profibus")]
        CdtBusControlProfibus = 81,
        [DisplayName("Cdt Bus Control Profinet")]
        CdtBusControlProfinet = 82,
        [DisplayName("Cdt Bus Control Script")]
        CdtBusControlScript = 83,
        [DisplayName("Child Window Login")]
        ChildWindowLogin = 84,
        [DisplayName("Dataset Diff")]
        DatasetDiff = 85,
        [DisplayName("Device Info Client Dialog")]
        DeviceInfoClientDialog = 86,
        [DisplayName("Device Scan Dialog")]
        DeviceScanDialog = 87,
        [DisplayName("ERP Download Data Window")]
        ERPDownloadDataWindow = 88,
        /// <summary>
        /// EnterUnlockCodeWindow (89), UnlockCodeDialog (102) and CalculateEnableCode (64) are
        /// separate members.
        /// </summary>
        [DisplayName("Enter Unlock Code Window")]
        EnterUnlockCodeWindow = 89,
        [DisplayName("Event Log")]
        EventLog = 90,
        [DisplayName("Firmware Manager")]
        FirmwareManager = 91,
        [DisplayName("Firmware Manager Window")]
        FirmwareManagerWindow = 92,
        [DisplayName("Remote Control Dialog")]
        RemoteControlDialog = 93,
        [DisplayName("Search Window")]
        SearchWindow = 94,
        [DisplayName("Service Request Dialog")]
        ServiceRequestDialog = 95,
        [DisplayName("Set Device Date Time Window")]
        SetDeviceDateTimeWindow = 96,
        [DisplayName("Set End Positions Window")]
        SetEndPositionsWindow = 97,
        [DisplayName("Set Tripping Torque Window")]
        SetTrippingTorqueWindow = 98,
        [DisplayName("Status Simulation Interface Window")]
        StatusSimulationInterfaceWindow = 99,
        [DisplayName("Torque Curve Dialog")]
        TorqueCurveDialog = 100,
        [DisplayName("Torque Profiles Window")]
        TorqueProfilesWindow = 101,
        [DisplayName("Unlock Code Dialog")]
        UnlockCodeDialog = 102,
        /// <summary>
        /// DeviceConfiguration holds 103, the highest value in the enum, so there are 104 named
        /// members counting Undefined.
        /// </summary>
        [DisplayName("Device Configuration")]
        DeviceConfiguration = 103

    }
}
