namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Data
{
  /// <summary>
  /// Represents a list of values.
  /// </summary>
  public class ValueList
  {
    #region Properties

    /// <summary>
    /// Gets or sets the ID of the value list.
    /// </summary>
    public uint Id { get; set; }

    /// <summary>
    /// Gets or sets the name of the value list.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets the type of the value list.
    /// </summary>
    public int ValueListType { get; set; }

    /// <summary>
    /// Gets or sets the items in the value list.
    /// </summary>
    public ValueListItem[] Items { get; set; }
    #endregion
    #region Init

    /// <summary>
    /// Initializes a new instance of the <see cref="ValueList"/> class.
    /// </summary>
    /// <param name="id">The ID of the value list.</param>
    /// <param name="name">The name of the value list.</param>
    /// <param name="listType">The type of the value list.</param>
    /// <param name="items">The items in the value list.</param>
    public ValueList(uint id, string name, int listType, ValueListItem[] items)
    {
      // The items array is kept as given, not copied, so later changes to it show through this
      // list.
      Id = id;
      Name = name;
      ValueListType = listType;
      // Items may be null if the caller passes null; nothing here checks it.
      Items = items;
    }
    #endregion
  }

  /// <summary>
  /// Represents an item in a value list.
  /// </summary>
  public class ValueListItem
  {
    #region Properties
    /// <summary>
    /// Gets or sets the ID of the value list item.
    /// </summary>
    public uint Id { get; set; }

    /// <summary>
    /// Gets or sets the value of the value list item.
    /// </summary>
    public uint Value { get; set; }

    /// <summary>
    /// Gets or sets the name of the value list item.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets the description of the value list item.
    /// </summary>
    public string Description { get; set; }
    #endregion
    #region Init
    /// <summary>
    /// Initializes a new instance of the <see cref="ValueListItem"/> class.
    /// </summary>
    /// <param name="id">The ID of the value list item.</param>
    /// <param name="value">The value of the value list item.</param>
    /// <param name="name">The name of the value list item.</param>
    /// <param name="description">The description of the value list item.</param>
    public ValueListItem(uint id, uint value, string name, string description)
    {
      // Value is the number matched against a data object's raw value; Id identifies the item
      // itself.
      Id = id;
      Value = value;
      Name = name;
      Description = description;
    }
    #endregion
  }
}
