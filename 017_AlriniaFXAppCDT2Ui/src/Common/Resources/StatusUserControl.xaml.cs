/*
 * Controls when edits in DevExpress TextEdit editors reach their binding source. Losing focus or
 * pressing Return pushes the EditValue into the source, and Escape reloads the value from the
 * source and drops keyboard focus. A DataObject dependency property, null by default, holds the
 * object for bindings.
 */
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors;

namespace Alrinia.FX.App.CDT2.Ui.Common.Resources
{
    /// <summary>
    /// Interaction logic for StatusUserControl.xaml
    /// </summary>
    public partial class StatusUserControl
    {
        public StatusUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered with a null default and no change callback, so setting DataObject only stores
        /// the value.
        /// </summary>
        public static readonly DependencyProperty DataObjectProperty = DependencyProperty.Register("DataObject", typeof(Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix), typeof(StatusUserControl), new PropertyMetadata(null));

        public Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix DataObject { get => (Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix)GetValue(DataObjectProperty); set => SetValue(DataObjectProperty, value); }

        private void UIElement_OnLostFocus(object sender, RoutedEventArgs e)
        {
            UpdateSource(sender as TextEdit);
        }

        private void UIElement_OnKeyUp(object sender, KeyEventArgs e)
        {
            // Return commits the edit while keeping focus; any key other than Return and Escape is
            // ignored.
            if (e.Key == Key.Return)
            {
                UpdateSource(sender as TextEdit);
            }
            else if (e.Key == Key.Escape)
            {
                UpdateTarget(sender as TextEdit);
            }
        }

        private void UpdateSource(TextEdit textEdit)
        {
            // GetBindingExpression returns null when EditValue has no binding, and the
            // null-conditional call then does nothing.
            var boundObj = textEdit.GetBindingExpression(TextEdit.EditValueProperty);
            boundObj?.UpdateSource();
        }

        private void UpdateTarget(TextEdit textEdit)
        {
            // The value is reloaded from the source before focus is cleared, so that the LostFocus
            // handler then commits the reloaded value and not the edit.
            var boundObj = textEdit.GetBindingExpression(TextEdit.EditValueProperty);
            boundObj?.UpdateTarget();
            Keyboard.ClearFocus();
        }
    }
}
