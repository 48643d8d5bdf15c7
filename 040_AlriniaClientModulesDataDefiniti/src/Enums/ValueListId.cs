namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums
{
    /// <summary>
    /// Value list numbers (the number of a "TYP_n" identifier, see ValueListIdExtensions).
    /// </summary>
    public enum ValueListId
    {
    }
}
