using System.Windows.Input;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using MaterialDesignThemes.Wpf;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
	/// <summary>
	/// A simple helper class for ribbon help menu item definition.
	/// </summary>
	public class HelpMenuItem
	{
		/// <summary>
		/// Gets a value indicating the main help header displayed
		/// </summary>
		public TranslatableString Header { get; set; }

		/// <summary>
		/// Gets a value indicating the icon kind shown
		/// </summary>
		public PackIconKind Icon { get; set; }

		/// <summary>
		/// Gets the command to execute when clicked.
		/// </summary>
		public ICommand Command { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="HelpMenuItem"/> class.
		/// </summary>
		/// <param name="header">The "header" materialized by the text id.</param>
		/// <param name="command">The command to execute when clicked.</param>
		/// <param name="icon">The icon kind.</param>
		public HelpMenuItem(TranslatableString header, ICommand command, PackIconKind icon)
		{
			// Plain auto properties raise no change notification, so later edits are not pushed to
			// bindings.
			Header = header;
			Command = command;
			Icon = icon;
		}
	}
}
