using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls
{
    /// <summary>
    /// Base of the typed value editors; each editor exposes its view model through ViewModel.
    /// Not abstract, because XAML roots need a default-constructible, nameable base type.
    /// </summary>
    public class BaseUserControl : UserControl
    {
        /// <summary>
        /// Each typed editor overrides this with its own ViewModel dependency property.
        /// </summary>
        public virtual BaseViewModel ViewModel { get; set; }

        /// <summary>
        /// Enter commits what was typed: every two-way binding of the editor pushes its value to
        /// the view model.
        /// </summary>
        protected void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Enter || !(sender is DependencyObject editor))
                return;

            var enumerator = editor.GetLocalValueEnumerator();
            while (enumerator.MoveNext())
            {
                var binding = BindingOperations.GetBindingExpression(editor, enumerator.Current.Property);
                binding?.UpdateSource();
            }
        }
    }
}
