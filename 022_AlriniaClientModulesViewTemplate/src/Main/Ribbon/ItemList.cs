/*
 * A ribbon item that shows a translatable selectable list with text and images, plus flags for
 * read-only mode and a remove button. The list itself is fixed at construction; only the flags
 * change later.
 */
using System.Windows.Media;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Lists;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    public class ItemList : ItemTextAndImageBase
    {
        private bool _isReadOnly;
        private bool _showRemoveButton;
        /// <summary>
        /// RibbonControl's remove button deletes this list's selected entry.
        /// </summary>
        public TranslatableSelectableList TranslatableSelectableList { get; }

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                // Unchanged values return early without a notification; IsReadOnly starts false,
                // since no constructor sets it.
                if (_isReadOnly == value) return;
                Set(ref _isReadOnly, value);
                RaisePropertyChanged();
            }
        }

        public bool ShowRemoveButton
        {
            get => _showRemoveButton;
            set
            {
                if (_showRemoveButton == value) return;
                Set(ref _showRemoveButton, value);
                RaisePropertyChanged();
            }
        }

        public ItemList(
            string displayTextId,
            TranslatableSelectableList translatableSelectableList,
            bool showRemoveButton,
            ImageSource smallImage = null,
            ImageSource largeImage = null) : base(displayTextId, smallImage, largeImage)
        {
            TranslatableSelectableList = translatableSelectableList;
            // The remove-button flag comes from the caller, with no default.
            ShowRemoveButton = showRemoveButton;
        }
    }
}
