/*
 * Adds in-place editing to any TextBlock through attached properties. IsEditable and
 * ActivateEditModeOnDoubleClick together decide whether a left double-click binding is installed
 * on the block. That binding's command sets IsInEditMode, whose callback creates an
 * EditableTextBlockManager, stores it on the block and shows a TextBox over the block in its
 * adorner layer, bound two-way to the same source as the block's Text. Return, Escape or, when
 * ResetEditModeOnFocusLost is true, loss of keyboard focus route to HideTextBox. HideTextBox
 * pushes the text to the source, detaches the handlers, removes the adorner and sets IsInEditMode
 * back to false; setting IsInEditMode to false from outside hides the box through the stored
 * manager.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using MouseAction = System.Windows.Input.MouseAction;

namespace Alrinia.FX.App.Common.Ui.UserControls.EditableTextBlock
{
    #region Snippet_TextBlockExtensionsClass
    /// <summary>
    /// Serves as the owner type of the attached properties below; every accessor takes a plain
    /// TextBlock, so these properties work on any TextBlock and not only on instances of this
    /// class.
    /// </summary>
    public class TextBlockExtensions : TextBlock
    {
        #region Snippet_PropertyEditableTextBlockManager
        /// <summary>
        /// Holds the manager created when edit mode turns on, so a later change of IsInEditMode to
        /// false can find the same instance and hide its TextBox.
        /// </summary>
        public static readonly DependencyProperty EditableTextBlockManagerProperty =
            DependencyProperty.RegisterAttached("EditableTextBlockManager",
                typeof(EditableTextBlockManager), typeof(TextBlockExtensions),
                new PropertyMetadata(null));
        #endregion
        public static EditableTextBlockManager GetEditableTextBlockManager(TextBlock d)
        {
            return (EditableTextBlockManager)d.GetValue(EditableTextBlockManagerProperty);
        }
        public static void SetEditableTextBlockManager(TextBlock d, EditableTextBlockManager value)
        {
            d.SetValue(EditableTextBlockManagerProperty, value);
        }


        #region Snippet_PropertyAcceptsReturn
        /// <summary>
        /// When true, Return is left to the TextBox to insert a line break instead of ending the
        /// edit, and the TextBox is created with AcceptsReturn set.
        /// </summary>
        public static readonly DependencyProperty AcceptsReturnProperty =
            DependencyProperty.RegisterAttached("AcceptsReturn", typeof(bool), typeof(TextBlockExtensions), new PropertyMetadata(false));

        public static bool GetAcceptsReturn(TextBlock d)
        {
            return (bool)d.GetValue(AcceptsReturnProperty);
        }
        public static void SetAcceptsReturn(TextBlock d, bool value)
        {
            d.SetValue(AcceptsReturnProperty, value);
        }
        #endregion

        #region Snippet_PropertyResetEditModeOnFocusLost
        /// <summary>
        /// Read by the lost-focus handler each time it fires, so changing it during an edit takes
        /// effect immediately.
        /// </summary>
        public static readonly DependencyProperty ResetEditModeOnFocusLostProperty =
            DependencyProperty.RegisterAttached("ResetEditModeOnFocusLost", typeof(bool), typeof(TextBlockExtensions), new PropertyMetadata(true));

        public static bool GetResetEditModeOnFocusLost(TextBlock d)
        {
            return (bool)d.GetValue(ResetEditModeOnFocusLostProperty);
        }
        public static void SetResetEditModeOnFocusLost(TextBlock d, bool value)
        {
            d.SetValue(ResetEditModeOnFocusLostProperty, value);
        }
        #endregion

        #region Snippet_PropertyIsInEditMode
        public static readonly DependencyProperty IsInEditModeProperty =
            DependencyProperty.RegisterAttached("IsInEditMode", typeof(bool), typeof(TextBlockExtensions),
                new PropertyMetadata(false, IsIsInEditModePropertyChangedCallback));


        public static bool GetIsInEditMode(TextBlock d)
        {
            return (bool)d.GetValue(IsInEditModeProperty);
        }
        public static void SetIsInEditMode(TextBlock d, bool value)
        {
            d.SetValue(IsInEditModeProperty, value);
        }
        /// <summary>
        /// A change to true opens the editor and a change to false closes it, using the manager
        /// stored on the block.
        /// </summary>
        private static void IsIsInEditModePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not TextBlock textBlock)
            {
                return;
            }

            if (e.NewValue as bool? == true)
            {
                // Edit mode only opens on blocks whose IsEditable is true; otherwise the property
                // changes but no TextBox appears.
                if (!(textBlock.GetValue(IsEditableProperty) is bool && (bool)textBlock.GetValue(IsEditableProperty)))
                {
                    return;
                }

                // A new manager is created for every entry into edit mode and replaces any earlier
                // one stored on the block.
                EditableTextBlockManager etbm = new();
                textBlock.SetValue(TextBlockExtensions.EditableTextBlockManagerProperty, etbm);
                // ShowTextBox returns null when the block's Text has no binding, and then no focus
                // is requested.
                if (etbm.ShowTextBox(textBlock) != null)
                {
                    etbm.SetFocus();
                }
            }
            else
            {
                if (textBlock.GetValue(TextBlockExtensions.EditableTextBlockManagerProperty) is not EditableTextBlockManager etbm)
                {
                    return;
                }

                etbm.HideTextBox();
            }
        }
        #endregion

        #region Snippet_PropertyEditModeBackground

        /// <summary>
        /// The default brush instance is shared by every block that does not set its own.
        /// </summary>
        public static readonly DependencyProperty EditModeBackgroundProperty =
            DependencyProperty.RegisterAttached("EditModeBackground", typeof(Brush), typeof(TextBlockExtensions),
                new PropertyMetadata(new SolidColorBrush(Colors.White)));

        public static Brush GetEditModeBackground(TextBlock d)
        {
            return (Brush)d.GetValue(EditModeBackgroundProperty);
        }
        public static void SetEditModeBackground(TextBlock d, Brush value)
        {
            d.SetValue(EditModeBackgroundProperty, value);
        }
        #endregion

        #region Snippet_PropertyEditModeForeground

        public static readonly DependencyProperty EditModeForegroundProperty =
            DependencyProperty.RegisterAttached("EditModeForeground", typeof(Brush), typeof(TextBlockExtensions),
                new PropertyMetadata(new SolidColorBrush(Colors.Black)));

        public static Brush GetEditModeForeground(TextBlock d)
        {
            return (Brush)d.GetValue(EditModeForegroundProperty);
        }
        public static void SetEditModeForeground(TextBlock d, Brush value)
        {
            d.SetValue(EditModeForegroundProperty, value);
        }
        #endregion

        #region Snippet_PropertyActivateEditModeOnDoubleClick
        /// <summary>
        /// Defaults to true, but its change callback does not run for the default value, so the
        /// double-click binding is first added when IsEditable becomes true.
        /// </summary>
        public static readonly DependencyProperty ActivateEditModeOnDoubleClickProperty =
            DependencyProperty.RegisterAttached("ActivateEditModeOnDoubleClick", typeof(bool), typeof(TextBlockExtensions),
                new PropertyMetadata(true, ActivateEditModeOnDoubleClickChangedCallback));

        public static bool GetActivateEditModeOnDoubleClick(TextBlock d)
        {
            return (bool)d.GetValue(ActivateEditModeOnDoubleClickProperty);
        }
        public static void SetActivateEditModeOnDoubleClick(TextBlock d, bool value)
        {
            d.SetValue(ActivateEditModeOnDoubleClickProperty, value);
        }
        #endregion

        #region Snippet_PropertyIsEditable
        public static readonly DependencyProperty IsEditableProperty =
            DependencyProperty.RegisterAttached("IsEditable", typeof(bool), typeof(TextBlockExtensions),
                new PropertyMetadata(false, IsEditablePropertyChangedCallback));
        public static bool GetIsEditable(TextBlock d)
        {
            return (bool)d.GetValue(IsEditableProperty);
        }
        public static void SetIsEditable(TextBlock d, bool value)
        {
            d.SetValue(IsEditableProperty, value);
        }
        #endregion

        #region Snippet_RegisterStaticCallbacksMethods
        /// <summary>
        /// Combines the new value with the block's current IsEditable. For example, IsEditable true
        /// and this property changing to false removes the double-click binding.
        /// </summary>
        private static void ActivateEditModeOnDoubleClickChangedCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (d is not TextBlock textBlock)
            {
                return;
            }

            var isEditable = e.NewValue as bool? == true;
            var editMode = (bool) textBlock.GetValue(TextBlockExtensions.IsEditableProperty);

            UpdateMouseInputBinding(editMode && isEditable, textBlock);
        }
        /// <summary>
        /// Mirror of the callback above: combines the new IsEditable value with the current
        /// ActivateEditModeOnDoubleClick. With the default true, setting IsEditable to true adds
        /// the binding.
        /// </summary>
        private static void IsEditablePropertyChangedCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (d is not TextBlock textBlock)
            {
                return;
            }

            var editModeEnabled = e.NewValue as bool? == true;
            var isEditable = (bool)textBlock.GetValue(TextBlockExtensions.ActivateEditModeOnDoubleClickProperty);

            UpdateMouseInputBinding(editModeEnabled && isEditable, textBlock);
        }
        #endregion

        #region Snippet_UpdateMouseInputBinding
        /// <summary>
        /// Removes every MouseBinding that carries this file's double-click command before deciding
        /// whether to add one. Repeated calls therefore leave at most one such binding, and
        /// bindings added elsewhere are not touched.
        /// </summary>
        private static void UpdateMouseInputBinding(bool isEditable, TextBlock textBlock)
        {
            var existingMouseBindings = textBlock.InputBindings.OfType<MouseBinding>()
                .Where(s => s.Command is TextBlockOnMouseLeftDoubleClickCommand).ToList();

            foreach (var existingMouseBinding in existingMouseBindings)
            {
                textBlock.InputBindings.Remove(existingMouseBinding);
            }

            if (!isEditable)
            {
                return;
            }

            // The block itself is the command parameter, so one command type serves every block
            // without holding state.
            var enableEditModeMouseBinding = new MouseBinding
            {
                MouseAction = MouseAction.LeftDoubleClick,
                Command = new TextBlockOnMouseLeftDoubleClickCommand(),
                CommandParameter = textBlock
            };

            textBlock.InputBindings.Add(enableEditModeMouseBinding);
        }
        #endregion

        #region Snippet_InternalCommand
        internal class TextBlockOnMouseLeftDoubleClickCommand : ICommand
        {
            /// <inheritdoc />
            public void Execute(object parameter)
            {
                TextBlock textBlock = parameter as TextBlock;
                if (textBlock == null)
                {
                    return;
                }

                // SetCurrentValue changes the effective value without replacing a binding or style
                // setter on IsInEditMode, so a two-way binding on that property sees the change.
                textBlock.SetCurrentValue(TextBlockExtensions.IsInEditModeProperty, true);
            }

            /// <inheritdoc />
            public bool CanExecute(object parameter)
            {
                // Checks the same two properties that decide whether the binding exists, so a
                // binding left in place still does nothing when either is false.
                TextBlock textBlock = parameter as TextBlock;
                if (textBlock == null)
                {
                    return false;
                }

                var isEditable = (bool)textBlock.GetValue(TextBlockExtensions.IsEditableProperty);
                var activateEditModeOnDoubleClick = (bool)textBlock.GetValue(TextBlockExtensions.ActivateEditModeOnDoubleClickProperty);
                return isEditable && activateEditModeOnDoubleClick;
            }

            /// <inheritdoc />
            public event EventHandler CanExecuteChanged;

            protected virtual void InvokeCanExecuteChanged()
            {
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion


        public class EditableTextBlockManager
        {
            #region Snippet_PrivateFieldsOfEditableTextBlockManager
            /// <summary>
            /// Set only after a usable binding is found, and used by HideTextBox and the key
            /// handler to read the block's properties.
            /// </summary>
            private TextBlock _textBlock;
            private TextBox _textBox;

            private AdornerContentPresenter _adornerContentPresenter;
            /// <summary>
            /// Both handler delegates are kept in fields so the same instances can be unsubscribed
            /// in HideTextBox.
            /// </summary>
            private KeyboardFocusChangedEventHandler _lostKeyboardFocusHandler;
            private SizeChangedEventHandler _textblockSizeChangedEventHandler;
          #endregion

            #region Snippet_MethodsOfEditableTextBlockManager
            public TextBox ShowTextBox(TextBlock textBlock)
            {
                if (textBlock == null)
                {
                    return null;
                }

                // Without a binding on the block's Text there is no source to write to, so editing
                // is refused before any state is set.
                Binding textboxTextBinding = GetBinding(textBlock);
                if (textboxTextBinding == null)
                {
                    return null;
                }
                
                _textBlock = textBlock;

                var acceptsReturn = _textBlock.GetValue(TextBlockExtensions.AcceptsReturnProperty) is bool && (bool)_textBlock.GetValue(TextBlockExtensions.AcceptsReturnProperty);

                var editModeBackground = (Brush)_textBlock.GetValue(TextBlockExtensions.EditModeBackgroundProperty);
                var editModeForeground = (Brush)_textBlock.GetValue(TextBlockExtensions.EditModeForegroundProperty);
                // Width follows the block's rendered width, and DataContext is copied from the
                // block so bindings inside the box resolve like the block's.
                _textBox = new TextBox
                {
                    Width = textBlock.ActualWidth,
                    Background = editModeBackground,
                    Foreground = editModeForeground,
                    BorderThickness = new Thickness(0),
                    DataContext = textBlock.DataContext,
                    AcceptsReturn = acceptsReturn,
                    VerticalScrollBarVisibility = ScrollBarVisibility.Auto

                };

                _textBox.KeyDown += TextBoxOnKeyDown;
                _textBox.Loaded += OnLoaded;

                // Height is copied only for wrapping text; with NoWrap the box keeps its own
                // single-line height.
                if (textBlock.TextWrapping != TextWrapping.NoWrap)
                {
                    _textBox.Height = textBlock.ActualHeight;
                    _textBox.TextWrapping = textBlock.TextWrapping;
                }

                // The TextBox gets its own two-way binding to the same source and path, so
                // committing the edit updates the source the block displays.
                BindingOperations.SetBinding(_textBox, TextBox.TextProperty, textboxTextBinding);

                // The presenter built from the block and the box is what gets added to, and later
                // removed from, the block's adorner layer.
                _adornerContentPresenter = new AdornerContentPresenter(textBlock, _textBox);

                // Keeps the box sized to the block while editing, with the same wrap rule as at
                // creation.
                _textblockSizeChangedEventHandler = (s, e) =>
                {
                    _textBox.Width = textBlock.ActualWidth;

                    if (textBlock.TextWrapping != TextWrapping.NoWrap)
                    {
                        _textBox.Height = textBlock.ActualHeight;
                    }
                };

                _lostKeyboardFocusHandler = (s, e) =>
                {
                    // Ending the edit on focus loss is skipped unless ResetEditModeOnFocusLost is
                    // true, so the box can stay open while focus is elsewhere.
                    if (textBlock.GetValue(TextBlockExtensions.ResetEditModeOnFocusLostProperty) is not bool || !(bool)textBlock.GetValue(TextBlockExtensions.ResetEditModeOnFocusLostProperty))
                    {
                        return;
                    }

                    HideTextBox();
                };

                _textBox.LostKeyboardFocus += _lostKeyboardFocusHandler;
                textBlock.SizeChanged += _textblockSizeChangedEventHandler;

                // The box is attached last, after all handlers are in place.
                AdornerLayer.GetAdornerLayer(textBlock).Add(_adornerContentPresenter);
                
                return _textBox;
            }

            /// <summary>
            /// Returns without action when no TextBox has been created.
            /// </summary>
            public void HideTextBox()
            {
                if (_textBox != null)
                {
                    _textBox.KeyDown -= TextBoxOnKeyDown;
                    _textBox.Loaded -= OnLoaded;

                    BindingExpression binding = BindingOperations.GetBindingExpression(_textBox, TextBox.TextProperty);
                    // Writes the typed text to the source now, since the binding otherwise updates
                    // only on lost focus, and Return closes the box while it still has focus.
                    binding?.UpdateSource();

                    // The handlers are detached before the adorner is removed, so the focus loss
                    // caused by removing the box does not call this method again through the
                    // lost-focus handler.
                    _textBox.LostKeyboardFocus -= _lostKeyboardFocusHandler;
                    _textBlock.SizeChanged -= _textblockSizeChangedEventHandler;
                    _lostKeyboardFocusHandler = null;
                    _textblockSizeChangedEventHandler = null;

                    AdornerLayer.GetAdornerLayer(_textBlock).Remove(_adornerContentPresenter);

                    // Setting the property to false runs the IsInEditMode callback, which looks up
                    // the manager stored on the block.
                    _textBlock.SetCurrentValue(TextBlockExtensions.IsInEditModeProperty, false);
                }
            }

            /// <summary>
            /// Copies the resolved source, path and converter settings of the block's binding; other
            /// settings of the original binding are not carried over.
            /// </summary>
            private Binding GetBinding(TextBlock textBlock)
            {
                // Only a plain binding expression is found here; a Text value set locally or
                // through other binding kinds yields null and blocks editing.
                var textblockTextBindingExpression = textBlock.GetBindingExpression(TextBlock.TextProperty);
                if (textblockTextBindingExpression == null)
                {
                    return null;
                }

                // DataItem is the already resolved source object, so the copied path is read from
                // it directly. For example, a block bound to Name with a person as DataContext
                // gives Source person, Path Name, two-way.
                return new Binding
                {
                    Source = textblockTextBindingExpression.DataItem,
                    Path = new PropertyPath(textblockTextBindingExpression.ParentBinding.Path.Path),
                    Converter = textblockTextBindingExpression.ParentBinding.Converter,
                    ConverterParameter = textblockTextBindingExpression.ParentBinding.ConverterParameter,
                    ConverterCulture = textblockTextBindingExpression.ParentBinding.ConverterCulture,
                    Mode = BindingMode.TwoWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.LostFocus
                };
            }

            /// <summary>
            /// Clears the margin of the element hosted in the template's PART_ContentHost
            /// ScrollViewer, which must wait for Loaded because the template is only applied by
            /// then.
            /// </summary>
            private void OnLoaded(object sender, RoutedEventArgs e)
            {
                if (sender is not TextBox element)
                {
                    return;
                }

                // Returns quietly when the template has no such ScrollViewer or its content is not
                // a FrameworkElement.
                if (element.Template.FindName("PART_ContentHost", element) is not ScrollViewer scrollViewer || scrollViewer.Content is not FrameworkElement)
                {
                    return;
                }

                ((FrameworkElement)scrollViewer.Content).Margin = new Thickness(0, 0, 0, 0);
            }
            private void TextBoxOnKeyDown(object sender, KeyEventArgs e)
            {
                if (sender is not TextBox textBox)
                {
                    return;
                }

                switch (e.Key)
                {
                    // Return ends the edit only when AcceptsReturn is false; otherwise it is left
                    // to the TextBox to insert a new line.
                    case Key.Return when !(_textBlock.GetValue(TextBlockExtensions.AcceptsReturnProperty) is bool && (bool)_textBlock.GetValue(TextBlockExtensions.AcceptsReturnProperty)):
                        HideTextBox();
                        break;

                    case Key.Escape:
                        // Reloads the source value into the box, discarding what was typed, so the
                        // UpdateSource in HideTextBox writes back the unchanged value.
                        BindingExpression binding = BindingOperations.GetBindingExpression(textBox, TextBox.TextProperty);
                        binding?.UpdateTarget();
                        HideTextBox();
                        break;
                }
            }

            public void SetFocus()
            {
                // Focus is posted at Render priority on the current thread's dispatcher so it runs
                // after the freshly added box has been laid out, then SelectAll lets typing
                // replace the whole text.
                Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                {
                    _textBox.Focus();
                    Keyboard.Focus(_textBox);
                    _textBox.SelectAll();
                }), DispatcherPriority.Render);
            }
            #endregion

        }
    }
    #endregion
}
