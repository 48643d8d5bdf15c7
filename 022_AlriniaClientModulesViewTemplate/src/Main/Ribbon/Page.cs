/*
 * A ribbon page: a translated title, an observable list of groups and a selection flag that Select
 * and Unselect set.
 */
using System.Collections.ObjectModel;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using GalaSoft.MvvmLight;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    public class Page : ViewModelBase
    {
        private bool _isSelected;
        public TranslatableString DisplayText { get; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Unchanged values return early, so selecting an already selected page raises no
                // notification.
                if (_isSelected == value) return;
                Set(ref _isSelected, value);
                RaisePropertyChanged();
            }
        }

        public ObservableCollection<Group> Groups { get; }

        public Page(string displayTextId, params Group[] groups)
        {
            DisplayText = new TranslatableString(displayTextId, TextType.LongText);
            Groups = new ObservableCollection<Group>(groups);
        }

        /// <summary>
        /// Sets IsSelected to true; ContextCategory.Show pairs it with Unselect to force a
        /// notification.
        /// </summary>
        public void Select()
        {
            IsSelected = true;
        }

        public void Unselect()
        {
            IsSelected = false;
        }
    }
}
