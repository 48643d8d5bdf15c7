/*
 * Holds one user's rights and restrictions, taken when the object is built, and turns them into
 * one boolean flag per feature. Each flag checks whether a given EUserRight is present in
 * UserRights, except HasOnlyAccessFromIntranet, which checks UserRestrictions. A few flags are
 * OR-combinations of other flags. Both constructors copy the incoming sequences into new lists and
 * then stamp TimeStamp, so the flags stay fixed for the life of the instance. Only TimeStamp can
 * change afterwards. No property here raises change notifications, even though the class derives
 * from ViewModelBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.FX.App.CDT2.Ui.Account.Models
{
    using Alrinia.Client.Modules.Cloud.Common.Logic.User.Enums;

    public class Permissions : GalaSoft.MvvmLight.ViewModelBase
    {
        /// <summary>
        /// Assigned only in a constructor and exposed as a read-only view of that constructor's own
        /// List. Every flag re-scans it with Contains, so each read costs time proportional to the
        /// number of rights. A right listed twice gives the same result as listing it once.
        /// </summary>
        public IReadOnlyList<EUserRight> UserRights { get; }

        /// <summary>
        /// Saves the timestamp when the local user rights to UTC
        /// </summary>
        public System.DateTime TimeStamp { get; set; }

        #region Device
        public bool HasDeviceLevel5 => UserRights.Contains(EUserRight.DeviceLevel5);

        public bool HasDeviceLevel6 => UserRights.Contains(EUserRight.DeviceLevel6);

        /// <summary>
        /// True when either level right is present. For example, a list holding only DeviceLevel6
        /// makes HasDeviceLevel5 false and this flag true.
        /// </summary>
        public bool HasDeviceLevel5or6 => HasDeviceLevel5 || HasDeviceLevel6;

        public bool CanEnableCustomerView => UserRights.Contains(EUserRight.CustomerLevelAccess);
        #endregion

        #region LTR

        public bool HasLTRAccess => UserRights.Contains(EUserRight.LTRAccess);

        public bool CanLTRShowAllDataObjects => UserRights.Contains(EUserRight.LTRShowAllDataObjects);

        #endregion

        #region ELV

        /// <summary>
        /// Uses exactly the same condition as HasChartViewerAccess: either chart/event-log view
        /// right grants it. AnalyseChartEventLogViewer is not part of it, so CanELVAnalyse can be
        /// true while this flag is false.
        /// </summary>
        public bool HasELVAccess => ChartEventLogViewerExpertView || ChartEventLogViewerCustomerView;
        public bool CanELVAnalyse => UserRights.Contains(EUserRight.AnalyseChartEventLogViewer);

        #endregion

        #region Chart Viewer
        public bool HasChartViewerAccess => ChartEventLogViewerExpertView || ChartEventLogViewerCustomerView;
        /// <summary>
        /// Read directly by both HasELVAccess and HasChartViewerAccess. Removing or renaming this
        /// right changes both of those flags.
        /// </summary>
        public bool ChartEventLogViewerExpertView => UserRights.Contains(EUserRight.ChartEventLogViewerExpertView);
        public bool ChartEventLogViewerCustomerView => UserRights.Contains(EUserRight.ChartEventLogViewerCustomerView);
        #endregion

        #region DataSet
        public bool HasDataSetDiffAccess => UserRights.Contains(EUserRight.EditAndViewDataSet);

        public bool HasNewWithDefaultsAccess => UserRights.Contains(EUserRight.DataSetNewWithDefaults);

        #endregion

        #region Device
        public bool CanDeviceDocuDownload => UserRights.Contains(EUserRight.DeviceDocuDownload);

        public bool CanDeviceSimulate => UserRights.Contains(EUserRight.DeviceSimulate);

        public bool CanDeviceRemoteControl => UserRights.Contains(EUserRight.DeviceRemoteControl);
        public bool CanDeviceAdjustEndPositions => UserRights.Contains(EUserRight.DeviceAdjustEndPositions);
        #endregion

        #region Firmware
        public bool CanFirmwareSave => UserRights.Contains(EUserRight.FirmwareSave);
        public bool CanFirmwareDownload => UserRights.Contains(EUserRight.FirmwareDownload);
        public bool CanFirmwareUpdate => UserRights.Contains(EUserRight.FirmwareUpdate);
        /// <summary>
        /// Any one of the three firmware rights is enough. For example, a list with only
        /// FirmwareUpdate makes this true. FirmwareUpdateIncompatibleFW alone does not grant it.
        /// </summary>
        public bool HasFirmwareManagerAccess => CanFirmwareSave || CanFirmwareDownload || CanFirmwareUpdate;
        public bool CanUpdateIncompatibleFirmware => UserRights.Contains(EUserRight.FirmwareUpdateIncompatibleFW);

        #endregion

        #region UnlockCode
        public bool CanUnlockCodeApply => UserRights.Contains(EUserRight.UnlockCodeApply);
        public bool CanUnlockCodeCalc => UserRights.Contains(EUserRight.UnlockCodeCalc);
        #endregion

        #region Configuration
        public bool CanConfigDeactivateRule => UserRights.Contains(EUserRight.ConfigDeactivateRule);

        #endregion

        #region Modbus Monitor
        public bool HasModbusMonitorAccess => UserRights.Contains(EUserRight.ModbusMonitorAccess);
        #endregion

        #region Profibus Monitor
        public bool HasProfibusMonitorAccess => UserRights.Contains(EUserRight.ProfibusMonitorAccess);
        #endregion

        #region Hart Monitor
        public bool HasHartMonitorAccess => UserRights.Contains(EUserRight.HartMonitorAccess);
        #endregion

        #region Profinet Monitor
        public bool HasProfinetMonitorAccess => UserRights.Contains(EUserRight.ProfinetMonitorAccess);
        #endregion

        #region EtherNet/IP Monitor
        public bool HasEthernetIpMonitorAccess => UserRights.Contains(EUserRight.EthernetIpMonitorAccess);

        public bool CanEthernetIpConfiguration => UserRights.Contains(EUserRight.EthernetIpConfiguration);
        #endregion

        #region Profinet Configuration
        public bool HasProfinetConfigurationRights => UserRights.Contains(EUserRight.ProfinetConfigurationRights);
        #endregion

        #region Fieldbus
        public bool HasFieldbusMoveTestRights => UserRights.Contains(EUserRight.FieldbusMoveTestRights);
        /// <summary>
        /// Checks a separate right from HasFieldbusMoveTestRights. Holding the edit right does not
        /// make the move-test flag true, and holding the move-test right does not make this one
        /// true.
        /// </summary>
        public bool HasFieldbusEditMoveTestRights => UserRights.Contains(EUserRight.FieldbusEditMoveTestRights);
        #endregion

        #region PhysicalDataModel
        public bool HasPDMAccess => UserRights.Contains(EUserRight.PDMUserView);
        #endregion

        #region LiveView
        public bool HasLiveViewAccess => UserRights.Contains(EUserRight.LiveViewUserView);
        #endregion

        #region ConfigurationManagement
        public bool CanConfigDownloadFromServer => UserRights.Contains(EUserRight.ConfigDownloadFromServer);
        /// <summary>
        /// Reads the ConfigUploadToServer right, so this flag follows that enum member and not a
        /// download-related one.
        /// </summary>
        public bool CanConfigUploadFromServer => UserRights.Contains(EUserRight.ConfigUploadToServer);
        #endregion

        #region TorquePivot
        public bool HasTorquePivotPointsAccess => UserRights.Contains(EUserRight.TorquePivotPointsAccess);
        #endregion

        #region SpecialMotors
        public bool HasSpecialMotorsAccess => UserRights.Contains(EUserRight.SpecialMotorsView);

        /// <summary>
        /// Independent of HasSpecialMotorsAccess. A list with only SpecialMotorsEdit makes this
        /// true while the view flag stays false.
        /// </summary>
        public bool CanEditSpecialMotors => UserRights.Contains(EUserRight.SpecialMotorsEdit);

        #endregion

        #region FileSystemCheck
        public bool HasFileSystemCheckAccess => UserRights.Contains(EUserRight.FileSystemCheckAccess);

        public bool HasNandHealthStateAccess => UserRights.Contains(EUserRight.NandHealthStateAccess);
        #endregion

        #region Snapshot
        public bool CanCloudUploadSnapshot => UserRights.Contains(EUserRight.CloudUploadSnapshot);
        #endregion

        #region Service
        public bool CanCreateServiceRequest => UserRights.Contains(EUserRight.CreateServiceRequest);
        #endregion

        #region Maintenance

        public bool HasMaintenanceAccess => UserRights.Contains(EUserRight.MaintenanceAccess);
        #endregion

        #region Data Object Monitor
        public bool HasDataObjectMonitorAccess => UserRights.Contains(EUserRight.DataObjectMonitorAccess);

        public bool CanDataObjectsSimulate => UserRights.Contains(EUserRight.DataObjectsSimulate);
        #endregion

        #region Debug
        public bool CanAccessFeatureCurrentlyUnderDevelopment => UserRights.Contains(EUserRight.AccessFeatureCurrentlyUnderDevelopment);
        #endregion

        public bool HasRstxExtendedView => UserRights.Contains(EUserRight.RstxExtendedView);

        #region FileExplorer
        public bool FileExplorerCanReadFiles => UserRights.Contains(EUserRight.CanReadFiles);
        /// <summary>
        /// Independent of FileExplorerCanReadFiles. Each flag reflects only its own right, so write
        /// can be true while read is false.
        /// </summary>
        public bool FileExplorerCanWriteFiles => UserRights.Contains(EUserRight.CanWriteFiles);
        #endregion

        #region SnapshotAnalyzer
        public bool HasSnapshotAnalyzerAccess => UserRights.Contains(EUserRight.SnapshotAnalyzerAccess);
        #endregion

        #region Log actuator communication
        public bool CanLogActuatorCommunication => UserRights.Contains(EUserRight.LogActuatorCommunication);
        #endregion

        #region TorqueProfiles
        public bool HasTorqueProfilesAccess => UserRights.Contains(EUserRight.TorqueProfilesView);
        #endregion

        #region Journal
        public bool CanShowJournal => UserRights.Contains(EUserRight.CanShowJournal);
        #endregion

        #region Data Definition
        public bool CanLoadDataDefinitionFile => UserRights.Contains(EUserRight.CanLoadDataDefinitionFile);
        #endregion

        #region Product Consistency Check
        public bool ShowWriteLevel => UserRights.Contains(EUserRight.ShowWriteLevel);
        public bool ShowDetailDeviceStatus => UserRights.Contains(EUserRight.ShowDetailDeviceStatus);
        #endregion

        #region Firmware Download
        public bool CanDownloadBlockedFwVersions => UserRights.Contains(EUserRight.CanDownloadBlockedFwVersions);
        #endregion

        #region ERP
        /// <summary>
        /// The only flag that reads UserRestrictions. Here true means a limitation is present,
        /// whereas every other flag grants something when true. With the parameterless constructor
        /// it is false.
        /// </summary>
        public bool HasOnlyAccessFromIntranet => UserRestrictions.Contains(EUserRestriction.AST_HAS_ONLY_ACCESS_FROM_INTRANET);
        #endregion

        #region EndPositions
        public bool HasExtendedEndPositionsViewAccess => UserRights.Contains(EUserRight.ExtendedEndPositionsViewAccess);
        #endregion

        #region KPI analysis
        public bool CanAnalyseKPIs => UserRights.Contains(EUserRight.CanAnalyseKPIs);
        #endregion

        #region Show actuator signals simulation UI
        public bool ShowActuatorSignalSimulation => UserRights.Contains(EUserRight.ShowActuatorSignalSimulation);
        #endregion

        #region FirmwareCompatibilityEditor
        public bool CanAccessFirmwareCompEditor => UserRights.Contains(EUserRight.CanAccessFirmwareCompEditor);
        #endregion

        #region FirmwareDetails
        public bool ShowFirmwareDetails => UserRights.Contains(EUserRight.ShowFirmwareDetails);
        #endregion
        #region Firmware download
        public bool CanDowngradeFirmware => UserRights.Contains(EUserRight.CanDowngradeFirmware);
        #endregion

        #region SnapshotCollector
        public bool HasSnapshotCollectorAccess => UserRights.Contains(EUserRight.SnapshotCollectorAccess);
        #endregion

        #region Status Report Service

        public bool HasStatusReportServiceViewAccess => this.UserRights.Contains(EUserRight.StatusReportServiceViewAccess);
        #endregion

        #region SIMA 2.0 configuration access
        public bool HasSima2RibbonGroupAccess => this.UserRights.Contains(EUserRight.Sima2MainTabViewAccess);
        public bool HasSima2ThirdPartyNetworkConfigurationAccess => this.UserRights.Contains(EUserRight.Sima2ThirdPartyNetworkConfigurationViewAccess);
        public bool HasSima2ThirdPartyDeviceConfigurationAccess => this.UserRights.Contains(EUserRight.Sima2ThirdPartyDeviceConfigurationViewAccess);
        #endregion

        #region Process-Controller
        public bool HasProcessControllerAccess => this.UserRights.Contains(EUserRight.ProcessController);
        #endregion

        #region ERP
        public bool CanSelectErpServer => this.UserRights.Contains(EUserRight.CanSelectErpServer);
        #endregion

        #region Localization Management
        public bool CanGiveTranslationFeedback => this.UserRights.Contains(EUserRight.CanGiveTranslationFeedback);
        #endregion

        /// <summary>
        /// Chains to the two-array constructor, because empty arrays match it exactly without
        /// expanding params. The result is an instance where every flag is false, with TimeStamp
        /// set to the current UTC time.
        /// </summary>
        public Permissions() : this(Array.Empty<EUserRight>(), Array.Empty<EUserRestriction>()) { }
        /// <summary>
        /// Builds the rights list from userRights followed by additionalRights. For example,
        /// userRights {FirmwareSave} with additional FirmwareUpdate yields [FirmwareSave,
        /// FirmwareUpdate], so HasFirmwareManagerAccess is true. A null userRights or
        /// userRestrictions makes the List constructor throw ArgumentNullException. An explicitly
        /// null additionalRights makes AddRange throw.
        /// </summary>
        public Permissions(IEnumerable<EUserRight> userRights, IEnumerable<EUserRestriction> userRestrictions, params EUserRight[] additionalRights)
        {
            // Copies into a new list, so later changes to the caller's collection do not alter
            // these flags. The copy is also required before appending additionalRights, because
            // the input is only an IEnumerable.
            var lEUserRightsList = new List<EUserRight>(userRights);
            // Appends without removing duplicates. Repeats are harmless because the flags only
            // test presence.
            lEUserRightsList.AddRange(additionalRights);

            UserRights = lEUserRightsList;
            // Copied for the same reason as the rights list: restrictions are fixed once the
            // instance exists.
            UserRestrictions = new List<EUserRestriction>(userRestrictions);
            UpdateTimestamp();
        }

        /// <summary>
        /// Used when callers pass arrays and no extra rights, and by the parameterless constructor.
        /// It copies both arrays into new lists, so mutating the arrays afterwards has no effect.
        /// Null arrays make the List constructors throw ArgumentNullException.
        /// </summary>
        public Permissions(EUserRight[] userRights, EUserRestriction[] userRestrictions)
        {
            UserRights = new List<EUserRight>(userRights);
            UserRestrictions = new List<EUserRestriction>(userRestrictions);
            UpdateTimestamp();
        }

        /// <summary>
        /// Set only by the constructors. Within this class, only HasOnlyAccessFromIntranet reads
        /// it.
        /// </summary>
        public IReadOnlyList<EUserRestriction> UserRestrictions { get; }

        /// <summary>
        /// Called at the end of every constructor, so TimeStamp always has a value once an instance
        /// exists. It can be called again to mark a new time without touching either list. It does
        /// not raise a property-changed notification for TimeStamp.
        /// </summary>
        public void UpdateTimestamp()
        {
            // Stored in UTC, so comparing or ordering timestamps does not depend on the machine's
            // time zone or daylight-saving changes.
            this.TimeStamp = DateTime.UtcNow;
        }
    }
}
