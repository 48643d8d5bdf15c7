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
        // Names the CDT2 screens (017) and ImaticExplorer (012) use: the name text of a data object
        // or a program text in its various forms, the description, and the help text. A displayed
        // name and its addition are told apart by value (translation feedback treats 0 as none),
        // so they are the description and the help text.
        Capitalized = Software,
        ClientTextBox = Software,
        DataObject = Software,
        DataObjectName = Software,
        Device = Software,
        Diag = Software,
        Full = Software,
        GeneralText = Software,
        GenericText = Software,
        Memo = Software,
        Misc = Software,
        Names = Software,
        PlainText = Software,
        SW = Software,
        Short = Software,
        Soft = Software,
        TABULARSOFTWARE = Software,
        DynamicText = Software,
        DescriptionShort = Description,
        DisplayName = Description,
        DisplayNameAddition = Help,
        HelpText = Help,
    }
}
