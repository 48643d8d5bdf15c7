/*
 * A ribbon item with no data of its own; it gets the separator template.
 */
namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    public class ItemSeparator : ItemBase
    {
    }
}
