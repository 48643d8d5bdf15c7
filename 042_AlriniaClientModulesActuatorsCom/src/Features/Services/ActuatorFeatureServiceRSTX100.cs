/*
 * Declares, for the RSTX100 variant, which feature types go with which firmware version range, by
 * overriding the list factory of ActuatorFeatureService. The embedded version given at
 * construction goes straight to the base class, and the override only supplies the table of
 * TypeVersionInfo entries. It holds no state of its own.
 */
namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Services
{
    using System.Collections.Generic;

    using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Enums;
    using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Models;
    using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

    /// <summary>
    /// Nine feature entries are declared here, and all of them share the same lower and upper
    /// bound. Among these entries, then, the firmware version draws no line between one feature and
    /// another.
    /// </summary>
    public class ActuatorFeatureServiceRSTX100 : ActuatorFeatureService
    {
        /// <summary>
        /// Keeps nothing locally; the embedded version goes only to the base constructor, so any
        /// reading of it happens in inherited code.
        /// </summary>
        public ActuatorFeatureServiceRSTX100(EmbeddedVersion embeddedVersion)
            : base(embeddedVersion)
        {
        }

        protected override List<TypeVersionInfo<FeatureType>> CreateAllFeatureInfos()
        {
            // A new list with new entry objects is built on each call, so a caller that changes
            // the returned list or one of its entries does not alter what a later call returns.
            return new List<TypeVersionInfo<FeatureType>>
            {
                    new TypeVersionInfo<FeatureType>
                    {
                        // Version(0, 0, 0) is the lowest bound written in this table, and the
                        // inherited MaxDummyVersion is the upper bound of every entry; raising one
                        // entry's MinFwVersion would set that feature's lower bound apart from the
                        // rest.
                        MinFwVersion = new System.Version(0, 0, 0),
                        MaxFwVersion = MaxDummyVersion,
                        Type = FeatureType.Simulation
                    },
                    new TypeVersionInfo<FeatureType>
                    {
                        MinFwVersion = new System.Version(0, 0, 0),
                        MaxFwVersion = MaxDummyVersion,
                        Type = FeatureType.ParameterSubscription
                    },
                    new TypeVersionInfo<FeatureType>
                    {
                        MinFwVersion = new System.Version(0, 0, 0),
                        MaxFwVersion = MaxDummyVersion,
                        Type = FeatureType.DisableConnectionMonitoring
                    },
                    new TypeVersionInfo<FeatureType>
                    {
                        MinFwVersion = new System.Version(0, 0, 0),
                        MaxFwVersion = MaxDummyVersion,
                        Type = FeatureType.ChangePasswordViaServiceInterface
                    },
                    new TypeVersionInfo<FeatureType>
                    {
                        MinFwVersion = new System.Version(0, 0, 0),
                        MaxFwVersion = MaxDummyVersion,
                        Type = FeatureType.PasswordLengthOfSix
                    },
                    new TypeVersionInfo<FeatureType>
                    {
                        MinFwVersion = new System.Version(0, 0, 0),
                        MaxFwVersion = MaxDummyVersion,
                        Type = FeatureType.ClickerSnapshotTransfer
                    },
                    new TypeVersionInfo<FeatureType>
                    {
                        MinFwVersion = new System.Version(0, 0, 0),
                        MaxFwVersion = MaxDummyVersion,
                        Type = FeatureType.ClickerConfigFileTransfer
                    },
                    new TypeVersionInfo<FeatureType>
                    {
                        MinFwVersion = new System.Version(0, 0, 0),
                        MaxFwVersion = MaxDummyVersion,
                        Type = FeatureType.ClickerFirmwarePackageTransfer
                    },
                    new TypeVersionInfo<FeatureType>
                    {
                        MinFwVersion = new System.Version(0, 0, 0),
                        MaxFwVersion = MaxDummyVersion,
                        Type = FeatureType.ExtendedFileSystem
                    },
            };
        }
    }
}
