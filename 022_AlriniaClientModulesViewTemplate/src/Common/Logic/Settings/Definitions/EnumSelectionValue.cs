namespace Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Definitions
{
    /// <summary>One choice of an enum setting: its stored number, display name and icon.</summary>
    public interface IEnumSelectionValue
    {
        int Value { get; set; }
        string Name { get; }
        string Icon { get; set; }
        /// <summary>The enum value this choice stands for.</summary>
        object Tag { get; set; }
    }

    public class EnumSelectionValue : IEnumSelectionValue
    {
        public EnumSelectionValue(string name, string icon)
        {
            Name = name;
            Icon = icon;
        }

        public int Value { get; set; }
        public string Name { get; }
        public string Icon { get; set; }
        public object Tag { get; set; }

        public override string ToString() => Name;
    }
}
