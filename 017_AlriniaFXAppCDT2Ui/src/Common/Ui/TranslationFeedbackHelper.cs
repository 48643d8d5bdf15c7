/*
 * Finds which localized text lies under the mouse and opens the translation feedback dialog for
 * it; CDT2WindowBase calls ShowTranslationFeedbackDialog on every right-button press. The method
 * does nothing unless an Alt key is held and the user has the CanGiveTranslationFeedback
 * permission. It reads the displayed text, then looks for its source: a binding expression, a text
 * id with a text type, or a grid field name. To find it, it inspects the element under the pointer
 * and, for a text block with no binding of its own, the elements that host it. The result, a
 * screenshot of the window and the current language then fill the dialog's view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.Journal;
using DevExpress.Xpf.Ribbon;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using MenuItem = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems.MenuItem;

namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    public class TranslationFeedbackHelper
    {
        public static void ShowTranslationFeedbackDialog(IInputElement inputElement, Window window)
        {
            // Because && binds tighter than ||, this returns when neither Alt key is down or when
            // the permission is missing.
            if (!Keyboard.IsKeyDown(Key.LeftAlt) && !Keyboard.IsKeyDown(Key.RightAlt) ||
                !ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.CanGiveTranslationFeedback)
                return;

            string text = null;
            string textId = null;
            // A textType of 0 means no text type was found; the key is built from textId only when
            // textType is non-zero.
            TextType textType = 0;
            BindingExpression bindingExpression = null;
            // Only the grid-cell branch fills key here; the fallback chain further down fills it
            // in every other case.
            string key = string.Empty;

            // The window is needed to map named parts of its template back to bindings on the
            // window's own properties.
            CDT2WindowBase cdt2Window = null;
            if (window is CDT2WindowBase cdt2WindowBase)
                cdt2Window = cdt2WindowBase;

            if (inputElement is UIElement uiElement0)
            {
                if (uiElement0 is TextBlock textBlock)
                {
                    bindingExpression = textBlock.GetBindingExpression(TextBlock.TextProperty);
                    if (bindingExpression == null)
                    {
                        // The walk climbs the logical Parent first, then the TemplatedParent, and
                        // checks each host against the known control types. Every match replaces
                        // bindingExpression, and the walk keeps climbing while the element still
                        // has a parent, so the outermost match wins. It stops at a break once
                        // neither link is a FrameworkElement.
                        var templateParent = textBlock as FrameworkElement;
                        while (bindingExpression == null || templateParent.Parent != null ||
                               templateParent.TemplatedParent != null)
                        {
                            // The window's header text block is a template part; its text comes
                            // from the window's HeaderText property.
                            if (templateParent.Name == "CDT2WindowBaseHeaderText" && cdt2Window != null)
                                bindingExpression = cdt2Window.GetBindingExpression(CDT2WindowBase.HeaderTextProperty);

                            if (templateParent.Parent is FrameworkElement element)
                            {
                                templateParent = element;
                                continue;
                            }

                            if (!(templateParent.TemplatedParent is FrameworkElement t))
                                break;

                            templateParent = t;
                            // A ribbon group's caption is bound on the RibbonPageGroup held as
                            // DataContext, not on the visual control.
                            if (templateParent is RibbonPageGroupControl ribbonPageGroupControl && ribbonPageGroupControl.DataContext is RibbonPageGroup ribbonPageGroup)
                            {
                                bindingExpression = ribbonPageGroup.GetBindingExpression(RibbonPageGroup.CaptionProperty);
                                continue;
                            }

                            // For a bar button, the binding sits on the item's Content rather than
                            // on the link control.
                            if (templateParent is DevExpress.Xpf.Bars.BarButtonItemLinkControl barButtonItemLinkControl
                                && barButtonItemLinkControl.Link is DevExpress.Xpf.Bars.BarButtonItemLink barButtonItemLink)
                            {
                                bindingExpression = barButtonItemLink.Item.GetBindingExpression(DevExpress.Xpf.Bars.BarItem.ContentProperty);
                                continue;
                            }

                            if (templateParent is RadioButton radioButton)
                            {
                                bindingExpression = radioButton.GetBindingExpression(ContentControl.ContentProperty);
                                continue;
                            }

                            if (templateParent is ContentPresenter contentPresenter)
                            {
                                bindingExpression = contentPresenter.GetBindingExpression(ContentPresenter.ContentProperty);
                                continue;
                            }

                            if (templateParent is Label label)
                            {
                                bindingExpression = label.GetBindingExpression(ContentControl.ContentProperty);
                                continue;
                            }

                            // OK, Cancel and Additional are template parts whose content comes
                            // from window properties, so their binding is read from the window.
                            // Any other button uses its own Content binding.
                            if (templateParent is Button button)
                            {
                                if (button.Name == "OkButton" && cdt2Window != null)
                                    bindingExpression = cdt2Window.GetBindingExpression(CDT2WindowBase.OkButtonContentProperty);
                                else if (button.Name == "CancelButton" && cdt2Window != null)
                                    bindingExpression = cdt2Window.GetBindingExpression(CDT2WindowBase.CancelButtonContentProperty);
                                else if (button.Name == "AdditionalButton" && cdt2Window != null)
                                    bindingExpression = cdt2Window.GetBindingExpression(CDT2WindowBase.AdditionalButtonContentProperty);
                                else
                                    bindingExpression = button.GetBindingExpression(ContentControl.ContentProperty);

                                continue;
                            }
                        }
                    }
                    else if (textBlock.DataContext is MenuItem menuItem)
                    {
                        GetTextIdAndTextType(bindingExpression, menuItem, out textId, out textType);
                    }
                    else if (textBlock.DataContext is SelectableValueListItem item)
                    {
                        GetTextIdAndTextType(bindingExpression, item, out textId, out textType);
                    }

                    // The shown text is always taken from the TextBlock itself, whichever element
                    // supplied the binding.
                    text = textBlock.Text;
                }
                else if (uiElement0 is Border && (uiElement0 as Border).Name == "ToggleOuterBorder")
                {

                    // The pointer is over the closed combo box's border, so the displayed
                    // selection is read from the first TextBlock inside the combo box's
                    // ContentPresenter. If there is no such TextBlock, text and binding both stay
                    // null.
                    var comboBox = VisualTreeHelpers.FindAncestor(uiElement0 as Border,
                        typeof(ComboBox));
                    var contentPresenter = VisualTreeHelpers.FindChild<ContentPresenter>(comboBox, null);
                    var comboBoxTextBlock = VisualTreeHelpers.FindChild<TextBlock>(contentPresenter, null);
                    text = comboBoxTextBlock?.Text;
                    bindingExpression = comboBoxTextBlock?.GetBindingExpression(TextBlock.TextProperty);
                }
                else if (uiElement0 is InplaceBaseEdit)
                {
                    var lookupEdit = uiElement0 as InplaceBaseEdit;
                    // Grid in-place editor: text is the editor's DisplayText, and key is the
                    // cell's FieldName or, failing that, the column binding's path. A key set here
                    // is final, because the fallback below runs only when key is empty.
                    text = lookupEdit.DisplayText;

                    LightweightCellEditor cellEditor = DevExpress.Xpf.Core.FrameworkElementExtensions.GetVisualParent(lookupEdit) as LightweightCellEditor;
                    if (cellEditor != null)
                    {
                        if (!string.IsNullOrEmpty(cellEditor.FieldName))
                        {
                            key = cellEditor.FieldName;
                        }
                        else
                        {
                            if (cellEditor.Column?.Binding is Binding binding)
                            {
                                key = binding.Path.Path;
                            }
                        }
                    }
                }
            }
            else if (inputElement is Run run0)
            {
                // The pointer is over a Run inside inline text. The branch handles runs in
                // menu-item text blocks and runs inside a CountInfoToggleButton; any other run
                // leaves text and binding unresolved.
                if (run0.Parent is TextBlock && (run0.Parent as TextBlock).DataContext is MenuItem inMenuItem)
                {
                    //skip submenues with items
                    if (
                        ((run0.Parent as TextBlock).Parent as StackPanel)?.ContextMenu
                        != null)
                        return;

                    bindingExpression = (run0.Parent as TextBlock)
                        .GetBindingExpression(TextBlock.TextProperty);
                    if (bindingExpression != null)
                        GetTextIdAndTextType(bindingExpression, inMenuItem, out textId, out textType);

                    text = (run0.Parent as TextBlock).Text;
                }
                else if (run0.Parent is TextBlock)
                {
                    // Text comes only from the run under the pointer, while the binding is the
                    // button's DisplayText binding.
                    CountInfoToggleButton countInfoToggleButton = VisualTreeHelpers.FindAncestor((run0.Parent as TextBlock),
                        typeof(CountInfoToggleButton)) as CountInfoToggleButton;
                    if (countInfoToggleButton != null)
                    {
                        bindingExpression = countInfoToggleButton.GetBindingExpression(CountInfoToggleButton.DisplayTextProperty);

                        text = run0.Text;
                    }
                }
            }

            if (string.IsNullOrEmpty(text))
            {
                // A fixed placeholder, so the dialog always shows some text.
                text = "Text under mouse pointer could not be resolved";
            }

            if (string.IsNullOrEmpty(key))
            {
                // The key is chosen in this order: a grid field name set earlier, then id and type
                // (for example id "M12" with DisplayName gives "M12 / DisplayName"), then the
                // binding's source property name, then a placeholder.
                if (textType != 0)
                {
                    key = string.Format("{0} / {1}", textId, textType);
                }
                else if (bindingExpression != null)
                {
                    key = bindingExpression.ResolvedSourcePropertyName;
                }

                if (string.IsNullOrEmpty(key))
                {
                    key = "Binding path could not be resolved";
                }
            }

            // The screenshot is taken before the dialog opens, so it shows the window as it was at
            // the click.
            var captureWindow = ScreenshotHelper.CaptureWindowWithCursor(window);

            var translationFeedbackDialogViewModel = new TranslationFeedbackDialogViewModel(captureWindow)
            {
                Text = text,
                TextKey = key,
                CurrentLanguage = LocalizationService.Instance.CurrentLanguage,
            };

            var translationFeedbackDialog = new TranslationFeedbackDialog();

            WindowHelper.ShowWindowModal(window, translationFeedbackDialog, translationFeedbackDialogViewModel);
        }

        /// <summary>
        /// Text ids for value list items: both DisplayNameWithValue and DisplayName map to
        /// TextType.DisplayName. Any other property leaves textType 0, so the caller ignores textId
        /// and falls back to the binding's property name.
        /// </summary>
        private static void GetTextIdAndTextType(BindingExpression bindingExpression, SelectableValueListItem selectableValueListItem,
            out string textId, out TextType textType)
        {
            textId = selectableValueListItem.ValueListItem.ID;
            textType = 0;

            if (bindingExpression?.ResolvedSourcePropertyName == "DisplayNameWithValue")
            {
                textType = TextType.DisplayName;
                return;
            }

            if (bindingExpression?.ResolvedSourcePropertyName == "DisplayName")
            {
                textType = TextType.DisplayName;
            }
        }

        /// <summary>
        /// Text ids for menu items: DisplayName maps to DisplayName and DisplayDescription maps to
        /// DisplayNameAddition. Anything else leaves textType 0, with the same fallback in the
        /// caller.
        /// </summary>
        private static void GetTextIdAndTextType(BindingExpression bindingExpression, MenuItem menuItem,
            out string textId, out TextType textType)
        {
            textId = menuItem.TextId;
            textType = 0;

            if (bindingExpression?.ResolvedSourcePropertyName == "DisplayName")
            {
                textType = TextType.DisplayName;
                return;
            }

            if (bindingExpression?.ResolvedSourcePropertyName == "DisplayDescription")
            {
                textType = TextType.DisplayNameAddition;
            }
        }
    }
}
