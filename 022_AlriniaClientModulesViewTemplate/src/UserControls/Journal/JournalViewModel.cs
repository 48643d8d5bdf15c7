/*
 * Keeps a newest-first journal of info, warning and error entries for a WPF view, with a running
 * count per type and three show flags. Entries come in through AddInfo, AddWarning or AddError, or
 * through AddEntry, which picks one of them by type. Each of these inserts at index 0 while
 * holding syncLock and then recounts its own type. The constructor hands the same lock to WPF, so
 * bindings can read Items while other threads add to it. ClearJournalCommand empties the list and
 * zeroes every count under that lock, and ItemDoubleClickedCmd passes the clicked item on to
 * ItemDoubleClicked subscribers.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.Journal
{
    public class JournalViewModel : ViewModelBase
    {
        /// <summary>
        /// Guards Items and the three counts. The constructor also registers it with WPF, so the
        /// binding engine takes this same lock whenever it reads Items.
        /// </summary>
        private object syncLock = new object();

        private ICollectionView _collectionView;
        private JournalItem _selectedItem;
        private bool _scrollIntoView;
        private bool _showErrors;
        private bool _showWarnings;
        private bool _showInfos;
        private int _errorsCount;
        private int _warningsCount;
        private int _infosCount;
        private RelayCommand _clearJournalCommand;
        private RelayCommand<JournalItem> _itemDoubleClickedCmd;

        public event EventHandler<JournalItem> ItemDoubleClicked;
        public ObservableCollection<JournalItem> Items { get; } = new ObservableCollection<JournalItem>();

        public ICollectionView CollectionView
        {
            get { return _collectionView; }
            private set
            {
                if (Equals(_collectionView, value)) return;
                _collectionView = value;
                RaisePropertyChanged(nameof(CollectionView));
            }
        }

        public JournalItem SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (Equals(_selectedItem, value)) return;
                _selectedItem = value;
                RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        public JournalViewModel()
        {
            // This is the default view WPF keeps for Items, so anything bound to Items and
            // anything bound to CollectionView share one view, with the same sort, filter and
            // current item.
            CollectionView = CollectionViewSource.GetDefaultView(Items);

            // Without this registration, adding an item from a non-UI thread while a view is bound
            // to Items would throw.
            BindingOperations.EnableCollectionSynchronization(Items, syncLock);
            // The fields start out false, so each setter sees a real change and raises its
            // notification.
            ShowWarnings = ShowInfos = ShowErrors = true;
        }

        public bool ScrollIntoView
        {
            get { return _scrollIntoView; }
            set
            {
                // Returning early means no notification is raised when the value is unchanged.
                // Every flag and count setter below uses the same pattern.
                if (_scrollIntoView == value)
                    return;
                Set(nameof(ScrollIntoView), ref _scrollIntoView, value);
                RaisePropertyChanged(nameof(ScrollIntoView));
            }
        }

        public bool ShowErrors
        {
            get { return _showErrors; }
            set
            {
                if (_showErrors == value)
                    return;
                Set(nameof(ShowErrors), ref _showErrors, value);
                RaisePropertyChanged(nameof(ShowErrors));
            }
        }

        public bool ShowWarnings
        {
            get { return _showWarnings; }
            set
            {
                if (_showWarnings == value)
                    return;
                Set(nameof(ShowWarnings), ref _showWarnings, value);
                RaisePropertyChanged(nameof(ShowWarnings));
            }
        }

        public bool ShowInfos
        {
            get { return _showInfos; }
            set
            {
                if (_showInfos == value)
                    return;
                Set(nameof(ShowInfos), ref _showInfos, value);
                RaisePropertyChanged(nameof(ShowInfos));
            }
        }

        public int ErrorsCount
        {
            get { return _errorsCount; }
            set
            {
                if (_errorsCount == value)
                    return;
                Set(nameof(ErrorsCount), ref _errorsCount, value);
                RaisePropertyChanged(nameof(ErrorsCount));
            }
        }

        public int WarningsCount
        {
            get { return _warningsCount; }
            set
            {
                if (_warningsCount == value)
                    return;
                Set(nameof(WarningsCount), ref _warningsCount, value);
                RaisePropertyChanged(nameof(WarningsCount));
            }
        }

        public int InfosCount
        {
            get { return _infosCount; }
            set
            {
                if (_infosCount == value)
                    return;
                Set(nameof(InfosCount), ref _infosCount, value);
                RaisePropertyChanged(nameof(InfosCount));
            }
        }


        public RelayCommand ClearJournalCommand
        {
            // The command is created on first read and then cached. Clearing the list and zeroing
            // the counts happen under one lock, so an Add running on another thread cannot slip in
            // between them and leave a count that does not match the items.
            get { return _clearJournalCommand ?? (_clearJournalCommand = _clearJournalCommand = new RelayCommand(() => { lock (syncLock) { Items.Clear(); InfosCount = WarningsCount = ErrorsCount = 0; } })); }
        }

        public RelayCommand<JournalItem> ItemDoubleClickedCmd
        {
            // If there are no subscribers the invoke is skipped, so a double-click with no handler
            // attached does nothing.
            get { return _itemDoubleClickedCmd ?? (_itemDoubleClickedCmd = _itemDoubleClickedCmd = new RelayCommand<JournalItem>(item => { ItemDoubleClicked?.Invoke(this, item); })); }
        }

        /// <summary>
        /// Inserting at index 0 keeps the newest entry first. The count is rebuilt from the whole
        /// list rather than incremented. For example, if Items holds two infos and one error,
        /// adding an info makes InfosCount 3.
        /// </summary>
        public void AddInfo(string message, object tag = null)
        {
            lock (syncLock)
            {
                Items.Insert(0, new JournalItem(JournalItemType.Info, message) { Tag = tag });
                // The count setter raises PropertyChanged while the lock is still held, so its
                // handlers run inside the lock.
                InfosCount = Items.Count(x => x.JournalItemType == JournalItemType.Info);
            }
        }

        public void AddWarning(string warning, object tag = null)
        {
            lock (syncLock)
            {
                Items.Insert(0, new JournalItem(JournalItemType.Warning, warning) { Tag = tag });
                WarningsCount = Items.Count(x => x.JournalItemType == JournalItemType.Warning);
            }
        }

        public void AddError(string error, object tag = null)
        {
            lock (syncLock)
            {
                Items.Insert(0, new JournalItem(JournalItemType.Error, error) { Tag = tag });
                ErrorsCount = Items.Count(x => x.JournalItemType == JournalItemType.Error);
            }
        }

        /// <summary>
        /// Any JournalItemType value other than these three throws a plain Exception. This method
        /// takes no lock itself; the method it calls does.
        /// </summary>
        public void AddEntry(JournalItemType type, string text, object tag = null)
        {
            if (type == JournalItemType.Info)
                AddInfo(text, tag);
            else if (type == JournalItemType.Warning)
                AddWarning(text, tag);
            else if (type == JournalItemType.Error)
                AddError(text, tag);
            else throw new Exception("Unknown journal entry specified!");
        }
    }
}
