namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.Search
{
    /// <summary>
    /// Which texts of a menu item a search looks in, and how it matches.
    /// </summary>
    public enum SearchOption
    {
        SearchInTextIds,
        SearchInObjectIds,
        SearchInDesignation,
        SearchInDescription,
        SearchInValues,
        SearchInValueLists,
        MatchCase,
        MatchWholeWord,
        SearchInDataObjectKey,
        SearchInDataObjectDisplayIds,
        SearchInDisplayValues,
        SearchInDisplayTexts,
        SearchInDisplayHelpTexts,
        SearchInValueList = SearchInValueLists
    }
}
