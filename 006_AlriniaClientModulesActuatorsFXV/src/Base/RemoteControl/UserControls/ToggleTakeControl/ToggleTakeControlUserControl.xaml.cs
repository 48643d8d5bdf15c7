/*
 * Code-behind for a take/release control toggle. It exposes bindable dependency properties for the
 * two button captions, the controlled state and the take and release commands, for the XAML to
 * bind to.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.ToggleTakeControl
{
    /// <summary>
    /// Interaction logic for ToggleTakeControlUserControl.xaml
    /// </summary>
    public partial class ToggleTakeControlUserControl : UserControl
    {
        /// <summary>
        /// The captions default to the English literals here and can be overridden by binding, for
        /// example with localized text.
        /// </summary>
        public static readonly DependencyProperty ButtonTakeControlTextProperty
            = DependencyProperty.Register(
                nameof(ButtonTakeControlText),
                typeof(string),
                typeof(ToggleTakeControlUserControl),
                new PropertyMetadata("TAKE CONTROL"));

        public static readonly DependencyProperty ButtonReleaseControlTextProperty
            = DependencyProperty.Register(
                nameof(ButtonReleaseControlText),
                typeof(string),
                typeof(ToggleTakeControlUserControl),
                new PropertyMetadata("RELEASE CONTROL"));

        /// <summary>
        /// Nullable and null by default, so a third state besides controlled and not controlled can
        /// be bound.
        /// </summary>
        public static readonly DependencyProperty IsControlledProperty
            = DependencyProperty.Register(
                nameof(IsControlled),
                typeof(bool?),
                typeof(ToggleTakeControlUserControl),
                new PropertyMetadata(default(bool?)));


        /// <summary>
        /// Registered with string literals instead of nameof; each literal must stay equal to its
        /// wrapper property's name for XAML and bindings to resolve it.
        /// </summary>
        public static readonly DependencyProperty TakeControlCommandProperty =
            DependencyProperty.Register("TakeControlCommand",
                                        typeof(ICommand),
                                        typeof(ToggleTakeControlUserControl),
                                        new FrameworkPropertyMetadata(default(ICommand)));

        public static readonly DependencyProperty ReleaseControlCommandProperty =
            DependencyProperty.Register("ReleaseControlCommand",
                                        typeof(ICommand),
                                        typeof(ToggleTakeControlUserControl),
                                        new FrameworkPropertyMetadata(default(ICommand)));

        public ToggleTakeControlUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// WPF bindings and XAML call GetValue and SetValue directly, so logic added to these
        /// wrappers would be skipped; property metadata callbacks are the place for it.
        /// </summary>
        public string ButtonTakeControlText
        {
            get => (string)GetValue(ButtonTakeControlTextProperty);
            set => SetValue(ButtonTakeControlTextProperty, value);
        }

        public string ButtonReleaseControlText
        {
            get => (string)GetValue(ButtonReleaseControlTextProperty);
            set => SetValue(ButtonReleaseControlTextProperty, value);
        }

        public bool? IsControlled
        {
            get => (bool?)GetValue(IsControlledProperty);
            set => SetValue(IsControlledProperty, value);
        }

        public ICommand TakeControlCommand
        {
            get => (ICommand)GetValue(TakeControlCommandProperty);
            set => SetValue(TakeControlCommandProperty, value);
        }

        public ICommand ReleaseControlCommand
        {
            get => (ICommand)GetValue(ReleaseControlCommandProperty);
            set => SetValue(ReleaseControlCommandProperty, value);
        }
    }
}
