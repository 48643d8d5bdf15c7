/*
 * A ribbon button item holding a command and an optional keyboard shortcut on top of text and
 * images. Constructors replace a null command with CommandHelper.EmptyCommand, and one of them
 * parses the shortcut from text.
 */
using System.Windows.Input;
using System.Windows.Media;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    public class ItemButton : ItemTextAndImageBase
    {
        private ICommand _command;
        private KeyGesture _keyGesture;

        public ICommand Command
        {
            get => _command;
            set
            {
                if (Equals(_command, value)) return;
                Set(ref _command, value);
                RaisePropertyChanged();
            }
        }

        public KeyGesture KeyGesture
        {
            get => _keyGesture;
            set
            {
                if (Equals(_keyGesture, value)) return;
                Set(ref _keyGesture, value);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Leaves the command, shortcut and display text null.
        /// </summary>
        public ItemButton()
        {
        }

        public ItemButton(string displayTextId, ICommand command, ImageSource smallImage = null, ImageSource largeImage = null) : base(displayTextId, smallImage, largeImage)
        {
            // A null command becomes CommandHelper.EmptyCommand, so Command is not null after this
            // constructor.
            Command = command ?? CommandHelper.EmptyCommand;
        }

        public ItemButton(
            string displayTextId,
            ICommand command,
            string keyGesture,
            ImageSource smallImage,
            ImageSource largeImage = null) : base(displayTextId, smallImage, largeImage)
        {
            Command = command ?? CommandHelper.EmptyCommand;
            // A string such as "Ctrl+S" is parsed with the invariant culture; the as cast yields
            // null for a result that is not a KeyGesture.
            KeyGesture = KeyGestureConverter.ConvertFromInvariantString(keyGesture) as KeyGesture;
        }

        /// <summary>
        /// Static and shared by all instances; it is created before any instance constructor runs,
        /// though declared after them.
        /// </summary>
        private static KeyGestureConverter KeyGestureConverter { get; } = new KeyGestureConverter();
    }
}
