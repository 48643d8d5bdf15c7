/*
 * Keeps two ordered, editable lists of fieldbus command definitions, drive commands and numeric
 * commands, with relay commands to add, remove and reorder items in each. List changes, selected
 * property changes on list items and changes of the selected drive command are all funnelled into
 * one CommandsChanged event. Adding an item subscribes to its PropertyChanged, and removing it
 * unsubscribes. New items are built with the shared ProxyViewModel and become the selection.
 * SetUnchanged clears every item's Changed flag, which in turn raises CommandsChanged once per
 * item.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Base;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Commands
{
    public class FieldbusCommandsViewModel : ViewModelBase
    {
        private DriveCommandDefinitionViewModel _selectedDriveCommand;
        private NumericCommandDefinitionViewModel _selectedNumericCommand;
        /// <summary>
        /// Shared with every definition created through the add commands.
        /// </summary>
        public FieldDeviceProxyViewModel ProxyViewModel { get; }

        public RelayCommand AddSingleBitCommandCommand { get; }
        public RelayCommand<DriveCommandDefinitionViewModel> RemoveSingleBitCommandCommand { get; }
        public RelayCommand<DriveCommandDefinitionViewModel> MoveSingleBitCommandUpCommand { get; }
        public RelayCommand<DriveCommandDefinitionViewModel> MoveSingleBitCommandDownCommand { get; }

        public RelayCommand AddNumericCommandCommand { get; }
        public RelayCommand<NumericCommandDefinitionViewModel> RemoveNumericCommandCommand { get; }
        public RelayCommand<NumericCommandDefinitionViewModel> MoveNumericCommandUpCommand { get; }
        public RelayCommand<NumericCommandDefinitionViewModel> MoveNumericCommandDownCommand { get; }

        /// <summary>
        /// The CollectionChanged handlers are attached only to the instances created in the
        /// constructor; a collection assigned later through these setters has none.
        /// </summary>
        public ObservableCollection<DriveCommandDefinitionViewModel> DriveCommands { get; set; }
        public ObservableCollection<NumericCommandDefinitionViewModel> NumericCommands { get; set; }

        /// <summary>
        /// Carries EventArgs.Empty; listeners learn that something changed, not what changed.
        /// </summary>
        public event EventHandler CommandsChanged;

        public FieldbusCommandsViewModel(FieldDeviceProxyViewModel proxyViewModel)

        {
            ProxyViewModel = proxyViewModel;


            DriveCommands = new ObservableCollection<DriveCommandDefinitionViewModel>();
            DriveCommands.CollectionChanged += BitCommandsOnCollectionChanged;

            NumericCommands = new ObservableCollection<NumericCommandDefinitionViewModel>();
            NumericCommands.CollectionChanged += NumericCommandsOnCollectionChanged;

            AddSingleBitCommandCommand = new RelayCommand(AddSingleBitCommand);
            RemoveSingleBitCommandCommand = new RelayCommand<DriveCommandDefinitionViewModel>(RemoveSingleBitCommand);
            // CanExecute for up requires index above 0, so the first item cannot move up. For
            // down, the index must be below Count - 1; in a list of 3, the item at index 2 cannot
            // move down.
            MoveSingleBitCommandUpCommand = new RelayCommand<DriveCommandDefinitionViewModel>(o => ObservableCollectionExtension<DriveCommandDefinitionViewModel>.MoveUp(DriveCommands, o), o => DriveCommands.IndexOf(o) > 0);
            MoveSingleBitCommandDownCommand = new RelayCommand<DriveCommandDefinitionViewModel>(o => ObservableCollectionExtension<DriveCommandDefinitionViewModel>.MoveDown(DriveCommands, o), o => DriveCommands.IndexOf(o) < DriveCommands.Count - 1);

            // The numeric list gets the same four operations with the same CanExecute rules.
            AddNumericCommandCommand = new RelayCommand(AddNumericCommand);
            RemoveNumericCommandCommand = new RelayCommand<NumericCommandDefinitionViewModel>(RemoveNumericCommand);
            MoveNumericCommandUpCommand = new RelayCommand<NumericCommandDefinitionViewModel>(o => ObservableCollectionExtension<NumericCommandDefinitionViewModel>.MoveUp(NumericCommands, o), o => NumericCommands.IndexOf(o) > 0);
            MoveNumericCommandDownCommand = new RelayCommand<NumericCommandDefinitionViewModel>(o => ObservableCollectionExtension<NumericCommandDefinitionViewModel>.MoveDown(NumericCommands, o), o => NumericCommands.IndexOf(o) < NumericCommands.Count - 1);

        }

        /// <summary>
        /// Only NewItems[0] and OldItems[0] are used, which matches the single-item Add and Remove
        /// notifications an ObservableCollection raises. Add and Remove jump to the shared case so
        /// every change raises CommandsChanged.
        /// </summary>
        private void NumericCommandsOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    ((NumericCommandDefinitionViewModel)e.NewItems[0]).PropertyChanged += OnNumericCommandPropertyChanged;
                    goto case System.Collections.Specialized.NotifyCollectionChangedAction.Replace;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    ((NumericCommandDefinitionViewModel)e.OldItems[0]).PropertyChanged -= OnNumericCommandPropertyChanged;
                    goto case System.Collections.Specialized.NotifyCollectionChangedAction.Replace;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    InvokeCommandsChanged();
                    break;
                default:
                    // All five NotifyCollectionChangedAction values are handled above; any other
                    // value throws.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Same wiring as for numeric commands, but attaching the drive-command property handler.
        /// </summary>
        private void BitCommandsOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    ((DriveCommandDefinitionViewModel)e.NewItems[0]).PropertyChanged += OnBitCommandPropertyChanged;
                    goto case System.Collections.Specialized.NotifyCollectionChangedAction.Replace;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    ((DriveCommandDefinitionViewModel)e.OldItems[0]).PropertyChanged -= OnBitCommandPropertyChanged;
                    goto case System.Collections.Specialized.NotifyCollectionChangedAction.Replace;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    InvokeCommandsChanged();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The literal "Changed" matches FieldbusDefinitionBase.Changed. Only these property names
        /// raise CommandsChanged; any other property change on an item is ignored here.
        /// </summary>
        private void OnNumericCommandPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Changed"
                || e.PropertyName == nameof(NumericCommandDefinitionViewModel.CmdNumericDefinitionType)
                || e.PropertyName == nameof(NumericCommandDefinitionViewModel.ByteOffset)
                || e.PropertyName == nameof(NumericCommandDefinitionViewModel.Bit)
                || e.PropertyName == nameof(NumericCommandDefinitionViewModel.BitLen)
            )
            {
                InvokeCommandsChanged();
            }
        }

        /// <summary>
        /// Drive commands forward Inverted where numeric commands forward BitLen.
        /// </summary>
        private void OnBitCommandPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Changed"
                || e.PropertyName == nameof(DriveCommandDefinitionViewModel.CmdDefinitionType)
                || e.PropertyName == nameof(DriveCommandDefinitionViewModel.ByteOffset)
                || e.PropertyName == nameof(DriveCommandDefinitionViewModel.Bit)
                || e.PropertyName == nameof(DriveCommandDefinitionViewModel.Inverted)
            )
            {
                InvokeCommandsChanged();
            }
        }

        /// <summary>
        /// The Add raises CommandsChanged through the collection handler, and selecting the item
        /// raises it again, so one click produces two events.
        /// </summary>
        private void AddSingleBitCommand()
        {
            var newViewModel = new DriveCommandDefinitionViewModel(ProxyViewModel);
            DriveCommands.Add(newViewModel);
            SelectedDriveCommand = newViewModel;
        }

        private void RemoveSingleBitCommand(DriveCommandDefinitionViewModel fielddeviceCommEntryViewModel)
        {
            // Removing an item that is not in the list does nothing and raises no event.
            DriveCommands.Remove(fielddeviceCommEntryViewModel);
        }

        /// <summary>
        /// Only one CommandsChanged per click, because the SelectedNumericCommand setter does not
        /// raise it.
        /// </summary>
        private void AddNumericCommand()
        {
            var newViewModel = new NumericCommandDefinitionViewModel(ProxyViewModel);
            NumericCommands.Add(newViewModel);
            SelectedNumericCommand = newViewModel;
        }

        private void RemoveNumericCommand(NumericCommandDefinitionViewModel fielddeviceCommEntryViewModel)
        {
            NumericCommands.Remove(fielddeviceCommEntryViewModel);
        }

        /// <summary>
        /// Unlike SelectedNumericCommand, changing this selection also raises CommandsChanged.
        /// </summary>
        public DriveCommandDefinitionViewModel SelectedDriveCommand
        {
            get => _selectedDriveCommand;
            set
            {
                if (Equals(value, _selectedDriveCommand))
                {
                    return;
                }

                _selectedDriveCommand = value;
                RaisePropertyChanged(nameof(SelectedDriveCommand));
                InvokeCommandsChanged();
            }
        }

        public NumericCommandDefinitionViewModel SelectedNumericCommand
        {
            get => _selectedNumericCommand;
            set
            {
                if (Equals(value, _selectedNumericCommand))
                {
                    return;
                }

                _selectedNumericCommand = value;
                RaisePropertyChanged(nameof(SelectedNumericCommand));
            }
        }

        /// <summary>
        /// Virtual so a subclass can change how the event is raised; with no subscribers the
        /// null-conditional call does nothing.
        /// </summary>
        protected virtual void InvokeCommandsChanged()
        {
            CommandsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each assignment raises PropertyChanged for Changed even on items that are already false,
        /// and the item handlers forward it, so a list of n subscribed items raises CommandsChanged
        /// n times.
        /// </summary>
        public void SetUnchanged()
        {
            foreach (var numericCommandDefinitionViewModel in NumericCommands)
            {
                numericCommandDefinitionViewModel.Changed = false;
            }
            foreach (var driveCommandDefinitionViewModel in DriveCommands)
            {
                driveCommandDefinitionViewModel.Changed = false;
            }
        }
    }
}
