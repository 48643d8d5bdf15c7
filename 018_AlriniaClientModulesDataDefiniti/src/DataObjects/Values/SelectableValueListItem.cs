/*
 * Pairs a ValueListItem with a selection flag. Select and Unselect set the flag, and IsSelectedObs
 * mirrors it.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using ReactiveUI.Fody.Helpers;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

public class SelectableValueListItem : DisposableNotifyObject
{
    public const string DISPLAY_NAME_WITH_VALUE_NAME = "ValueListItem.DisplayNameWithValue";

    public ValueListItem ValueListItem { get; }

    private bool _isSelected;
    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            // Only a real change pushes to the observable, so calling Select twice emits once.
            if (RaiseAndSetIfChanged(ref _isSelected, value))
            {
                IsSelectedObs.GetSubject().OnNext(value);
            }
        }
    }
    /// <summary>
    /// Starts at false, matching the unselected field.
    /// </summary>
    public BehaviorSubjectEx<bool> IsSelectedObs { get; } = new(false);

    public SelectableValueListItem(ValueListItem valueListItem)
    {
        ValueListItem = valueListItem;
    }

    public void Select()
    {
        IsSelected = true;
    }

    public void Unselect()
    {
        IsSelected = false;
    }

    public override string ToString()
    {
        // Gives, for example, "ID: Name (Value): IsSelected = True".
        return $"{ValueListItem}: IsSelected = {IsSelected}";
    }
}
