/*
 * Interface for one menu item: its id; the NextH, NextV, PrevH and PrevV values; text, data and
 * ruleset ids; MenuType and CmdId as 16-bit values; read access; and string lists of process data
 * ids and usages.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Menu
{
    public interface IMenuItem
    {
        uint Id { get; }

        uint NextH { get; }

        uint NextV { get; }

        uint PrevH { get; }

        uint PrevV { get; }

        uint TextId { get; }

        ushort MenuType { get; }

        ushort CmdId { get; }

        uint DataId { get; }

        IList<string> ProcDataIdList { get; }

        IList<string> UsageList { get; }

        uint RulesetId { get; }

        uint ReadAccess { get; }
    }
}
