/*
 * Names a group of settings; its text id joins prefix and name, and the constructor registers that
 * id with Localization using empty strings.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public class SettingGroup
    {
        public string Prefix { get; set; }
        public string Name { get; set; }
        public string TextId => Prefix + Name;
        public string Text => Localization.GetText(TextId);

        public SettingGroup(string prefix, string name)
        {
            Prefix = prefix;
            Name = name;
            Localization.Add(TextId, "", "");
        }
    }
}
