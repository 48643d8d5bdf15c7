/*
 * Lists, for one actuator model, which optional features exist and the firmware version range each
 * one belongs to. The constructor only passes the embedded version to the base service, and the
 * class keeps no state of its own. Its single override builds a list of twenty-two entries, each
 * pairing a FeatureType with a minimum and a maximum firmware version. Nineteen entries run from
 * Version(0,0,0) up to the base class's MaxDummyVersion. One entry stops after the 1.1.x releases,
 * and two start at 1.2.0.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Enums;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Models;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Services
{
    /// <summary>
    /// All that is specific to this model lies in the ranges returned by CreateAllFeatureInfos;
    /// every other behavior is inherited unchanged from ActuatorFeatureService.
    /// </summary>
    public class ActuatorFeatureServiceMEC3 : ActuatorFeatureService
    {
        /// <summary>
        /// The embedded version goes straight to the base constructor with no checks here, so any
        /// handling of a null or unusual version is left to ActuatorFeatureService.
        /// </summary>
        public ActuatorFeatureServiceMEC3(EmbeddedVersion embeddedVersion) : base(embeddedVersion)
        {
        }

        /// <summary>
        /// Overrides the base hook to supply this model's table. A new list is built on every call,
        /// so a caller that edits the returned list does not change what a later call returns. To
        /// add a feature, append one entry with its FeatureType and both bounds. Twenty of the
        /// twenty-two entries use MaxDummyVersion as their upper bound, so a new feature with no
        /// known last release would normally use it too.
        /// </summary>
        protected override List<TypeVersionInfo<FeatureType>> CreateAllFeatureInfos()
        {
            // The entries are not sorted and each FeatureType appears once. Only three entries
            // depend on the version: the physical switch, the login answer and the virtual switch.
            // The login answer and the virtual switch share the 1.2.0 lower bound. The physical
            // switch's upper bound uses int.MaxValue as its build number, which places it above
            // every three-part 1.1.x release instead of stopping at 1.1.0. For example, 1.1.57
            // compares below 1.1.2147483647 because the build fields differ, so it stays in the
            // physical-switch range.
            return new List<TypeVersionInfo<FeatureType>>()
            {
                new TypeVersionInfo<FeatureType>()
                {
                    // Version(0,0,0) is the lowest value a three-part System.Version can hold, so
                    // nothing the firmware reports can fall below it. The physical-switch entry
                    // further down covers every 1.1.x release, and the virtual-switch entry starts
                    // at 1.2.0. For example, 1.1.1 falls only in the physical range and 1.2.0 only
                    // in the virtual range. No three-part version lies between the two ranges, so
                    // they never overlap. If either bound is moved, both switches could become
                    // active at once, or neither could.
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.Simulation
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ParameterSubscription
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.EnableFunction
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.RemoteControl
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.PasswordLengthOfFour
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ThermalError
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.DriveCommandSelfHolding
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
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.DeviceLevel
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(0,0,0),
                    MaxFwVersion = new Version(1,1,int.MaxValue),
                    Type = FeatureType.HasPhysicalOperationModeSwitch
                },
                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(1,2,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.ValidAnswerOnLoginWithCurrentUserLevel
                },

                new TypeVersionInfo<FeatureType>()
                {
                    MinFwVersion = new Version(1,2,0),
                    MaxFwVersion = MaxDummyVersion,
                    Type = FeatureType.HasVirtualOperationModeSwitch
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
