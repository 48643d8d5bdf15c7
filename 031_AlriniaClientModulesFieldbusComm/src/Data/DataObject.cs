using System;
using System.Globalization;

using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Data
{
  /// <summary>
  /// Represents a data object with its associated values and properties.
  /// </summary>
  public class DataObject
  {
    private string _value; //Wert ohne scaling
    private byte[] _valueArray;

    private static readonly uint UnknownId = 0xFFFFFFFF;
    private static char[] _ignoredTrailingChars = new char[] { '\"', ' ', '\t' };

    /// <summary>
    /// Initializes a new instance of the DataObject class.
    /// </summary>
    /// <param name="id">The ID of the data object.</param>
    /// <param name="isParameter">Indicates whether the data object is a parameter.</param>
    /// <param name="name">The name of the data object.</param>
    /// <param name="unit">The unit of the data object.</param>
    /// <param name="scale">The scale of the data object.</param>
    /// <param name="size">The size of the data object.</param>
    /// <param name="valueListId">The value list ID of the data object.</param>
    public DataObject(uint id, bool isParameter, string name, string unit, int scale, int size, uint valueListId)
    {
      Id = id;
      IsParameter = isParameter;
      Name = name;
      Unit = unit;
      Scale = scale;
      // A negative size marks a signed value; only its magnitude is kept in Size, so -2 gives
      // IsSigned true and Size 2.
      IsSigned = size < 0;
      Size = (uint)Math.Abs(size);
      ValueListId = valueListId;
    }

    /// <summary>
    /// Gets or sets the value of the data object.
    /// </summary>
    public string Value
    {
      get { return _value; }
      set { SetValue(value); }
    }
    public byte[] ValueArray
    {
      get { return _valueArray; }
      set { SetValueArray(value); }
    }

    /// <summary>
    /// Gets or sets the ID of the data object.
    /// </summary>
    public uint Id { get; set; }

    /// <summary>
    /// Gets or sets the name of the data object.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets the unit of the data object.
    /// </summary>
    public string Unit { get; set; }

    /// <summary>
    /// Gets or sets the scale of the data object.
    /// </summary>
    public int Scale { get; set; }

    /// <summary>
    /// Gets or sets the size of the data object.
    /// </summary>
    public uint Size { get; set; }

    /// <summary>
    /// Gets or sets the value list ID of the data object.
    /// </summary>
    public uint ValueListId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the data object is signed.
    /// </summary>
    public bool IsSigned { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the data object is a parameter.
    /// </summary>
    public bool IsParameter { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the data object is valid.
    /// </summary>
    public bool IsValid { get; set; }

    /// <summary>
    /// Gets the identifier of the data object.
    /// </summary>
    public string Identifier
    {
      get { return string.Format("{0}_{1}", IsParameter ? "PRM" : "PZD", Id); }
    }
    /// <summary>
    /// Scales the value of the data object.
    /// </summary>
    /// <returns>The scaled value as a string.</returns>
    public string ValueScaled
    {
      get { return GetValueScaled(); }
    }

    /// <summary>
    /// Gets the value of the data object as a formatted string.
    /// </summary>
    /// <returns>The value as a string.</returns>
    public string ValueString
    {
      get { return GetValueString(); }
    }

    /// <summary>
    /// The raw bytes of the value as hex string.
    /// </summary>
    public string ValueArrayString
    {
      get { return _valueArray is not null ? BitConverter.ToString(_valueArray) : "-"; }
    }

    /// <summary>
    /// Gets a value indicating whether the data object is a string or not.
    /// </summary>
    /// <returns>True if the data object is a string, otherwise false.</returns>
    public bool IsString
    {
      // Only these four sizes are treated as text; every other size is handled as a number when
      // converting and scaling.
      get { return Size == 10 || Size == 20 || Size == 30 || Size == 40; }
    }
    public bool IsProcessdata
    {
      get { return !IsParameter; }
    }
    public bool IsUnknown
    {
      get { return Id == UnknownId; }
    }

    private void SetValue(string value)
    {
      if (value == null)
      {
        _value = null;
        // A null value leaves an empty byte array rather than null, so ValueArrayString shows an
        // empty string, not "-".
        _valueArray = Array.Empty<byte>();
      }
      else
      {
        // Quotes, spaces and tabs are stripped from both ends before conversion, so "\" 12 \"" is
        // stored as 12.
        _value = value.Trim(_ignoredTrailingChars);
        // The sign is folded back into the size argument, so a signed 2-byte value passes -2 to
        // the helper.
        _valueArray = ValueHelper.GetArray(_value, (int)(IsSigned ? -Size : +Size), IsString);
      }
    }

    private void SetValueArray(byte[] data)
    {
      // The array is stored as given and the string is derived from it; the two stay in step only
      // through these setters.
      _valueArray = data;
      _value = ValueHelper.GetString(data, (int)(IsSigned ? -Size : +Size), IsString);
    }

    private string GetValueScaled()
    {
      // Text values and scales of 0 or 1 are returned unchanged, so no division by zero can occur
      // below.
      if (IsString)
        return _value;
      else if (Scale <= 1)
        return _value;

      if (string.IsNullOrEmpty(_value))
        return _value;

      float value;
      // Parsing uses the current culture; a value that does not parse is returned unscaled.
      if (!float.TryParse(_value, out value))
        return _value;

      // Example: raw 1234 with Scale 100 gives 12.34.
      value = value / Scale;

      // Scales 10, 100 and 1000 get a fixed number of decimals; any other scale falls through to
      // invariant formatting.
      switch (Scale)
      {
        case 10:
          return string.Format("{0:F1}", value);
        case 100:
          return string.Format("{0:F2}", value);
        case 1000:
          return string.Format("{0:F3}", value);
        default:
          break;
      }

      return value.ToString(CultureInfo.InvariantCulture);
    }

    private string GetValueString()
    {
      var unit = string.IsNullOrEmpty(Unit) ? string.Empty : " " + Unit;

      string valueListItem = string.Empty;
      if (!string.IsNullOrEmpty(Value) && ValueListId > 0)
      {
        uint l;
        // A non-numeric value leaves l at 0, so the lookup is made for item value 0.
        uint.TryParse(Value, out l);
        valueListItem = " (" + DataDefinition.GetValueListItemName(ValueListId, l) + ")";
      }
      return ValueScaled + unit + valueListItem;
    }
  }
}
