/*
 * Checks whether the value list with a given Id in an IValueListFile holds an element with a given
 * value.
 */
using System;
using System.Linq;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public class ValueListElementFinder
    {
        private readonly IValueListFile _vlFile;

        public ValueListElementFinder(IValueListFile vlFile)
        {
            _vlFile = vlFile;
        }

        public bool Contains(string vlListDoorsId, ushort value)
        {
            // Single matches the Id ordinally and case-sensitively, and throws
            // InvalidOperationException when no list or more than one list has that Id.
            var asdf = _vlFile.VListElements.Single(x => String.Compare(x.Id, vlListDoorsId, StringComparison.Ordinal) == 0).ValueElementList;
            // Any returns false for a list with no elements.
            return asdf.Any(vlElement => vlElement.Value == value);
        }
    }
}
