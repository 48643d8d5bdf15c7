/*
 * Modal message window whose caption and text can be copied to the clipboard. Instances come only
 * from the static Show overloads. These fill Caption, Message and MessageType through the private
 * setters, then block in ShowDialog until the window closes. The window is its own DataContext, so
 * the XAML binds straight to these properties and to the two commands. Each setter raises
 * PropertyChanged only when the value really changes.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using NotifyPropertyChangedInvocatorAttribute = JetBrains.Annotations.NotifyPropertyChangedInvocatorAttribute;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.CopyableMessageBox
{
    /// <summary>
    /// Interaktionslogik für CopyableMessageBox.xaml
    /// </summary>
    public partial class CopyableMessageBox : Window, INotifyPropertyChanged
    {
        private string _message;
        private string _caption;
        private MessageType _messageType;

        public ReactiveCommand<RxVoid, RxVoid> CloseCommand { get; }
        public ReactiveCommand<RxVoid, RxVoid> CopyToClipboardCommand { get; }

        /// <summary>
        /// Private, so the Show overloads are the only way to build one. Their object initializers
        /// run after this constructor, when DataContext is already set, and the change
        /// notifications update the bindings.
        /// </summary>
        private CopyableMessageBox()
        {
            InitializeComponent();

            Loaded += OnLoaded;

            CloseCommand = ReactiveCommand.Create(Close);
            CopyToClipboardCommand = ReactiveCommand.Create(CopyToClipboard);
            DataContext = this;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribes itself, so hiding the title-bar buttons runs only on the first Loaded
            // event of this window.
            Loaded -= OnLoaded;
            WindowHelper.HideMinimizeAndMaximizeButtons(this);
        }

        private void CopyToClipboard()
        {
            // Puts caption and message on one clipboard text, joined by a single line feed, so a
            // pasted copy keeps the caption as its first line.
            ClipboardHelper.SetDataObject(Caption + "\n" + Message, this);
        }

        public static void Show(Window owner, Exception ex)
        {
            // The message is the exception's ToString text, which already holds the type and
            // message, followed by the message once more on its own line. The caption is the
            // shared error text.
            var dlg = new CopyableMessageBox
            {
                Owner = owner,
                Caption = SoftwareTexts.T_Error,
                Message = $"{ex}\n{ex.Message}",
                MessageType = MessageType.Error
            };

            dlg.ShowDialog();
        }

        public static void Show(Window owner, string caption, Exception ex)
        {
            var dlg = new CopyableMessageBox
            {
                Owner = owner,
                Caption = caption,
                Message = $"{ex}\n{ex.Message}",
                MessageType = MessageType.Error
            };

            dlg.ShowDialog();
        }

        public static void Show(Window owner, string caption, string message, MessageType messageType)
        {
            var dlg = new CopyableMessageBox
            {
                Owner = owner,
                Caption = caption,
                Message = message,
                MessageType = messageType
            };

            dlg.ShowDialog();
        }

        public string Message
        {
            get => _message;
            private set
            {
                // Equal values return early, so bindings are not refreshed for nothing. Caption
                // and MessageType use the same guard.
                if (value == _message) return;
                _message = value;
                OnPropertyChanged();
            }
        }

        public string Caption
        {
            get => _caption;
            private set
            {
                if (value == _caption) return;
                _caption = value;
                OnPropertyChanged();
            }
        }

        public MessageType MessageType
        {
            get => _messageType;
            private set
            {
                if (value == _messageType) return;
                _messageType = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName fills in the calling property's name, so the setters pass no
            // argument.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
