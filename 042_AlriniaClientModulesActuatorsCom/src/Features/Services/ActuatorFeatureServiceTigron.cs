/*
 * Builds the table of feature types, each with the firmware version range in which it is
 * available, for one actuator family. The inherited EmbeddedVersion chooses which of two
 * hard-coded tables is returned. The constructor only hands the embedded version to the base
 * class. The overridden CreateAllFeatureInfos then reads its VariantNumber and delegates to one of
 * two private builders. Both builders return freshly allocated lists that name the same feature
 * types in the same order. Every entry shares the same upper bound, so the two tables differ only
 * in the minimum firmware version of a few features.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Enums;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Models;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Services
{
    /// <summary>
    /// Adds no fields of its own. Everything it reads, EmbeddedVersion and MaxDummyVersion, comes
    /// from the base class. Its only job is to answer the base's feature-table hook with the table
    /// that matches the product variant. To support a new variant, add a branch in
    /// CreateAllFeatureInfos and a matching builder method. Otherwise that variant reaches the
    /// NotSupportedException branch.
    /// </summary>
    public class ActuatorFeatureServiceTigron : ActuatorFeatureService
    {
        #region constructors ------------------------------------------------------------------------------------------

        /// <summary>
        /// Does nothing beyond forwarding the embedded version to the base constructor. The variant
        /// is not checked here. An unsupported variant number is only detected later, when
        /// CreateAllFeatureInfos runs and throws, so constructing the service with such a version
        /// still succeeds.
        /// </summary>
        public ActuatorFeatureServiceTigron(EmbeddedVersion embeddedVersion) : base(embeddedVersion)
        {
        }

        #endregion

        #region Protected methods -------------------------------------------------------------------------------------

        /// <summary>
        /// Overrides the base hook that supplies the full feature table. It picks a builder from
        /// the variant number and returns that builder's list unchanged. No filtering by the actual
        /// firmware version happens here: every entry carries its own minimum and maximum, and this
        /// method returns all of them. Each call builds a new list, so the result does not depend
        /// on earlier calls and callers get their own copy to hold or change.
        /// </summary>
        protected override List<TypeVersionInfo<FeatureType>> CreateAllFeatureInfos()
        {
            // The explicit null test is needed because VariantNumber is compared with null, i.e.
            // it is nullable. With a lifted comparison, null == 1 is false. Without the first test
            // a missing variant number would fall through to the else branch and throw. With it,
            // null and 1 both select the standard table: VariantNumber = null gives the standard
            // list, and VariantNumber = 1 gives the same list.
            if(EmbeddedVersion.VariantNumber == null || EmbeddedVersion.VariantNumber == 1)
            {
                // Variant null or 1 ends up here. The standard table has the maintenance features
                // from 0.3.0 and several later features gated at 1.1.0, 1.2.0, 1.5.0 and 1.6.0.
                return CreateFeatureInfosTigronStandard();
            }
            else if(EmbeddedVersion.VariantNumber == 2)
            {
                // Only variant 2 selects the safety table. Its maintenance features start at
                // 1.0.0, and its login and device-level features are gated on 0.13.0 and 0.14.0
                // rather than 1.6.0.
                return CreateFeatureInfosTigronSafety();
            }
            else
            {
                // Any other value lands here, including 0, negative numbers and anything above 2.
                // The exception message embeds the value, so variant 3 produces "The product
                // variant 3 is not supported." Because this throws instead of returning an empty
                // list, callers never see an empty table for an unknown variant.
                throw new NotSupportedException($"The product variant {EmbeddedVersion.VariantNumber} is not supported.");
            }
        }

        /// <summary>
        /// Returns the table for variant null or 1. All 42 entries use MaxDummyVersion as the upper
        /// bound, so only MinFwVersion varies. The gated minimums are 0.3.0 for the seven
        /// maintenance entries, 1.0.0 for ProcessController, 1.1.0 for TorqueProfileRecording and
        /// UnlockCodeValidation, and 1.2.0 for SetEndpositionActuatorCounterClockwise. The
        /// remaining ones are 1.5.0 for NandHealthState and 1.6.0 for
        /// ValidAnswerOnLoginWithCurrentUserLevel and AutoLooseControlOnDeviceLevelOperator. Every
        /// other entry starts at 0.0.0.
        /// </summary>
        private List<TypeVersionInfo<FeatureType>> CreateFeatureInfosTigronStandard()
        {
            // A new list and new TypeVersionInfo objects are created on every call. Each feature
            // type appears exactly once. When adding a feature, keep it to one entry per type and
            // set both bounds, matching the existing entries. Keep the safety builder in step if
            // the feature exists there too.
            return new List<TypeVersionInfo<FeatureType>>()
            {
                new TypeVersionInfo<FeatureType>
                {
                    // System.Version compares Major, then Minor, then Build, then Revision, so
                    // 0.0.0 is the lowest three-part value. Any three-part firmware version
                    // compares at or above it. A two-part Version such as 0.0 has an undefined
                    // build of -1 and therefore compares below 0.0.0. The three-argument
                    // constructor leaves Revision undefined as well.
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.LongTermRecording
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 3, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintananceLubricant
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 3, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceMechanics
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 3, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceORing
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 3, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceContactor
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 3, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceElectronics
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 3, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceInterval
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 3, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceResetValues
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.Simulation
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ParameterSubscription
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.CalmedTorqueProcessDataForRemoteControl
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.LedColorConfiguration
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.DisableConnectionMonitoring
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ChangePasswordViaServiceInterface
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.PasswordLengthOfSix
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.RemoteControl
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.EnableFunction
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SetEndpositionsWithStroke
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SetEndpositionsViaTool
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 2, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SetEndpositionActuatorCounterClockwise
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ThermalError
                },
                 new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.TorqueProfileRecording
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.UnlockCodeValidation
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 5, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.NandHealthState
                },


                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.DriveCommandSelfHolding
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.IntermediatePositions
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.EventLogFile
                },
                   new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.Characteristics
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ConfigurationFunction
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SnapshotFunction
                },
                   new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.LiveView
                },
                    new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.StatusInterface
                },
                     new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SetDateAndTime
                },
                      new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.RestartDevice
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.TrippingTorque
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.DeviceStatus
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.DeviceLevel
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 6, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ValidAnswerOnLoginWithCurrentUserLevel
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 6, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.AutoLooseControlOnDeviceLevelOperator
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ProcessController
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.HasPhysicalOperationModeSwitch
                },
                   new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ResetOfOperationalAndMaintenanceData
                },
            };
        }

        /// <summary>
        /// Returns the table for variant 2. It lists the same 42 feature types in the same order as
        /// the standard table, all capped at MaxDummyVersion, but with different minimums for some
        /// entries. The maintenance entries require 1.0.0 instead of 0.3.0.
        /// SetEndpositionActuatorCounterClockwise, TorqueProfileRecording, UnlockCodeValidation and
        /// NandHealthState have no gate at 0.0.0. ValidAnswerOnLoginWithCurrentUserLevel needs
        /// 0.13.0 and AutoLooseControlOnDeviceLevelOperator needs 0.14.0, instead of 1.6.0 for
        /// both. ProcessController stays at 1.0.0 in both tables.
        /// </summary>
        private List<TypeVersionInfo<FeatureType>> CreateFeatureInfosTigronSafety()
        {
            // Like the standard builder, this allocates a fresh list each call and holds one entry
            // per feature type. Because Version compares numerically by field, the minimums here
            // order as 0.13.0 < 0.14.0 < 1.0.0. For example, firmware 0.14.0 is past both
            // login-related gates but below the maintenance gate at 1.0.0.
            return new List<TypeVersionInfo<FeatureType>>()
            {
                new TypeVersionInfo<FeatureType>
                {
                    // LongTermRecording is ungated in both tables. The first entry that differs
                    // between them is the maintenance block that follows: 1.0.0 here against 0.3.0
                    // in the standard list. Firmware 0.5.0, for example, sits above the standard
                    // minimum but below this one.
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.LongTermRecording
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintananceLubricant
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceMechanics
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceORing
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceContactor
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceElectronics
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceInterval
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceResetValues
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.Simulation
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ParameterSubscription
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.CalmedTorqueProcessDataForRemoteControl
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.LedColorConfiguration
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.DisableConnectionMonitoring
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ChangePasswordViaServiceInterface
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.PasswordLengthOfSix
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.RemoteControl
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.EnableFunction
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SetEndpositionsWithStroke
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SetEndpositionsViaTool
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SetEndpositionActuatorCounterClockwise
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ThermalError
                },
                 new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.TorqueProfileRecording
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.UnlockCodeValidation
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.NandHealthState
                },


                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.DriveCommandSelfHolding
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.IntermediatePositions
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.EventLogFile
                },
                   new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.Characteristics
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ConfigurationFunction
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SnapshotFunction
                },
                   new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.LiveView
                },
                    new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.StatusInterface
                },
                     new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SetDateAndTime
                },
                      new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.RestartDevice
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.TrippingTorque
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.DeviceStatus
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.DeviceLevel
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 13, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ValidAnswerOnLoginWithCurrentUserLevel
                },
                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 14, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.AutoLooseControlOnDeviceLevelOperator
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ProcessController
                },
                  new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.HasPhysicalOperationModeSwitch
                },
                   new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(0, 0, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ResetOfOperationalAndMaintenanceData
                },
            };
        }

        #endregion
    }
}
