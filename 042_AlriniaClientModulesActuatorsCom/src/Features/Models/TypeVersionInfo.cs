using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Models
{
    /// <summary>
    /// One entry of a feature table: the type is supported from MinFwVersion up to and including
    /// MaxFwVersion, except for the versions listed in ExceptedVersions.
    /// </summary>
    public class TypeVersionInfo<T>
    {
        public T Type { get; set; }

        public Version MinFwVersion { get; set; }

        public Version MaxFwVersion { get; set; }

        /// <summary>
        /// Versions inside the range that do not support the type; null when there are none.
        /// </summary>
        public List<Version> ExceptedVersions { get; set; }
    }
}
