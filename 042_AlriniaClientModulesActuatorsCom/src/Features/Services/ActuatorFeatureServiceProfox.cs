/*
 * Supplies the feature table for a second actuator family as TypeVersionInfo<FeatureType> records,
 * each tying a feature to a firmware range, which the class hands to ActuatorFeatureService
 * through the overridden CreateAllFeatureInfos. The EmbeddedVersion given to the constructor goes
 * straight to the base class; this class holds no state and makes no version comparisons itself.
 * Of the 44 entries, 31 have a nonzero MinFwVersion, from 1.0.0 up to 1.12.0. Every entry ends at
 * MaxDummyVersion, so in this table only the lower bounds tell firmware levels apart.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Enums;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Models;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Services
{
    /// <summary>
    /// Shares most FeatureType values with ActuatorFeatureServiceMEC3 but sets its own bounds.
    /// HasVirtualOperationModeSwitch starts at 1.1.3 here and at 1.2.0 there.
    /// ValidAnswerOnLoginWithCurrentUserLevel starts at 1.5.0 here and at 1.2.0 there. Simulation,
    /// ParameterSubscription, RemoteControl and EnableFunction start at 1.1.3 here and at 0.0.0
    /// there. Features such as PasswordLengthOfSix, the maintenance group and the end-position
    /// entries appear only in this table. A change to one table has no effect on the other.
    /// </summary>
    public class ActuatorFeatureServiceProfox : ActuatorFeatureService
    {
        /// <summary>
        /// Forwards embeddedVersion unchanged to the base constructor and adds no logic, so null or
        /// unusual versions are handled, or not, entirely by ActuatorFeatureService.
        /// </summary>
        public ActuatorFeatureServiceProfox(EmbeddedVersion embeddedVersion) : base(embeddedVersion)
        {
        }


        /// <summary>
        /// Returns a new list on every call, so changes a caller makes to it are not seen by later
        /// calls. Each FeatureType appears once. System.Version compares its parts as numbers, not
        /// as text, so 1.12.0 for SetEndPositionRelativeToCurrentPositionExtended ranks above 1.6.0
        /// for SetEndPositionRelativeToCurrentPosition, even though "1.12" would sort before "1.6"
        /// as a string. Keep bounds as three-part Version values like the others so they compare
        /// consistently.
        /// </summary>
        protected override List<TypeVersionInfo<FeatureType>> CreateAllFeatureInfos()
        {
            // Entries fall into three runs. First come seven maintenance entries, all at 1.1.3.
            // Next are 16 entries at 1.1.3 or later. Last come 21 entries, of which 13 start at
            // 0.0.0. Worked count: 34 entries have a MinFwVersion at or below 1.2.0. These are 13
            // at 0.0.0, ProcessController at 1.0.0, 17 at 1.1.3, and TorqueProfileRecording,
            // RemoteControlLooseControlFix and SlowDriveCommand at 1.2.0. The remaining ten open
            // at 1.2.2, 1.3.0, 1.4.0, 1.5.0, 1.6.0 or 1.12.0.
            return new List<TypeVersionInfo<FeatureType>>()
            {
                #region MaintenanceManual

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.LongTermRecording
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintananceLubricant
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceMechanics
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceORing
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceElectronics
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceInterval
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.MaintenanceResetValues
                },
                #endregion

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.Simulation
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ParameterSubscription
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.CalmedTorqueProcessDataForRemoteControl
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.DisableConnectionMonitoring
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 2, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.TorqueProfileRecording
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ChangePasswordViaServiceInterface
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 2, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.RemoteControlLooseControlFix
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.RemoteControl
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.PasswordLengthOfSix
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.EnableFunction
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 2, 2),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SetEndpositionsWithStroke
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SetEndpositionsViaTool
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 3, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SetEndpositionActuatorCounterClockwise
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 3, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.UnlockCodeValidation
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 3, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.NewScaledTorqueDataObjects
                },

                new TypeVersionInfo<FeatureType>
                {
                    MinFwVersion = new Version(1, 4, 0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.NandHealthState
                },



                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.EventLogFile
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.Characteristics
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ConfigurationFunction
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SnapshotFunction
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.LiveView
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.StatusInterface
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SetDateAndTime
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.RestartDevice
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.TrippingTorque
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.DeviceStatus
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(1,2,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SlowDriveCommand
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ManualPulseDriveMode
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.DeviceLevel
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(1,5,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ValidAnswerOnLoginWithCurrentUserLevel
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(1,6,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.AutoLooseControlOnDeviceLevelOperator
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(1,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ProcessController
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(1,6,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SetEndPositionRelativeToCurrentPosition
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(1,12,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.SetEndPositionRelativeToCurrentPositionExtended
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(1, 1, 3),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.HasVirtualOperationModeSwitch
                },
                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(1,3,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ProfoxHighResolutionTorqueDataObjects
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ResetOfOperationalAndMaintenanceData
                },
            };
        }
    }
}
