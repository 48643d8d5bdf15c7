using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using DevExpress.Xpf.Bars;
using ReactiveUI;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Status
{
	/// <summary>
	/// Base class for status bar items providers.
	/// </summary>
	public abstract class StatusBarProviderBase : Common.Provider
	{
		#region Dispatch Fields

		/// <summary>
		/// The status bar items
		/// </summary>
		private ObservableCollection<StatusItemBase> _statusBarItems;

		#endregion Dispatch Fields

		#region Abstract Methods

		/// <summary>
		/// Creates the status bar items.
		/// </summary>
		/// <returns>A <see cref="List{StatusItemBase}" />.</returns>
		protected abstract List<StatusItemBase> CreateStatusItems();

		#endregion Abstract Methods

		#region Dispatch Properties

		/// <summary>
		/// Gets the status bar items.
		/// </summary>
		public ObservableCollection<StatusItemBase> StatusBarItems
		{
			get => _statusBarItems;
			private set
			{
				// Reference or Equals check, so assigning the same collection raises no change
				// notification.
				if (Equals(_statusBarItems, value))
				{
					return;
				}

				_statusBarItems = value;
				((IReactiveObject) this).RaisePropertyChanged(new PropertyChangedEventArgs(nameof(StatusBarItems)));
			}
		}

		#endregion Dispatch Properties

		#region Public Methods

		/// <summary>
		/// Initializes the status bar items list.
		/// </summary>
		public override void Init()
		{
			// Each call replaces the whole collection, so bindings must watch StatusBarItems
			// itself, not only its contents.
			StatusBarItems = new ObservableCollection<StatusItemBase>(CreateStatusItems());
		}

		#endregion Public Methods
	}

	/// <summary>
	/// Status item content.
	/// </summary>
	/// <seealso cref="Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Status.StatusItemBase" />
	public class StatusItemContent : StatusItemBase
	{
		/// <summary>
		/// Gets the content data template.
		/// </summary>
		/// <value>
		/// The content data template.
		/// </value>
		public DataTemplate DataTemplate { get; }

		/// <summary>
		/// Initializes a new instance of the <see cref="StatusItemContent"/> class.
		/// </summary>
		/// <param name="dataTemplate">The data template.</param>
		/// <param name="alignment">The item alignment.</param>
		public StatusItemContent(DataTemplate dataTemplate, BarItemAlignment alignment) : base(alignment)
		{
			DataTemplate = dataTemplate;
		}
	}
}
