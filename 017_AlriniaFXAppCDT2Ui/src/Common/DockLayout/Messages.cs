/*
 * Message types that DockLayoutViewModel sends through Messenger.Default when IsActive, IsOpened
 * (also on an IsClosed change) or IsHidden changes; each carries the sending view model so
 * receivers know which pane changed.
 */
namespace Alrinia.FX.App.CDT2.Ui.Common.DockLayout
{
    public class IsActiveChangedMessage
    {
        public DockLayoutViewModel ViewModel { get; }

        public IsActiveChangedMessage(DockLayoutViewModel vm)
        {
            ViewModel = vm;
        }
    }

    public class IsOpenedChangedMessage
    {
        public DockLayoutViewModel ViewModel { get; }

        public IsOpenedChangedMessage(DockLayoutViewModel vm)
        {
            ViewModel = vm;
        }
    }

    public class IsHiddenChangedMessage
    {
        public DockLayoutViewModel ViewModel { get; }

        public IsHiddenChangedMessage(DockLayoutViewModel vm)
        {
            ViewModel = vm;
        }
    }
}
