namespace Alrinia.Client.Modules.Utils.Common.Logic.Text
{
    /// <summary>
    /// Kind of a resource text; selects the "_1" (software) or "_2" (help) resource suffix.
    /// </summary>
    public enum TextType
    {
        Software,
        Help,
        Description,
        Normal,
        Defined,
        // Technical texts (units and similar fixed terms).
        Technical,

        Name = Software,
        Header = Software,
        Definition = Defined,
        LongText = Software,
        Explanation = Help,
        SoftwareText = Software,
        // Names the event-log texts use: the plain text and message of a data object, its name,
        // and its user-defined text.
        Text = Normal,
        Message = Normal,
        ParameterName = Software,
        UserDefinedText = Defined,
    }
}
