namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer
{
    /// <summary>
    /// Language of a label; the number is the code in the label element name (LABEL07 is 7).
    /// Initial (0) is the text as first written.
    /// </summary>
    public enum Language
    {
        Initial = 0,
        Arabic = 1,
        Chinese = 2,
        Danish = 3,
        German = 4,
        English = 5,
        Spanish = 6,
        French = 7,
        Hungarian = 8,
        Italian = 9,
        Japanese = 10,
        Dutch = 11,
        Norwegian = 12,
        Polish = 13,
        Portuguese = 14,
        Romanian = 15,
        Russian = 16,
        Swedish = 17,
        Turkish = 18
    }
}
