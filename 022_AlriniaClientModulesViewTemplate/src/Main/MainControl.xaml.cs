using System.Windows;
using System.Windows.Controls;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main
{
	/// <summary>
	/// The main control view.
	/// </summary>
	public partial class MainControl : UserControl
	{
		/// <summary>
		/// Identifies the <see cref="MainViewModel"/> dependency property.
		/// </summary>
		/// <returns>The identifier for the <see cref="MainViewModel"/> dependency property.</returns>
		public static readonly DependencyProperty MainViewModelProperty =
			DependencyProperty.Register(nameof(MainViewModel), typeof(MainViewModelBase), typeof(MainControl), new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the main view model.
		/// </summary>
		public MainViewModelBase MainViewModel
		{
			// Returns null until a view model is set, which is the registered default.
			get => (MainViewModelBase) GetValue(MainViewModelProperty);
			set => SetValue(MainViewModelProperty, value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MainControl"/> class.
		/// </summary>
		public MainControl()
		{
			InitializeComponent();
		}
	}
}
