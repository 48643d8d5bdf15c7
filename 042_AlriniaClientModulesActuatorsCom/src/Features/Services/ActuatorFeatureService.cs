/*
 * Computes which FeatureType values the connected firmware supports. Subclasses supply the table
 * of features with their firmware ranges through CreateAllFeatureInfos. GetSupportedTypes builds
 * that table lazily on its first call and keeps the entries whose inclusive range contains the
 * firmware version without revision. It then drops any entry that lists exactly that version as an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Enums;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Models;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.General.Firmware;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Services
{
    public abstract class ActuatorFeatureService
    {
        public EmbeddedVersion EmbeddedVersion { get; }
        protected readonly Version MaxDummyVersion = new Version(999, 999, 999, 999);
        private List<TypeVersionInfo<FeatureType>> _allFeatureInfos;
        public ActuatorFeatureService(EmbeddedVersion embeddedVersion)
        {
            EmbeddedVersion = embeddedVersion;
        }

        protected abstract List<TypeVersionInfo<FeatureType>> CreateAllFeatureInfos();

        public List<FeatureType> GetSupportedTypes()
        {
            // The table is created only once per instance, but the version filtering below is
            // redone on every call.
            if (_allFeatureInfos == null)
            {
                _allFeatureInfos = CreateAllFeatureInfos();
            }

            // Both ends are inclusive: with a range of 1.2.0 to 1.5.0, firmware 1.2.0 and 1.5.0
            // pass, while 1.6.0 does not.
            var supportedFeatureType = _allFeatureInfos
                .Where(x => x.MinFwVersion <= EmbeddedVersion.FirmwareVersionWithoutRevision 
                            && EmbeddedVersion.FirmwareVersionWithoutRevision <= x.MaxFwVersion)
                .ToList();

            // Collecting candidates into a separate list first lets Remove change
            // supportedFeatureType without modifying the sequence being iterated.
            var excludedFeatureTypes = supportedFeatureType.Where(x => x.ExceptedVersions != null).ToList();
            foreach (var excludedFeatureType in excludedFeatureTypes)
            {
                if (excludedFeatureType.ExceptedVersions.Any(x => x.Equals(EmbeddedVersion.FirmwareVersionWithoutRevision)))
                {
                    supportedFeatureType.Remove(excludedFeatureType);
                }
            }

            return supportedFeatureType
                .Select(x => x.Type)
                .ToList();
        }
    }
}
