using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;

namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    /// <summary>
    /// Tree item whose shown text follows the language (<see cref="TranslatableString"/>).
    /// </summary>
    public class TranslatableTreeViewItem : TreeViewItemBase
    {
        private TranslatableString _translatableString;

        public TranslatableString TranslatableString
        {
            get => _translatableString;
            set
            {
                if (ReferenceEquals(value, _translatableString)) return;
                _translatableString = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Releases the text's language handler together with the tree's child handler.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            _translatableString?.Dispose();
        }
    }
}
