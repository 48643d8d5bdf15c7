/*
 * Attribute that carries a minimum data definition version string, stored unchanged from its
 * constructor argument and exposed read-only.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Attributes
{
    class RequiredDataDefinitionVersionAttribute : Attribute
    {
        public string MinDataDefinitionVersion { get; }

        public RequiredDataDefinitionVersionAttribute(string minDataDefintionVersion)
        {
            this.MinDataDefinitionVersion = minDataDefintionVersion;
        }
    }
}
