/*
 * A DevExpress SuperTip with a bindable string property, MainText, for the ribbon's tooltips.
 */
using System.Windows;
using DevExpress.Xpf.Core;


namespace Alrinia.FX.App.CDT2.Ui.Ribbon.Views
{
    /// <summary>
    /// Interaction logic for SuperTipRibbon.xaml
    /// </summary>
    public partial class SuperTipRibbon : SuperTip
    {
        public string MainText
        {
            get => (string)GetValue(MainTextProperty);
            set => SetValue(MainTextProperty, value);
        }

        /// <summary>
        /// MainText is registered with a null default, so it stays null until set or bound; the
        /// wrapper above only calls GetValue and SetValue.
        /// </summary>
        public static readonly DependencyProperty MainTextProperty =
            DependencyProperty.Register("MainText", typeof(string), typeof(SuperTipRibbon), new PropertyMetadata(null));

        public SuperTipRibbon()
        {
            InitializeComponent();
        }
    }
}
