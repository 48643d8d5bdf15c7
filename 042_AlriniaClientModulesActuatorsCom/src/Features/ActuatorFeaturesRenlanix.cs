/*
 * Abstract base for the feature flags of each Renlanix product family. The constructor keeps the
 * actuator info and parses its firmware version once for subclasses. Subclasses supply each flag,
 * and the base derives parameter subscription support by comparing the embedded firmware version
 * with the family's minimum.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Enums;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Services;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using EmbeddedVersion = Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix.EmbeddedVersion;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features
{
    public abstract class ActuatorFeaturesRenlanix
    {
        protected ActuatorFeaturesRenlanix(ActuatorInfo actuatorInfo)
        {
            ActuatorInfo = actuatorInfo;
            // Subclass constructors run after this one and read this value, so it is set before
            // any Validate call uses it.
            FirmwareVersion = new FirmwareVersion(actuatorInfo.FirmwareVersion);
            EmbeddedVersion = actuatorInfo.EmbeddedVersion;
        }

        public EmbeddedVersion EmbeddedVersion { get; }

        public FirmwareVersion FirmwareVersion { get; }

        /// <summary>
        /// Evaluated on each read. With P56's minimum of 4.0.1, an embedded version of 4.0.0 gives
        /// false and 4.0.1 gives true.
        /// </summary>
        public bool IsParameterSubscriptionSupported =>
            ActuatorInfo.EmbeddedVersion.FirmwareVersion >= ParameterSubscriptionSupportedVersion;

        public ActuatorInfo ActuatorInfo { get; }

        /// <summary>
        /// Stays null until SupportsFeature first runs, then holds the list for the life of the
        /// object.
        /// </summary>
        private List<FeatureType> _supportedFeatureTypes;

        /// <summary>
        /// Whether the family's feature table lists the feature for this embedded firmware version.
        /// The table is built on first use from the product type of the device ident (an AC2 is
        /// looked up as the standard variant).
        /// </summary>
        protected bool SupportsFeature(FeatureType featureType)
        {
            // The ??= operator builds the list only on the first call; later calls only search it.
            _supportedFeatureTypes ??= new ActuatorFeatureServiceFactory()
                .Create(EmbeddedVersion, ActuatorInfo.DeviceIdentType.MapToProductType())
                .GetSupportedTypes();
            return _supportedFeatureTypes.Contains(featureType);
        }

        public abstract bool CanChangeUserLevelPassword { get; }

        public abstract bool SynchronizedDataObjectsSupported { get; }

        public abstract bool CanSetEndpointsSenseOfRotationBugfix { get; }

        public abstract bool CanSetEndPositions { get; }

        public abstract bool CanSimulate { get; }

        public abstract Version ParameterSubscriptionSupportedVersion { get; }

        public abstract bool IsSlowDriveCommandSupported { get; }

        public abstract bool IsManualPulseDriveModeSupported { get; }

        public abstract bool IsDriveCommandSelfHoldingSupported { get; }

        public abstract bool IsUnlockFunctionSupported { get; }
    }
}
