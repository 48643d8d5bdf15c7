/*
 * Describes an item with editable display text and a read-only text identifier.
 */
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Interfaces
{
    public interface ITextIdItem
    {
        string Text { get; set; }
        string TextId { get; }
    }
}
