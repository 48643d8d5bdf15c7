/*
 * Code-behind for a WPF user control with one bindable DataObjectValue dependency property, which
 * its XAML can bind to and hosts set through a binding or the CLR wrapper.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.DataObjects.UserControls
{
    public partial class DataObjectUserControl : UserControl
    {
        /// <summary>
        /// Registered without metadata, so the value is null until a host sets or binds it.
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

        public DataObjectUserControl()
        {
            InitializeComponent();
        }
    }
}
