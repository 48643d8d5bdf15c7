/*
 * Messenger message that carries a MenuItem with the fixed notification "ScrollIntoView", so
 * recipients can match on that text. The constructors pass an optional sender and target to the
 * matching NotificationMessage<T> overloads.
 */
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using MenuItem = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems.MenuItem;
namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Messages;

public class ScrollIntoViewMessage : NotificationMessage<MenuItem>
{
    private const string ScrollIntoView = nameof(ScrollIntoView);

    public ScrollIntoViewMessage(MenuItem content)
        : base(content, ScrollIntoView)
    {
    }

    public ScrollIntoViewMessage(object sender, MenuItem content)
        : base(sender, content, ScrollIntoView)
    {
    }

    public ScrollIntoViewMessage(object sender, object target, MenuItem content)
        : base(sender, target, content, ScrollIntoView)
    {
    }
}
