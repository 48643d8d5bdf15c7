/*
 * Callbacks for selection, unselection, opening and closing, plus a CanClose check returning bool.
 */
namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center;

public interface ISelectable
    {
        void OnSelected();
        void OnUnselected();
        void OnOpened();
        void OnClosed();
        bool CanClose();
    }
