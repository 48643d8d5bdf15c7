namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems
{
    using System.Windows.Input;

    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;
    using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

    using ReactiveUI.Fody.Helpers;

    /// <summary>
    /// Menu item, that represents a command
    /// </summary>
    public class MenuItemCommand : MenuItem, IMenuItemCommand
    {
        /// <summary>
        /// Gets the Id of the command
        /// </summary>
        public int CmdId { get; }

        /// <summary>
        /// Gets/Sets the command, that need to be execute 
        /// </summary>
        // MenuItem is no ReactiveObject, so [Reactive] cannot be woven here: the setter raises the
        // change itself.
        public ICommand CommandoCmd { get => _commandoCmd; set => RaiseAndSetIfChanged(ref _commandoCmd, value); }
        private ICommand _commandoCmd;

        /// <summary>
        /// Gets/Sets the title of the command
        /// </summary>
        public string CommandTitle { get => _commandTitle; set => RaiseAndSetIfChanged(ref _commandTitle, value); }
        private string _commandTitle;

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="cmdId">Id of the command</param>
        /// <param name="id">Unique id of the menu item</param>
        /// <param name="textId">Menu item display text resource definition</param>
        /// <param name="rule">Rule to hide/show the command</param>
        /// <param name="productType">Reference to the product type enum</param>
        /// <param name="commandTitle">Title to the command</param>
        public MenuItemCommand(int cmdId, string id, string textId, Rule rule, ProductType productType, string commandTitle = null)
            : base(id, textId, rule, productType)
        {
            // CmdId is assigned once here and has no setter, so a menu item keeps the same command
            // id for its whole life; only the bound command and the title can change later.
            this.CmdId = cmdId;
            // The title defaults to null when not given, and the view is notified through the
            // reactive property if it is set afterwards.
            this.CommandTitle = commandTitle;
        }
    }
}
