/*
 * Keeps two ordered, editable lists of indication definitions for one field device proxy:
 * single-bit indications and numeric indications. Each list has add, remove, move-up and move-down
 * commands. Adding creates an item bound to the same proxy, appends it and selects it. The
 * collection handlers attach to an item's PropertyChanged when it is added and detach when it is
 * removed. Structural changes and edits to a few named item properties are all funnelled into the
 * single IndicationsChanged event. SetUnchanged clears the Changed flag of every item in both
 * lists.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Indications
{
    public class FieldbusIndicationsViewModel : ViewModelBase
    {
        private BitIndicationDefinitionViewModel _selectedSingleBitIndication;
        private NumericIndicationDefinitionViewModel _selectedNumericIndication;

        public FieldbusIndicationsViewModel(FieldDeviceProxyViewModel proxyViewModel)
        {
            ProxyViewModel = proxyViewModel;
            BitIndications = new ObservableCollection<BitIndicationDefinitionViewModel>();
            // Attached before any item exists, so that every added item gets its property handler.
            BitIndications.CollectionChanged += BitIndicationsOnCollectionChanged;
            NumericIndications = new ObservableCollection<NumericIndicationDefinitionViewModel>();
            NumericIndications.CollectionChanged += NumericIndicationsOnCollectionChanged;

            AddSingleBitIndicationCommand = new RelayCommand(AddSingleBitIndication);
            RemoveSingleBitIndicationCommand = new RelayCommand<BitIndicationDefinitionViewModel>(RemoveSingleBitIndication);
            // The move commands can run only where a neighbour exists. With three items, index 0
            // cannot move up and index 2 cannot move down, since 2 < 3 - 1 is false. An item not
            // in the list has index -1 and cannot move up.
            MoveSingleBitIndicationUpCommand = new RelayCommand<BitIndicationDefinitionViewModel>(
                o => ObservableCollectionExtension<BitIndicationDefinitionViewModel>.MoveUp(BitIndications, o),
                o => BitIndications.IndexOf(o) > 0);
            MoveSingleBitIndicationDownCommand = new RelayCommand<BitIndicationDefinitionViewModel>(
                o => ObservableCollectionExtension<BitIndicationDefinitionViewModel>.MoveDown(BitIndications, o),
                o => BitIndications.IndexOf(o) < BitIndications.Count - 1);

            AddNumericIndicationCommand = new RelayCommand(AddNumericIndication);
            RemoveNumericIndicationCommand = new RelayCommand<NumericIndicationDefinitionViewModel>(RemoveNumericIndication);
            MoveNumericIndicationUpCommand = new RelayCommand<NumericIndicationDefinitionViewModel>(
                o => ObservableCollectionExtension<NumericIndicationDefinitionViewModel>.MoveUp(NumericIndications, o),
                o => NumericIndications.IndexOf(o) > 0);
            MoveNumericIndicationDownCommand = new RelayCommand<NumericIndicationDefinitionViewModel>(
                o => ObservableCollectionExtension<NumericIndicationDefinitionViewModel>.MoveDown(NumericIndications, o),
                o => NumericIndications.IndexOf(o) < NumericIndications.Count - 1);
        }

        public FieldDeviceProxyViewModel ProxyViewModel { get; }

        public RelayCommand AddSingleBitIndicationCommand { get; }

        public RelayCommand<BitIndicationDefinitionViewModel> RemoveSingleBitIndicationCommand { get; }

        public RelayCommand<BitIndicationDefinitionViewModel> MoveSingleBitIndicationUpCommand { get; }

        public RelayCommand<BitIndicationDefinitionViewModel> MoveSingleBitIndicationDownCommand { get; }

        public RelayCommand AddNumericIndicationCommand { get; }

        public RelayCommand<NumericIndicationDefinitionViewModel> RemoveNumericIndicationCommand { get; }

        public RelayCommand<NumericIndicationDefinitionViewModel> MoveNumericIndicationUpCommand { get; }

        public RelayCommand<NumericIndicationDefinitionViewModel> MoveNumericIndicationDownCommand { get; }

        /// <summary>
        /// The CollectionChanged handlers are attached in the constructor to the collections
        /// created there, not to a collection assigned later through these setters.
        /// </summary>
        public ObservableCollection<BitIndicationDefinitionViewModel> BitIndications { get; set; }

        public ObservableCollection<NumericIndicationDefinitionViewModel> NumericIndications { get; set; }

        /// <summary>
        /// Carries no detail: listeners learn only that something in either list changed, and must
        /// re-read the lists.
        /// </summary>
        public event EventHandler IndicationsChanged;

        /// <summary>
        /// Add and Remove read only the first entry of NewItems or OldItems, which matches the
        /// single-item changes that ObservableCollection.Add and Remove report. Reordering and
        /// Reset also raise the event.
        /// </summary>
        private void NumericIndicationsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    ((NumericIndicationDefinitionViewModel)e.NewItems[0]).PropertyChanged +=
                        OnNumericIndicationPropertyChanged;
                    InvokeIndicationsChanged();
                    break;
                case NotifyCollectionChangedAction.Remove:
                    ((NumericIndicationDefinitionViewModel)e.OldItems[0]).PropertyChanged -=
                        OnNumericIndicationPropertyChanged;
                    InvokeIndicationsChanged();
                    break;
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    InvokeIndicationsChanged();
                    break;
                default:
                    // Unreachable for the five actions the enum defines; only an out-of-range enum
                    // value ends here.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Same handling as the numeric list, with OnBitIndicationPropertyChanged as the item
        /// handler.
        /// </summary>
        private void BitIndicationsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    ((BitIndicationDefinitionViewModel)e.NewItems[0]).PropertyChanged += OnBitIndicationPropertyChanged;
                    InvokeIndicationsChanged();
                    break;
                case NotifyCollectionChangedAction.Remove:
                    ((BitIndicationDefinitionViewModel)e.OldItems[0]).PropertyChanged -= OnBitIndicationPropertyChanged;
                    InvokeIndicationsChanged();
                    break;
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    InvokeIndicationsChanged();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Only these names raise IndicationsChanged. They are compared as plain strings, so they
        /// must match the property names on NumericIndicationDefinitionViewModel and its base.
        /// Function is not listed because it is reported together with IndNumericDefinitionType.
        /// </summary>
        private void OnNumericIndicationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Changed":
                case "IndNumericDefinitionType":
                case "ByteOffset":
                case "Bit":
                case "BitLen":
                    InvokeIndicationsChanged();
                    break;
            }
        }

        /// <summary>
        /// The bit list watches Inverted instead of BitLen; other names, such as Function, are
        /// ignored.
        /// </summary>
        private void OnBitIndicationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Changed":
                case "IndBitDefinitionType":
                case "ByteOffset":
                case "Bit":
                case "Inverted":
                    InvokeIndicationsChanged();
                    break;
            }
        }

        /// <summary>
        /// Adding raises CollectionChanged first, which subscribes the item and raises
        /// IndicationsChanged; only then is the new item selected.
        /// </summary>
        private void AddSingleBitIndication()
        {
            var indicationDefinitionViewModel = new BitIndicationDefinitionViewModel(ProxyViewModel);
            BitIndications.Add(indicationDefinitionViewModel);
            SelectedSingleBitIndication = indicationDefinitionViewModel;
        }

        /// <summary>
        /// Collection.Remove does nothing when the item is not in the list, so no collection event
        /// or IndicationsChanged follows in that case.
        /// </summary>
        private void RemoveSingleBitIndication(BitIndicationDefinitionViewModel fielddeviceCommEntryViewModel)
        {
            BitIndications.Remove(fielddeviceCommEntryViewModel);
        }

        private void AddNumericIndication()
        {
            var indicationDefinitionViewModel = new NumericIndicationDefinitionViewModel(ProxyViewModel);
            NumericIndications.Add(indicationDefinitionViewModel);
            SelectedNumericIndication = indicationDefinitionViewModel;
        }

        private void RemoveNumericIndication(NumericIndicationDefinitionViewModel fielddeviceCommEntryViewModel)
        {
            NumericIndications.Remove(fielddeviceCommEntryViewModel);
        }

        /// <summary>
        /// Setting the current value again returns early and raises nothing.
        /// </summary>
        public BitIndicationDefinitionViewModel SelectedSingleBitIndication
        {
            get => _selectedSingleBitIndication;
            set
            {
                if (value == _selectedSingleBitIndication)
                {
                    return;
                }

                _selectedSingleBitIndication = value;

                RaisePropertyChanged("SelectedSingleBitIndication");
            }
        }

        public NumericIndicationDefinitionViewModel SelectedNumericIndication
        {
            get => _selectedNumericIndication;
            set
            {
                if (value == _selectedNumericIndication)
                {
                    return;
                }

                _selectedNumericIndication = value;

                RaisePropertyChanged("SelectedNumericIndication");
            }
        }

        /// <summary>
        /// Does nothing when no handler is attached; being virtual, a subclass can replace or
        /// extend how the event is raised.
        /// </summary>
        protected virtual void InvokeIndicationsChanged()
        {
            IndicationsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// If an item reports its "Changed" property, each cleared flag passes through the item
        /// handlers above and raises IndicationsChanged once per item.
        /// </summary>
        public void SetUnchanged()
        {
            foreach (var numericIndicationDefinitionViewModel in NumericIndications)
            {
                numericIndicationDefinitionViewModel.Changed = false;
            }

            foreach (var bitIndicationDefinitionViewModel in BitIndications)
            {
                bitIndicationDefinitionViewModel.Changed = false;
            }
        }
    }
}
