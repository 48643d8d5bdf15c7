/*
 * Displays an action label, two status lines and a busy flag as a reusable WPF control. Parents
 * set or bind the four dependency properties. The control's own XAML binds to them because the
 * constructor makes the control the data context of its root element.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Hart.Main
{
    public partial class HartActionStatus : UserControl
    {
        public static readonly DependencyProperty ActionTextProperty =
            DependencyProperty.Register("ActionText", typeof(string), typeof(HartActionStatus), new PropertyMetadata(null));

        public static readonly DependencyProperty StatusTextProperty =
            DependencyProperty.Register("StatusText", typeof(string), typeof(HartActionStatus), new PropertyMetadata(null));

        public static readonly DependencyProperty StatusText2Property =
            DependencyProperty.Register("StatusText2", typeof(string), typeof(HartActionStatus), new PropertyMetadata(null));

        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register("IsBusy", typeof(bool), typeof(HartActionStatus), new PropertyMetadata(false));

        public HartActionStatus()
        {
            InitializeComponent();
            // The data context is set on the root element rather than on the control itself. That
            // lets the inner XAML bind to these properties while bindings the parent places on the
            // control still resolve against the parent's data context.
            RootElement.DataContext = this;
        }

        public string ActionText
        {
            get { return (string) GetValue(ActionTextProperty); }
            set { SetValue(ActionTextProperty, value); }
        }

        public string StatusText
        {
            get { return (string) GetValue(StatusTextProperty); }
            set { SetValue(StatusTextProperty, value); }
        }

        public string StatusText2
        {
            get { return (string) GetValue(StatusText2Property); }
            set { SetValue(StatusText2Property, value); }
        }

        public bool IsBusy
        {
            get { return (bool) GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }
    }
}
