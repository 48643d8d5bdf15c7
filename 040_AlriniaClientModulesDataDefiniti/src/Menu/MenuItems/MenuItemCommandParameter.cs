/*
 * A menu entry that presents a Renlanix data object as a command: running the command writes the
 * data object's value through WriteValueAsync. The command is created lazily on first access, and
 * its title follows the entry's display name.
 */
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using ReactiveUI;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Menu.MenuItems
{
	public class MenuItemCommandParameter : MenuItemCommandParameterBase
	{
		private ICommand _commandoCmd;

		/// <summary>
		/// The can-execute signal is false when the data object has no ReadWriteService; otherwise
		/// it follows the rule's fulfilled stream, or is always true when there is no rule. The
		/// signal is chosen only once, when the command is first built.
		/// </summary>
		public override ICommand CommandoCmd =>
			_commandoCmd ?? (_commandoCmd = ReactiveCommand.CreateFromTask(Execute, DataObject.ReadWriteService != null
				? Rule?.IsFulfilledObs.GetSubject(nameof(CommandoCmd)) ?? Observable.Return(true)
				: Observable.Return(false)));

		public override string CommandTitle { get; protected set; }

		public MenuItemCommandParameter(DataObjectRenlanix dataObject, string id, Rule rule, ProductType productType) :
			base(dataObject, id, rule, productType)
		{
			// This sets a flag on the data object instance passed in, which is the same one the
			// repository returned.
			dataObject.IsCommandoParameter = true;				
		}
		
		public override Task<bool> Execute()
		{
			return ((DataObjectRenlanix) DataObject).WriteValueAsync();
		}

		protected override void OnDisplayNameChanged(string displayName)
		{
			// The title is taken from the DisplayName property rather than from the parameter.
			CommandTitle = DisplayName;
		}
	}
}
