/*
 * Declares, for the Sxy variant, the feature types and the firmware version range attached to
 * each, by overriding the list factory of ActuatorFeatureService. The constructor passes the
 * embedded version to the base class untouched, and the override returns a table of
 * TypeVersionInfo entries. Unlike the RSTX100 table, several entries here carry a lower bound
 * above 0.0.0, so the firmware version separates some features from others. The password entry is
 * PasswordLengthOfFour rather than PasswordLengthOfSix.
 */
namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Services
{
    using System.Collections.Generic;

    using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Enums;
    using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Models;
    using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

    /// <summary>
    /// Twenty-two entries are declared, each with a distinct FeatureType and each with
    /// MaxDummyVersion as its upper bound. Only five have a raised lower bound: LongTermRecording
    /// at 3.1.0, Simulation and ParameterSubscription at 2.0.0, EnableFunction at 1.0.6, and
    /// ValidAnswerOnLoginWithCurrentUserLevel at 3.3.0.
    /// </summary>
    public class ActuatorFeatureServiceSxy : ActuatorFeatureService
    {
        /// <summary>
        /// Stores nothing of its own; the embedded version is handed only to the base constructor.
        /// </summary>
        public ActuatorFeatureServiceSxy(EmbeddedVersion embeddedVersion)
            : base(embeddedVersion)
        {
        }

        /// <summary>
        /// Entries are not sorted by version. Most raised bounds sit at the head of the list, but
        /// ValidAnswerOnLoginWithCurrentUserLevel is placed among the 0.0.0 entries near the end,
        /// so anyone scanning for version limits must check every entry.
        /// </summary>
        protected override List<TypeVersionInfo<FeatureType>> CreateAllFeatureInfos()
        {
            // Each call builds a new list with new entry objects, so edits a caller makes to the
            // returned list or its entries do not carry into the next call.
            return new List<TypeVersionInfo<FeatureType>>
            {
                new TypeVersionInfo<FeatureType>
                {
                    // System.Version compares major, then minor, then build. Against these lower
                    // bounds, firmware 2.5.0 lies above 2.0.0 and 1.0.6 but below 3.1.0 and 3.3.0,
                    // so of the raised entries only Simulation, ParameterSubscription and
                    // EnableFunction have their lower bound met.
                    MinFwVersion = new System.Version(3, 1, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.LongTermRecording
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(2, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.Simulation
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(2, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ParameterSubscription
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(1, 0, 6),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.EnableFunction
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.RemoteControl
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.PasswordLengthOfFour
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ThermalError
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.DriveCommandSelfHolding
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.EventLogFile
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.Characteristics
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ConfigurationFunction
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SnapshotFunction
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.LiveView
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.StatusInterface
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SetDateAndTime
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.RestartDevice
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.TrippingTorque
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.DeviceStatus
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.DeviceLevel
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(3, 3, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ValidAnswerOnLoginWithCurrentUserLevel
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.HasPhysicalOperationModeSwitch
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new System.Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ResetOfOperationalAndMaintenanceData
                }
            };
        }
    }
}
