namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
  /// <summary>
  /// Describes a profile type which is part of a <see cref="DeviceDescription"/> class.
  /// </summary>
  public class Profile
  {
    /// <summary>
    /// Backing field product case word.
    /// </summary>
    private string _description;

    /// <summary>
    /// Backing field Profile version.
    /// </summary>
    private string _version;

    /// <summary>
    /// Backing field prefix for identification to found matching text.
    /// </summary>
    private string _textIdPrefix;

    /// <summary>
    /// Backing field name of vendor.
    /// </summary>
    private string _vendorName;

    /// <summary>
    /// Backing field vendor identification.
    /// </summary>
    private string _vendorId;

    /// <summary>
    /// Backing field fieldbus name.
    /// </summary>
    private string _fieldbusName;

    /// <summary>
    /// Backing field fieldbus identification.
    /// </summary>
    private string _fieldbusId;

    /// <summary>
    /// Backing field device type name.
    /// </summary>
    private string _deviceName;

    /// <summary>
    /// Backing field device identification number.
    /// </summary>
    private string _deviceId;

    /// <summary>
    /// Gets or sets the product case word.
    /// Trimmes spaces.
    /// </summary>
    public string Description
    {
      // The getter returns null until a value is set.
      get { return _description; }
      // Setting null throws NullReferenceException, because Trim is called on the value. The same
      // applies to every setter in this class.
      set { _description = value.Trim(); }
    }

    /// <summary>
    /// Gets or sets the profile version.
    /// Trimmes spaces.
    /// </summary>
    public string Version
    {
      get { return _version; }
      set { _version = value.Trim(); }
    }

    /// <summary>
    /// Gets or sets the prefix for identification to found matching text.
    /// Trimmes spaces.
    /// </summary>
    public string TextIdPrefix
    {
      get { return _textIdPrefix; }
      // Leading and trailing spaces are removed, so a padded prefix from the source still matches
      // text ids.
      set { _textIdPrefix = value.Trim(); }
    }

    /// <summary>
    /// Gets or sets the name of vendor.
    /// Trimmes spaces.
    /// </summary>
    public string VendorName
    {
      get { return _vendorName; }
      set { _vendorName = value.Trim(); }
    }

    /// <summary>
    /// Gets or sets the vendor identification.
    /// Trimmes spaces.
    /// </summary>
    public string VendorId
    {
      get { return _vendorId; }
      // Ids are kept as trimmed strings and not parsed, so any format from the source is accepted.
      set { _vendorId = value.Trim(); }
    }

    /// <summary>
    /// Gets or sets the fieldbus name.
    /// Trimmes spaces.
    /// </summary>
    public string FieldbusName
    {
      get { return _fieldbusName; }
      set { _fieldbusName = value.Trim(); }
    }

    /// <summary>
    /// Gets or sets the fieldbus identification.
    /// Trimmes spaces.
    /// </summary>
    public string FieldbusId
    {
      get { return _fieldbusId; }
      set { _fieldbusId = value.Trim(); }
    }

    /// <summary>
    /// Gets or sets the device type name.
    /// Trimmes spaces.
    /// </summary>
    public string DeviceName
    {
      get { return _deviceName; }
      set { _deviceName = value.Trim(); }
    }

    /// <summary>
    /// Gets or sets the device identification number.
    /// Trimmes spaces.
    /// </summary>
    public string DeviceId
    {
      get { return _deviceId; }
      set { _deviceId = value.Trim(); }
    }
  }
}
