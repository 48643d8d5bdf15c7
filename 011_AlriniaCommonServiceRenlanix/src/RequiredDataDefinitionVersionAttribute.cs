/*
 * Attribute that carries a minimum data definition version as a string, exposed read-only through
 * MinDataDefinitionVersion.
 */
using System;

namespace Alrinia.Common.Service.Renlanix
{
    class RequiredDataDefinitionVersionAttribute : Attribute
    {
        public string MinDataDefinitionVersion { get; }
        
        public RequiredDataDefinitionVersionAttribute(string minDataDefintionVersion)
        {
            MinDataDefinitionVersion = minDataDefintionVersion;
        }
    }
}
