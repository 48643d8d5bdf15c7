/*
 * Looks up a value list by Id with an ordinal, case-sensitive match. It returns null when no list
 * matches and throws InvalidOperationException when several do.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public class ValueListFinder
    {

        public static IValueList Find(IList<IValueList> valueLists, String valueListLanguageId)
        {
            return valueLists.SingleOrDefault(x => String.Compare(x.Id, valueListLanguageId, StringComparison.Ordinal) == 0);
        }
    }
}
