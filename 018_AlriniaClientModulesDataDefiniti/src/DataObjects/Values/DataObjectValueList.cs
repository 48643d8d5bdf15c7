/*
 * Exposes an unsigned index, taken from a fixed list of choices, as the value of a data object.
 * The list is wrapped in a SelectableValueList so the UI can mark items as selected. UiValue has
 * no state of its own and simply forwards to Value. Because of that, it needs a change
 * notification raised by hand whenever Value changes.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Comparer;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using ReactiveUI;
using MoreLinq;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public abstract class DataObjectValueList : DataObjectValue<uint?>
    {
        public uint? UiValue
        {
            get => Value;
            set => Value = value;
        }

        public SelectableValueList SelectableValueList { get; }

        public uint MaxListCount { get; }


        public DataObjectValueList(string id, IDataObjectValueConverter<uint?> dataObjectValueConverter, ValueList valueList, uint? valueDefault = null) : base(id, dataObjectValueConverter, valueDefault)
        {
            SelectableValueList = new SelectableValueList(valueList);

            // Taken once from the items present at construction; later changes to the list do not
            // update it.
            MaxListCount = (uint)valueList.Items.Count;
        }

        public override decimal? GetValueAsDecimal()
        {
            // The list index itself serves as the numeric value, e.g. a selected index of 3 gives
            // 3m.
            return Value;
        }

        public override void UpdateTexts(CultureInfo cultureInfo)
        {
            base.UpdateTexts(cultureInfo);
            // Passes the culture on to each list item, so item labels are re-localized along with
            // the value's own texts.
            SelectableValueList.ValueList.Items.ForEach(x => x.UpdateTexts(cultureInfo));
        }

        public List<SelectableValueListItem> GetSelectedItems()
        {
            // Returns a new list, so callers may change it without touching the selection.
            return SelectableValueList.SelectableItems.Where(x => x.IsSelected).ToList();
        }

        protected override void OnValueChanged()
        {
            // UiValue only forwards to Value, so its change must be announced here.
            RaisePropertyChanged(nameof(UiValue));
            base.OnValueChanged();
        }
    }
}
