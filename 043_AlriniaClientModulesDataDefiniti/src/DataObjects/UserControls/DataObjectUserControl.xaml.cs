using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.DataObjects.UserControls
{
    public partial class DataObjectUserControl : UserControl
    {
        /// <summary>
        /// The value shown by this control; it is kept only in the dependency property.
        /// </summary>
        public static readonly DependencyProperty DataObjectValueProperty = DependencyProperty.Register(
            "DataObjectValue",
            typeof(DataObjectValue),
            typeof(DataObjectUserControl));

        public DataObjectValue DataObjectValue
        {
            get => (DataObjectValue)GetValue(DataObjectValueProperty);
            set => SetValue(DataObjectValueProperty, value);
        }

        /// <summary>
        /// Just loads the XAML, which holds the editor of each value type.
        /// </summary>
        public DataObjectUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enter takes the typed text into the value and stays in the row it was typed in.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Enter || sender is not TextBox textBox)
                return;

            textBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
            e.Handled = true;
        }
    }
}
