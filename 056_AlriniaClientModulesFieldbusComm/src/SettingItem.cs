using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
  /// <summary>
  /// Describes a special setting to configure a device object.
  /// It contains a list of <see cref="ValueItem"/>s.
  /// It implements the <see cref="ITextIdent"/> interface for multi language support and consistency.
  /// </summary>
  public class SettingItem : ITextIdent
  {
    /// <summary>
    /// Name of setting.
    /// </summary>
    [XmlAttribute]
    public string Name { get; set; }

    /// <summary>
    /// Id for <see cref="IMultiLang"/>.
    /// </summary>
    [XmlAttribute]
    public string TextId { get; set; }

    /// <summary>
    /// Designation (from <see cref="IMultiLang"/>).
    /// </summary>
    [XmlAttribute]
    public string Text { get; set; }

    /// <summary>
    /// The raw settings value.
    /// </summary>
    [XmlAttribute]
    public string Value { get; set; }

    /// <summary>
    /// List of possible settings values.
    /// </summary>
    public ValueItem[] ValueList { get; set; }

    /// <summary>
    /// Shadow structure for Text.
    /// Rises when no multi languages exist.
    /// </summary>
    [XmlIgnore]
    public string TextShadow { get; set; }
  }
}
