/*
 * Holds one entry of a value list: an ID, a raw name, a numeric Value, an optional Rule and a
 * product type. The localized DisplayName and DisplayNameWithValue are cached and change only when
 * UpdateTexts is called. UpdateTexts looks the text up through LocalizationService using the item
 * ID, a text type derived from the product type, and Name. The data-object variant looks the text
 * up by a linked data object's ID instead.
 */
using System.Globalization;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using ReactiveUI.Fody.Helpers;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Common.General.Actuator;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

public class ValueListItem : DisposableNotifyObject
{
    private string _displayName;
    private string _displayNameWithValue;

    public string ID { get; set; }
    public string Name { get; set; }
    public ushort Value { get; set; }
    public Rule? Rule { get; set; }
    /// <summary>
    /// Null when no Rule is attached.
    /// </summary>
    public string? RuleId => Rule?.ID;
    public ProductType ProductType { get; }

    public string DisplayName
    {
        get => _displayName;
        protected set
        {
            if (RaiseAndSetIfChanged(ref _displayName, value))
            {
                DisplayNameObs.GetSubject().OnNext(value);
            }
        }
    }
    /// <summary>
    /// Fed only by DisplayName changes and starts at null.
    /// </summary>
    public BehaviorSubjectEx<string> DisplayNameObs { get; } = new(default);
    public const string DISPLAY_NAME_NAME = nameof(DisplayName);

    public string DisplayNameWithValue
    {
        get => _displayNameWithValue;
        private set => RaiseAndSetIfChanged(ref _displayNameWithValue, value);
    }
    public const string DISPLAY_NAME_WITH_VALUE_NAME = nameof(DisplayNameWithValue);

    private bool _showObjectIds;
    public bool ShowObjectIds
    {
        get => _showObjectIds;
        set => RaiseAndSetIfChanged(ref _showObjectIds, value);
    }

    public ValueListItem(string id, string name, ushort value, ProductType productType)
    {
        ID = id;
        Name = name;
        Value = value;
        ProductType = productType;
    }

    public string GetDisplayNameWithValue(CultureInfo cultureInfo)
    {
        // For example, display name "Open" with Value 2 gives "Open (2)".
        return $"{GetDisplayName(cultureInfo)} ({Value})";
    }

    public virtual string GetDisplayName(CultureInfo cultureInfo)
    {
        // The product type is mapped to an alternative text type, and Name is passed as the last
        // argument of the lookup.
        return LocalizationService.Instance.GetDataObjectText(ID, TextType.Definition, ProductType.MapToAlternativeTextType() ,cultureInfo, Name);
    }

    public void UpdateTexts(CultureInfo currentCulture)
    {
        DisplayName = GetDisplayName(currentCulture);
        // DisplayName must be refreshed before calling this; the combined text repeats the lookup
        // instead of reusing DisplayName.
        DisplayNameWithValue = GetDisplayNameWithValue(currentCulture);
    }

    public override string ToString()
    {
        // Uses the raw Name rather than the localized text, for example "ID: Name (Value)".
        return $"{ID}: {Name} ({Value})";
    }
}

public sealed class ValueListItemDataObject : ValueListItem
{
    public DataObject? DataObject { get; set; }
    private string? _dataObjectId;

    public string? DataObjectId
    {
        // A linked DataObject's ID takes precedence; the stored ID is used only when no DataObject
        // is set.
        get => DataObject?.ID ?? _dataObjectId;
        set => _dataObjectId = value;
    }

    public ValueListItemDataObject(string id, string name, ushort value, ProductType productType)
        : base(id, name, value, productType) { }

    public override string GetDisplayName(CultureInfo currentCulture)
    {
        // The lookup is keyed by DataObjectId instead of the item ID, and that key is null when
        // neither a DataObject nor a stored ID is set.
        return LocalizationService.Instance.GetDataObjectText(DataObjectId, TextType.Definition, ProductType.MapToAlternativeTextType(), currentCulture, Name);
    }
}
