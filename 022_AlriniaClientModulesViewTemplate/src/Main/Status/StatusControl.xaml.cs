using System.Windows;
using System.Windows.Controls;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Status
{
	/// <summary>
	/// Interaction logic for StatusControl.xaml.
	/// </summary>
	public partial class StatusControl : UserControl
	{
		#region Dependency Properties

		/// <summary>
		/// The StatusItemsSource Dependency Property.
		/// </summary>
		/// <value>
		/// The <see cref="DependencyProperty"/> for the StatusItemsSource.
		/// </value>
		public static readonly DependencyProperty StatusItemsSourceProperty =
			DependencyProperty.Register(nameof(StatusItemsSource), typeof(object), typeof(StatusControl), new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the status items source.
		/// </summary>
		/// <value>
		/// The status items source.
		/// </value>
		public object StatusItemsSource
		{
			// Typed as object so any items source, such as StatusBarItems, can be bound.
			get => GetValue(StatusItemsSourceProperty);
			set => SetValue(StatusItemsSourceProperty, value);
		}

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="StatusControl"/> class.
		/// </summary>
		public StatusControl()
		{
			InitializeComponent();
		}
	}
}
