namespace Alrinia.Client.Modules.Utils.Common.Logic.Values;

public class ValueDisplayItem : ValueDisplayItemBase
{
    #region Constants

    /// <summary>
    /// Der im Standard genutze Member-Pfad für den Anzeigetext, legt also fest, welches Property als Anzeigetext verwendet wird.
    /// </summary>
    public const string DisplayMemberPath = "DisplayName";
    /// <summary>
    /// Der im Standard genutze Member-Pfad für den Wert, legt also fest, welches Property als Wert verwendet wird.
    /// </summary>
    public const string SelectedValuePath = "ValueObject";

    #endregion

    #region Properties

    /// <summary>
    /// DisplayMemberPath and SelectedValuePath name DisplayName and ValueObject as plain strings,
    /// so renaming either property breaks bindings that use these constants.
    /// </summary>
    public string DisplayName { get; set; }

    public string ToolTip { get; set; }

    #endregion

    #region Overrides of Object

    public override string ToString ()
    {
        // Falls back to the type name when DisplayName is null.
        return this.DisplayName ?? base.ToString ();
    }

    #endregion
}

public class ValueDisplayItem<T> : ValueDisplayItem
{
    #region Constructors

    private ValueDisplayItem ()
    {
        // The backing field starts false, so this makes enabled the default.
        IsEnabled = true;
    }

    public ValueDisplayItem (T value, string displayName, object tag = null, string toolTip = null,
        bool isSelected = false, bool isEnabled = true)
        : this ()
    {
        this.Value = value;
        this.DisplayName = displayName;
        this.ToolTip = toolTip;
        this.TagObject = tag;
        this.IsEnabled = isEnabled;
        this.IsSelected = isSelected;
    }

    #endregion

    #region Properties

    public T Value
    {
        // Unboxes ValueObject. The cast fails if it holds another type, or null when T is a value
        // type.
        get { return (T) ValueObject; }
        set { ValueObject = value; }
    }

    #endregion
}

public class ValueDisplayItem<T, TU> : ValueDisplayItem<T>
{
    #region Properties

    /// <summary>
    /// The same cast rule as for Value applies to TagObject.
    /// </summary>
    public TU Tag { get { return (TU) TagObject; } }

    #endregion

    #region Constructors

    public ValueDisplayItem (T value, string displayName, TU tag, string toolTip = null, bool isSelected = false,
        bool isEnabled = true)
        : base (value, displayName, tag, toolTip, isSelected, isEnabled)
    {
    }

    #endregion
}
