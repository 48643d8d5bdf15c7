namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems
{
    using System.Threading.Tasks;
    using System.Windows.Input;

    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;
    using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

    /// <summary>
    /// Base class of the menu item, parameterized
    /// </summary>
    public abstract class MenuItemCommandParameterBase : MenuItemDataObject, IMenuItemCommand
    {
        /// <summary>
        /// Gets the command, that need to be execute 
        /// </summary>
        public abstract ICommand CommandoCmd { get; }
        
        /// <summary>
        /// Gets the title of the command
        /// </summary>
        public abstract string CommandTitle { get; protected set; }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="dataObject">Reference to the data object</param>
        /// <param name="id">Unique id of the menu item</param>
        /// <param name="rule">Rule to hide/show the command</param>
        /// <param name="productType">Reference to the product type enum</param>
        protected MenuItemCommandParameterBase(DataObject dataObject, string id, Rule rule, ProductType productType)
            : base(dataObject, id, rule, productType)
        {
        }

        /// <summary>
        /// Executes the command async
        /// </summary>
        public abstract Task<bool> Execute();
    }
}
