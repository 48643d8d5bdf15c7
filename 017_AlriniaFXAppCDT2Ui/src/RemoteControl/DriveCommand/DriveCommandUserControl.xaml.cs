/*
 * Connects a drive-command user control's buttons to its view model. When the control first loads,
 * it takes its DataContext as a DriveCommandViewModel and attaches a PropertyChangeNotifier to the
 * IsPressed property of each of six buttons. Every press and every release is forwarded to the
 * matching view model method. Dispose releases those notifiers and drops the view model reference.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.DriveCommand
{
    public partial class DriveCommandUserControl : UserControl
    {
        /// <summary>
        /// Backing dependency property for RepresentationType; it holds Undefined until a binding
        /// or setter supplies a value.
        /// </summary>
        public static readonly DependencyProperty RepresentationTypeProperty =
            DependencyProperty.Register(nameof(RepresentationType), typeof(Enums.RepresentationType), typeof(DriveCommandUserControl),
                new FrameworkPropertyMetadata(Enums.RepresentationType.Undefined));

        /// <summary>
        /// Captured from DataContext in OnLoaded; if the DataContext is not a DriveCommandViewModel
        /// this stays null and every button handler does nothing.
        /// </summary>
        private DriveCommandViewModel _vm;

        /// <summary>
        /// One notifier per button, each watching IsPressed; all six are created in OnLoaded and
        /// stay null before the first load.
        /// </summary>
        PropertyChangeNotifier _buttonClosePropertyChangeNotifier;
        PropertyChangeNotifier _buttonOpenPropertyChangeNotifier;
        PropertyChangeNotifier _buttonCloseSlowPropertyChangeNotifier;
        PropertyChangeNotifier _buttonOpenSlowPropertyChangeNotifier;
        PropertyChangeNotifier _buttonClose2PropertyChangeNotifier;
        PropertyChangeNotifier _buttonOpen2PropertyChangeNotifier;

        public DriveCommandUserControl()
        {
            InitializeComponent();
            Loaded += OnLoaded;
        }

        /// <summary>
        /// The null-conditional calls let this run even before OnLoaded. Clearing _vm turns any
        /// handler that still fires into a no-op, because each lambda reads the field.
        /// </summary>
        public void Dispose()
        {
            _buttonClosePropertyChangeNotifier?.Dispose();
            _buttonOpenPropertyChangeNotifier?.Dispose();
            _buttonCloseSlowPropertyChangeNotifier?.Dispose();
            _buttonOpenSlowPropertyChangeNotifier?.Dispose();
            _buttonClose2PropertyChangeNotifier?.Dispose();
            _buttonOpen2PropertyChangeNotifier?.Dispose();
            _vm = null;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing makes the setup run once, so a later Loaded event does not create
            // duplicate notifiers and double-forward presses.
            Loaded -= OnLoaded;
            // DataContext is read only at this moment; a DataContext assigned later is not picked
            // up.
            _vm = DataContext as DriveCommandViewModel;

            _buttonClosePropertyChangeNotifier = new PropertyChangeNotifier(ButtonClose, "IsPressed");
            // ValueChanged fires on both press and release, so the view model receives true and
            // then false.
            _buttonClosePropertyChangeNotifier.ValueChanged += (_, _) => _vm?.UpdateCloseButtonPressed(ButtonClose.IsPressed);

            _buttonOpenPropertyChangeNotifier = new PropertyChangeNotifier(ButtonOpen, "IsPressed");
            _buttonOpenPropertyChangeNotifier.ValueChanged += (_, _) => _vm?.UpdateOpenButtonPressed(ButtonOpen.IsPressed);

            _buttonCloseSlowPropertyChangeNotifier = new PropertyChangeNotifier(ButtonCloseSlow, "IsPressed");
            _buttonCloseSlowPropertyChangeNotifier.ValueChanged += (_, _) => _vm?.UpdateCloseSlowButtonPressed(ButtonCloseSlow.IsPressed);

            _buttonOpenSlowPropertyChangeNotifier = new PropertyChangeNotifier(ButtonOpenSlow, "IsPressed");
            _buttonOpenSlowPropertyChangeNotifier.ValueChanged += (_, _) => _vm?.UpdateOpenSlowButtonPressed(ButtonOpenSlow.IsPressed);

            // The second Close/Open pair calls the same view model methods as the first pair, so
            // either button drives the same command.
            _buttonClose2PropertyChangeNotifier = new PropertyChangeNotifier(ButtonClose2, "IsPressed");
            _buttonClose2PropertyChangeNotifier.ValueChanged += (_, _) => _vm?.UpdateCloseButtonPressed(ButtonClose2.IsPressed);

            _buttonOpen2PropertyChangeNotifier = new PropertyChangeNotifier(ButtonOpen2, "IsPressed");
            _buttonOpen2PropertyChangeNotifier.ValueChanged += (_, _) => _vm?.UpdateOpenButtonPressed(ButtonOpen2.IsPressed);
        }

        public RepresentationType RepresentationType
        {
            get => (RepresentationType)GetValue(RepresentationTypeProperty);
            set => SetValue(RepresentationTypeProperty, value);
        }
    }
}
