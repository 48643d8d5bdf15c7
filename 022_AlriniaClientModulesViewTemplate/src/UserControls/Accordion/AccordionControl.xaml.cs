/*
 * Exposes an accordion control's header template, popup template, popup switch and button brush as
 * dependency properties so XAML can set, style or bind them. The constructor loads the XAML part
 * and then gives ButtonBrush and EnablePopup local values.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.Accordion
{
    /// <summary>
    ///     Interaction logic for AccordionControl.xaml
    /// </summary>
    public partial class AccordionControl : UserControl
    {
        public static readonly DependencyProperty HeaderContentTemplateProperty = DependencyProperty.Register("HeaderContentTemplate", typeof(DataTemplate), typeof(AccordionControl), new PropertyMetadata(null));
        public static readonly DependencyProperty ButtonBrushProperty = DependencyProperty.Register("ButtonBrush", typeof(Brush), typeof(AccordionControl), new PropertyMetadata(null));
        public static readonly DependencyProperty PopupContentTemplateProperty = DependencyProperty.Register("PopupContentTemplate", typeof(DataTemplate), typeof(AccordionControl), new PropertyMetadata(null));
        /// <summary>
        /// The registered default is false, but the constructor gives every instance a local value
        /// of true.
        /// </summary>
        public static readonly DependencyProperty EnablePopupProperty = DependencyProperty.Register("EnablePopup", typeof(bool), typeof(AccordionControl), new PropertyMetadata(false));

        public AccordionControl()
        {
            InitializeComponent();

            // Local values take precedence over style setters, so a style cannot change these two
            // properties; attributes written on the element in XAML are applied after the
            // constructor and do replace them.
            ButtonBrush = new SolidColorBrush(Color.FromRgb(111, 111, 111));
            EnablePopup = true;
        }

        /// <summary>
        /// WPF bindings and XAML call SetValue directly and skip these CLR wrappers, so logic added
        /// to a setter would not run in those cases.
        /// </summary>
        public DataTemplate HeaderContentTemplate
        {
            get { return (DataTemplate)GetValue(HeaderContentTemplateProperty); }
            set
            {
                SetValue(HeaderContentTemplateProperty, value);
            }
        }

        public Brush ButtonBrush
        {
            get { return (Brush)GetValue(ButtonBrushProperty); }
            set { SetValue(ButtonBrushProperty, value); }
        }

        public DataTemplate PopupContentTemplate
        {
            get { return (DataTemplate)GetValue(PopupContentTemplateProperty); }
            set { SetValue(PopupContentTemplateProperty, value); }
        }

        public bool EnablePopup
        {
            get { return (bool)GetValue(EnablePopupProperty); }
            set { SetValue(EnablePopupProperty, value); }
        }
    }
}
