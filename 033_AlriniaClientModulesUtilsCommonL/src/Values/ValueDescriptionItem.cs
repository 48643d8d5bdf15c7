/*
 * Plain holder pairing an untyped value with a description text; both can be set after
 * construction.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Values;

public class ValueDescriptionItem
{
    public ValueDescriptionItem ()
    {
    }

    public ValueDescriptionItem (object value, string description)
    {
        this.Value = value;
        this.Description = description;
    }

    #region Properties

    public object Value { get; set; }

    public string Description { get; set; }

    #endregion
}
