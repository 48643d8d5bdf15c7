/*
 * Code-behind for a WPF user control that exposes a RepresentationType dependency property,
 * defaulting to Undefined, so the hosting XAML can bind or set how the control is represented.
 */
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions
{
	public partial class AdjustEndPositionsUserControl : UserControl
	{
		public static readonly DependencyProperty RepresentationTypeProperty = DependencyProperty.Register(nameof(RepresentationType), typeof(RepresentationType), typeof(AdjustEndPositionsUserControl), new FrameworkPropertyMetadata(RepresentationType.Undefined));

		public AdjustEndPositionsUserControl()
		{
			InitializeComponent();
		}

		public RepresentationType RepresentationType
		{
			get { return (RepresentationType)GetValue(RepresentationTypeProperty); }
			set { SetValue(RepresentationTypeProperty, value); }
		}
	}
}
