using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;
using ReactiveUI;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Common;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
	/// <summary>
	/// Base class for Ribbon application menu items providers.
	/// </summary>
	public abstract class AppMenuProviderBase : Provider
	{
		/// <summary>
		/// The associated app menu items
		/// </summary>
		private ObservableCollection<ItemButton> _appMenuItems;

		/// <summary>
		/// Gets the ribbon app menu items.
		/// </summary>
		public ObservableCollection<ItemButton> AppMenuItems
		{
			get => _appMenuItems;
			private set
			{
				if (Equals(value, _appMenuItems))
				{
					return;
				}

				_appMenuItems = value;
				this.RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Creates the app menu items.
		/// </summary>
		/// <returns>A <see cref="List{Item}"/>.</returns>
		protected abstract List<ItemButton> CreateButtons();

		/// <summary>
		/// Initializes the ribbon app menu list.
		/// </summary>
		public override void Init()
		{
			// CreateButtons must return a list that can be added to, since Close is appended to
			// it.
			var items = CreateButtons();
			// The Close entry always comes last, after the derived items, and shuts down the whole
			// application.
			items.Add(new ItemButton("Close", new RelayCommand(() => { Application.Current.Shutdown(); }), null, null));

			AppMenuItems = new ObservableCollection<ItemButton>(items);
		}
	}
}
