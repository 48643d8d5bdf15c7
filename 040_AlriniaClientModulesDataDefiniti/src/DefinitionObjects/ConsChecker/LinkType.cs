/*
 * 16-bit link kinds, with Undef as the zero and default value.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ConsChecker
{
    public enum LinkType : UInt16
    {
        Undef,
        PrmToRule,
        RuleToProcData
    }
}
