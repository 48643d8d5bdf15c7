namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.ListSelection
{
    /// <summary>One choice of a ListSelectionDialog: the key the caller works with and the text shown.</summary>
    public class ListSelectionListItem
    {
        public ListSelectionListItem(string key, string text)
        {
            Key = key;
            Text = text;
        }

        public string Key { get; }
        public string Text { get; }

        public override string ToString() => Text;
    }
}
