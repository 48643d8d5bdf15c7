namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.Search
{
    /// <summary>
    /// Item that can be used to mark a text as a match.
    /// </summary>
    public class MatchingText
    {
        /// <summary>
        /// One piece of a text. A list of these describes the whole text and flags the pieces that
        /// matched.
        /// </summary>
        public MatchingText(string text, bool isMatch)
        {
            Text = text;
            IsMatch = isMatch;
        }

        public string Text { get; set; }

        public bool IsMatch { get; set; }
    }
}
