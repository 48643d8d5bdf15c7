/*
 * Lets a bound TextBlock be edited in place: attached properties decide whether a TextBlock is
 * editable, whether a left double click starts editing, whether Enter adds a line break and
 * whether losing focus ends editing. Turning IsInEditMode on creates an EditableTextBlockManager
 * and stores it on the block. The manager overlays a TextBox in the block's adorner layer, bound
 * two-way to the same source value as the block's Text, then focuses it and collapses the block.
 * Enter, Escape or lost focus lead to HideTextBox, which writes the text to the source, removes
 * the overlay and sets IsInEditMode back to false. That change makes the block visible again.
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
using Alrinia.FX.App.Common.Ui.UserControls.EditableTextBlock;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.Views.Helper
{
    /// <summary>
    /// Extender class for TextBlockExt
    /// </summary>
    public class TextBlockExt : TextBlock
    {
        /// <summary>
        /// Command behind the double-click mouse binding: it switches the TextBlock passed as
        /// parameter into edit mode, and it can run only while that block's IsEditable is true. Its
        /// type also marks which input bindings this class added, so they can be found and removed
        /// later.
        /// </summary>
        private sealed class TextBlockOnMouseLeftDoubleClickCommand : ICommand
        {
            /// <summary>
            /// Executes the command
            /// </summary>
            /// <param name="parameter"></param>
            public void Execute(object parameter)
            {
                (parameter as TextBlock)?.SetCurrentValue(IsInEditModeProperty, true);
            }

            /// <summary>
            /// Indication wether the command can be executed
            /// </summary>
            /// <param name="parameter"></param>
            /// <returns></returns>
            public bool CanExecute(object parameter)
            {
                // Any parameter that is not a TextBlock, null included, disables the command.
                if (!(parameter is TextBlock txtBlk))
                    return false;

                return (bool)txtBlk.GetValue(IsEditableProperty);
            }

            /// <summary>
            /// Event for can execute changed
            /// </summary>
            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Calls our CanExecuteChanged Event
            /// </summary>
            private void InvokeCanExecuteChanged()
            {
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Owns one editing session for one TextBlock: ShowTextBox builds the overlay and its
        /// handlers, SetFocus moves keyboard focus into it, and HideTextBox commits the text and
        /// takes the overlay down. A new instance is made each time edit mode turns on, and it is
        /// kept in the EditableTextBlockManager attached property so the turn-off path can reach
        /// it.
        /// </summary>
        public class EditableTextBlockManager
        {
            /// <summary>
            /// Block being edited; it stays null until ShowTextBox finds a binding to copy.
            /// </summary>
            private TextBlock _textBlock;
            private TextBox _textBox;
            /// <summary>
            /// Overlay that hosts the text box above the block; it is added to the block's adorner
            /// layer and later removed from it.
            /// </summary>
            private AdornerContentPresenter _adornerContentPresenter;
            private KeyboardFocusChangedEventHandler _lostKeyboardFocusHandler;
            private SizeChangedEventHandler _textblockSizeChangedEventHandler;

            /// <summary>
            /// Returns the new text box, or null when the block is null or its Text has no binding
            /// expression; in those cases nothing is attached and no field changes.
            /// </summary>
            public TextBox ShowTextBox( TextBlock textBlock)
            {
                if (textBlock == null) return null;

                var binding = GetBinding(textBlock);
                if (binding == null) return null;

                _textBlock = textBlock;

                // A missing or non-bool value counts as false, so Enter then ends editing instead
                // of adding a line.
                var acceptReturn = _textBlock.GetValue(AcceptsReturnProperty) is bool && (bool)_textBlock.GetValue(AcceptsReturnProperty);
                // The box is 10 units wider than the block, with a floor of 20: a block 6 wide
                // gives 16, raised to 20; a block 50 wide gives 60.
                var width = textBlock.ActualWidth + 10;
                if (width < 20)
                    width = 20;

                // Font size and family come from the block so the text keeps its look; the
                // explicit empty Style keeps any implicit TextBox style from the resources from
                // applying.
                _textBox = new TextBox
                {
                    MinWidth = width,
                    BorderThickness = new Thickness(0),
                    DataContext = textBlock.DataContext,
                    AcceptsReturn = acceptReturn,
                    FontSize = textBlock.FontSize,
                    FontFamily = textBlock.FontFamily,
                    Margin = new Thickness(0, -2, 0, 0),
                    Style = new Style(typeof(TextBox))
                };

                _textBox.KeyDown += TextBoxOnKeyDown;
                _textBox.Loaded += OnLoaded;

                // Wrapping is copied only when the block wraps; otherwise the box keeps its own
                // default.
                if (textBlock.TextWrapping.CompareTo(TextWrapping.NoWrap) != 0)
                    _textBox.TextWrapping = textBlock.TextWrapping;

                // The copied binding carries the text block's source, so the box edits the same
                // value.
                _textBox.SetBinding(TextBox.TextProperty, binding);
                // The overlay is built here but placed in the adorner layer only at the end, after
                // the binding and handlers are set.
                _adornerContentPresenter = new AdornerContentPresenter(textBlock, _textBox);

                // Keeps the box as wide as the block whenever the block resizes, and as tall only
                // when the block wraps text.
                _textblockSizeChangedEventHandler = (s, e) =>
                {
                    _textBox.Width = textBlock.ActualWidth;
                    if (textBlock.TextWrapping.CompareTo(TextWrapping.NoWrap) != 0)
                        _textBox.Height = textBlock.ActualHeight;
                };

                // The flag is read when focus is actually lost, so changing
                // ResetEditModeOnFocusLost during an edit still takes effect; with it false the
                // box stays open after focus leaves.
                _lostKeyboardFocusHandler = (s, e) =>
                {
                    if ((bool) textBlock.GetValue(ResetEditModeOnFocusLostProperty))
                        HideTextBox();
                };

                _textBox.LostKeyboardFocus += _lostKeyboardFocusHandler;
                textBlock.SizeChanged += _textblockSizeChangedEventHandler;

                // GetAdornerLayer returns null when no adorner layer is above the block, so the
                // block must sit under one, as the content of a window does.
                AdornerLayer.GetAdornerLayer(textBlock).Add(_adornerContentPresenter);
                return _textBox;
            }

            /// <summary>
            /// Restores the visual appearance and updates bindings
            /// </summary>
            public void HideTextBox()
            {
                // Returns at once when ShowTextBox never created a box.
                if (_textBox == null) return;

                _textBox.KeyDown -= TextBoxOnKeyDown;
                _textBox.Loaded -= OnLoaded;
                // The binding updates only on lost focus, so this call is what writes the text to
                // the source when editing ends by key; after Escape it writes back the value that
                // was just reloaded.
                _textBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

                _lostKeyboardFocusHandler = null;
                _textblockSizeChangedEventHandler = null;

                if (_textBlock == null) return;

                // If the block has left the visual tree there is no layer, and the removal is
                // skipped.
                AdornerLayer.GetAdornerLayer(_textBlock)?.Remove(_adornerContentPresenter);

                // Setting the mode to false runs the IsInEditMode callback, which shows the block
                // again and calls this method once more; in that nested call the value is already
                // false, so this line changes nothing and the chain stops.
                _textBlock.SetCurrentValue(IsInEditModeProperty, false);
            }

            /// <summary>
            /// Get's the binding from our TextBlock.
            /// </summary>
            /// <param name="textBlock"></param>
            /// <returns></returns>
            private Binding GetBinding(TextBlock textBlock)
            {
                // The resolved source, the path and the converter are copied, so a binding with
                // Source, ElementName, RelativeSource or a converter edits the value it shows.
                var bindingExpression = textBlock.GetBindingExpression(TextProperty);
                // A Text that is set directly instead of bound yields null, and edit mode then
                // shows no box.
                if (bindingExpression == null)
                    return null;

                // TwoWay with LostFocus means typing reaches the source only when the box loses
                // focus or HideTextBox calls UpdateSource; the original binding's own mode and
                // trigger are not carried over.
                return new Binding
                {
                    Source = bindingExpression.DataItem,
                    Path = new PropertyPath(bindingExpression.ParentBinding.Path.Path),
                    Converter = bindingExpression.ParentBinding.Converter,
                    ConverterParameter = bindingExpression.ParentBinding.ConverterParameter,
                    ConverterCulture = bindingExpression.ParentBinding.ConverterCulture,
                    Mode = BindingMode.TwoWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.LostFocus
                };
            }

            /// <summary>
            /// Fixes the position in the ScrollViewer
            /// Workaround for this bug https://stackoverflow.com/questions/13594467/textbox-is-not-positioned-correctly-in-scrollviewer
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void OnLoaded(object sender, RoutedEventArgs e)
            {
                var textBox = sender as TextBox;

                if(textBox == null)
                    return;

                // The template part is looked up on Loaded, once the template has been applied; a
                // box whose template lacks that part, or whose scroll viewer content is not a
                // FrameworkElement, is left as it is.
                if (textBox.Template.FindName("PART_ContentHost", textBox) is ScrollViewer scrollViewer && scrollViewer.Content is FrameworkElement)
                    ((FrameworkElement)scrollViewer.Content).Margin = new Thickness(0, 0, 0, 0);
            }

            /// <summary>
            /// Method to handle keydown
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void TextBoxOnKeyDown(object sender, KeyEventArgs e)
            {
                if (!(sender is TextBox editableTextColumn)) return;

                switch (e.Key)
                {
                    // Enter commits and ends the edit only when the block's AcceptsReturn is false
                    // or not a bool; when it is true this handler does nothing for Enter.
                    case Key.Return when !(_textBlock.GetValue(AcceptsReturnProperty) is bool) || !(bool)_textBlock.GetValue(AcceptsReturnProperty):
                        HideTextBox();
                        break;
                    case Key.Escape:
                        // Escape first reloads the box from the source, dropping the typed text,
                        // so the commit inside HideTextBox writes back the unchanged value.
                        editableTextColumn
                            .GetBindingExpression(TextBox.TextProperty)?.UpdateTarget();
                        HideTextBox();
                        break;
                }
            }

            /// <summary>
            /// Focus is deferred at Render priority on the calling thread's dispatcher, so it runs
            /// after the box has been added to the adorner layer; SelectAll then makes typing
            /// replace the whole text. Call it only after ShowTextBox returned a box, since it uses
            /// the box that call created.
            /// </summary>
            public void SetFocus()
            {
                Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                {
                    _textBox.Focus();
                    Keyboard.Focus(_textBox);
                    _textBox.SelectAll();
                }), DispatcherPriority.Render);
            }
        }

        /// <summary>
        /// Returns the manager of the latest activation on the block, or null if edit mode has
        /// never been turned on while IsEditable was true.
        /// </summary>
        public static EditableTextBlockManager GetEditableTextBlockManager(TextBlock d)
        {
            return (EditableTextBlockManager)d.GetValue(EditableTextBlockManagerProperty);
        }

        /// <summary>
        /// Holds the manager between turning edit mode on and off; each activation replaces it with
        /// a new instance.
        /// </summary>
        public static readonly DependencyProperty EditableTextBlockManagerProperty =
            DependencyProperty.RegisterAttached("EditableTextBlockManager", typeof(EditableTextBlockManager),
                typeof(TextBlockExt),
                new PropertyMetadata(null));

        public static void SetEditableTextBlockManager(TextBlock d, EditableTextBlockManager value)
        {
            d.SetValue(EditableTextBlockManagerProperty, value);
        }

        /// <summary>
        /// Attached Property to indicate if Enter should be accepted in TextBox or not.
        /// </summary>
        public static readonly DependencyProperty AcceptsReturnProperty =
            DependencyProperty.RegisterAttached("AcceptsReturn", typeof(bool), typeof(TextBlockExt), new PropertyMetadata(false));

        public static bool GetAcceptsReturn(TextBlock d)
        {
            return (bool)d.GetValue(AcceptsReturnProperty);
        }

        public static void SetAcceptsReturn(TextBlock d, bool value)
        {
            d.SetValue(AcceptsReturnProperty, value);
        }

        /// <summary>
        /// Attached Property to indicate if Reset Edit mode when TextBox lost Focus.
        /// </summary>
        public static readonly DependencyProperty ResetEditModeOnFocusLostProperty =
            DependencyProperty.RegisterAttached("ResetEditModeOnFocusLost", typeof(bool), typeof(TextBlockExt), new PropertyMetadata(true));

        public static bool GetResetEditModeOnFocusLost(TextBlock d)
        {
            return (bool)d.GetValue(ResetEditModeOnFocusLostProperty);
        }

        public static void SetResetEditModeOnFocusLost(TextBlock d, bool value)
        {
            d.SetValue(ResetEditModeOnFocusLostProperty, value);
        }

        /// <summary>
        /// Attached Property to indicate if Edit mode is enabled.
        /// </summary>
        public static readonly DependencyProperty IsInEditModeProperty = DependencyProperty.RegisterAttached("IsInEditMode", typeof(bool),
            typeof(TextBlockExt), new PropertyMetadata(false, IsIsInEditModePropertyChangedCallback));

        public static bool GetIsInEditMode(TextBlock d)
        {
            return (bool)d.GetValue(IsInEditModeProperty);
        }

        /// <summary>
        /// The change callback runs only when the stored value actually changes, so setting true on
        /// a block already in edit mode opens no second box.
        /// </summary>
        public static void SetIsInEditMode(TextBlock d, bool value)
        {
            d.SetValue(IsInEditModeProperty, value);
        }


        /// <summary>
        /// Attached Property to indicate if <see cref="TextBlock"/> is editable on double click (Activates Edit mode on double click).
        /// </summary>
        public static readonly DependencyProperty ActivateEditModeOnDoubleClickProperty = DependencyProperty.RegisterAttached("ActivateEditModeOnDoubleClick", typeof(bool),
            typeof(TextBlockExt), new PropertyMetadata(true, ActivateEditModeOnDoubleClickChangedCallback));

        public static bool GetActivateEditModeOnDoubleClick(TextBlock d)
        {
            return (bool)d.GetValue(ActivateEditModeOnDoubleClickProperty);
        }

        public static void SetActivateEditModeOnDoubleClick(TextBlock d, bool value)
        {
            d.SetValue(ActivateEditModeOnDoubleClickProperty, value);
        }

        /// <summary>
        /// Re-evaluates the double-click binding when this flag changes, keeping it only while both
        /// this flag and IsEditable are true. The default of true raises no change, so the first
        /// binding comes from the IsEditable callback.
        /// </summary>
        private static void ActivateEditModeOnDoubleClickChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is TextBlock textBlock)) return;

            // A new value that is not a bool counts as false.
            var value = (e.NewValue as bool?).GetValueOrDefault();
            UpdateMouseInputBinding((bool)textBlock.GetValue(IsEditableProperty) && value, textBlock);
        }


        /// <summary>
        /// Adds/Removes input bindings of associated <see cref="TextBlock"/>
        /// </summary>
        /// <param name="isEditable"></param>
        /// <param name="textBlock"></param>
        private static void UpdateMouseInputBinding(bool isEditable, TextBlock textBlock)
        {
            // Bindings carrying this class's command are removed first, so at most one remains
            // after a call; ToList copies them because the collection is changed during the loop.
            foreach (var mouseBinding in textBlock.InputBindings.OfType<MouseBinding>().Where(s => s.Command is TextBlockOnMouseLeftDoubleClickCommand).ToList())
                textBlock.InputBindings.Remove(mouseBinding);

            if (!isEditable)
                return;

            // The block itself is the command parameter, so the command knows which block to
            // switch into edit mode.
            var leftDoubleClickBinding = new MouseBinding
            {
                MouseAction = MouseAction.LeftDoubleClick,
                Command = new TextBlockOnMouseLeftDoubleClickCommand(),
                CommandParameter = textBlock
            };

            textBlock.InputBindings.Add(leftDoubleClickBinding);
        }

        /// <summary>
        /// EditModeActivated changed event handler. Handles showing the underlying TextBox (private property of <see cref="TextBlock"/>)
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void IsIsInEditModePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is TextBlock textBlock)) return;

            var value = (e.NewValue as bool?).GetValueOrDefault();
            if (value)
            {
                // Turning edit mode on is ignored while IsEditable is false: no manager is made
                // and the block stays visible, though the property itself still reads true.
                if (!(textBlock.GetValue(IsEditableProperty) is bool) || !(bool)textBlock.GetValue(IsEditableProperty))
                    return;

                var editableTextBlockManager = new EditableTextBlockManager();
                // The manager is stored before ShowTextBox runs, so it is in place even when no
                // binding is found and the call returns null; the block then stays visible and
                // unfocused.
                textBlock.SetValue(EditableTextBlockManagerProperty, editableTextBlockManager);
                if (editableTextBlockManager.ShowTextBox(textBlock) == null)
                    return;
                editableTextBlockManager.SetFocus();
                // Collapsing the block leaves only the box showing the text.
                textBlock.Visibility = Visibility.Collapsed;
            }
            else
            {
                // The block is made visible first, so it reappears even when no manager is stored
                // on it.
                textBlock.Visibility = Visibility.Visible;
                if (!(textBlock.GetValue(EditableTextBlockManagerProperty) is EditableTextBlockManager editableTextBlockManager)) return;
                // This commits the text and removes the overlay; when HideTextBox itself turned
                // the mode off, this is its nested second call.
                editableTextBlockManager.HideTextBox();
            }
        }


        /// <summary>
        /// Attached Property to indicate if <see cref="TextBlock"/> is editable.
        /// </summary>
        public static readonly DependencyProperty IsEditableProperty = DependencyProperty.RegisterAttached("IsEditable", typeof(bool),
            typeof(TextBlockExt), new PropertyMetadata(false, IsEditablePropertyChangedCallback));

        /// <summary>
        /// Getter for IsEditableProperty
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static bool GetIsEditable(TextBlock d)
        {
            return (bool)d.GetValue(IsEditableProperty);
        }

        /// <summary>
        /// Setter for IsEditableProperty
        /// </summary>
        /// <param name="d"></param>
        /// <param name="value"></param>
        public static void SetIsEditable(TextBlock d, bool value)
        {
            d.SetValue(IsEditableProperty, value);
        }

        /// <summary>
        /// IsEditable changed callback. Adds up InputBinding to allow editablility on LeftDoubleClick.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void IsEditablePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is TextBlock textBlock)) return;

            var value = (e.NewValue as bool?).GetValueOrDefault();
            // A missing or non-bool double-click flag counts as false, so no binding is added.
            var activateOnDoubleClick = textBlock.GetValue(ActivateEditModeOnDoubleClickProperty) is bool && (bool)textBlock.GetValue(ActivateEditModeOnDoubleClickProperty);

            // When IsEditable turns on and double clicks are allowed, one binding is added;
            // turning it off removes every binding of this command type, so double clicks no
            // longer start editing.
            if (value && activateOnDoubleClick)
            {
                var leftDoubleClickBinding = new MouseBinding
                {
                    MouseAction = MouseAction.LeftDoubleClick,
                    Command = new TextBlockOnMouseLeftDoubleClickCommand(),
                    CommandParameter = textBlock
                };

                textBlock.InputBindings.Add(leftDoubleClickBinding);
            }
            else
            {
                foreach (var mouseBinding in textBlock.InputBindings.OfType<MouseBinding>().Where(s => s.Command is TextBlockOnMouseLeftDoubleClickCommand).ToList())
                    textBlock.InputBindings.Remove(mouseBinding);
            }
        }
    }
}
