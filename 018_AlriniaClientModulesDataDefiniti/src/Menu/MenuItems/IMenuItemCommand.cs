namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems
{
    using System.Windows.Input;

    /// <summary>
    /// Menu item that offers a command and its title
    /// </summary>
    public interface IMenuItemCommand
    {
        ICommand CommandoCmd { get; }

        string CommandTitle { get; }
    }
}
