using System;

namespace Alrinia.FX.App.Common.Ui.UserControls.Search
{
    /// <summary>
    /// Carries the new text of a search box to the command that filters by it.
    /// </summary>
    public class SearchTextChangedEventArgs : EventArgs
    {
        public SearchTextChangedEventArgs(string searchText)
        {
            SearchText = searchText ?? string.Empty;
        }

        public string SearchText { get; }
    }
}
