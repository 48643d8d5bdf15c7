/*
 * Holds any object in the Data dependency property. As a Freezable, it can sit in resources and
 * have Data bound, so elements outside the visual tree can reach that value.
 */
using System.Windows;

namespace Alrinia.FX.App.Common.Ui.DataGrid
{
    public class BindingProxy : Freezable
    {
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        public object Data
        {
            get => GetValue(DataProperty);
            set => SetValue(DataProperty, value);
        }

        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register(nameof(Data), typeof(object), typeof(BindingProxy));
    }
}
