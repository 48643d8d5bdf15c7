/*
 * Turns a deserialized ValueListDef into an IValueListFile. The firmware ValueListElementFactory
 * builds the lists with their offsets and text ids, and VersionHelper.ParseVersion turns the
 * definition's version string into the 16-bit number stored with them. The definition and text id
 * holder are fixed at construction and read again on every Create call.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList.Firmware;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public class ValueListFileFactory : IValueListFileFactory
    {
        public ValueListFileFactory(ValueListDef valueListDef, ITextIdHolder idHolder)
        {
            _valueListDef = valueListDef;
            _idHolder = idHolder;
        }

        public IValueListFile Create()
        {
            IValueListElementFactory vLElementFactory = new ValueListElementFactory();

            // A null ValueList array gives an empty list, because the base factory checks for
            // null.
            var vLElements = vLElementFactory.Create(_valueListDef.ValueList, _idHolder);

            // The version string is parsed only after all lists were built, so an error while
            // building a list surfaces first.
            var ver = VersionHelper.ParseVersion(_valueListDef.Version);

            var vl = new ValueListFile(vLElements, ver);

            return vl;
        }

        private readonly ValueListDef _valueListDef;
        private readonly ITextIdHolder _idHolder;
    }
}
