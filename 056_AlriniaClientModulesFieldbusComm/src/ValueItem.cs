using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
  /// <summary>
  /// Describes a value item for a <see cref="SettingItem"/>.
  /// A value item represents valid and defined setting value in current operation state of <see cref="DeviceDescription"/>.
  /// It implements the <see cref="ITextIdent"/> interface for multi language support and consistency.
  /// </summary>
  public class ValueItem : ITextIdent
  {
    /// <summary>
    /// Name of value.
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
    /// The raw value.
    /// </summary>
    [XmlAttribute]
    public string Value { get; set; }

    /// <summary>
    /// Shadow structure for Text.
    /// Rises when no multi languages exist.
    /// </summary>
    [XmlIgnore]
    public string TextShadow { get; set; }

    /// <summary>
    /// Shadow refer to container <see cref="DeviceDescription"/>.
    /// </summary>
    [XmlIgnore]
    public DeviceDescription DevDesc { get; set; }

    /// <summary>
    /// Gets the text. <br />
    /// Takes it from <see cref="DeviceDescription"/> per delegate <see cref="DeviceDescription.GetTextFunc"/> or by self managed shadow <see cref="TextShadow"/>.
    /// </summary>
    /// <returns>Found translation or null.</returns>
    private string GetText()
    {
      // The delegate on DevDesc takes priority whenever DevDesc is set, and GetTextFunc must not
      // be null. Without DevDesc, an item with a TextId returns null rather than its shadow.
      // TextShadow is used only when TextId is null or empty.
      if (DevDesc != null)
      {
        return DevDesc.GetTextFunc(this);
      }
      else if (!string.IsNullOrEmpty(TextId))
      {
        return null;
      }
      else
      {
        return TextShadow;
      }
    }
  }
}
