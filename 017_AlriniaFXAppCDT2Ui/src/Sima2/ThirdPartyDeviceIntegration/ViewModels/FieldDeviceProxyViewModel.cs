/*
 * Edits one fieldbus device proxy: its name and device type, its ordered read and write
 * communication entries, and the command and indication definitions that map onto those entries.
 * Whenever an entry, a command or an indication changes, UpdateSegmentsRepresentation rebuilds
 * ReadSegments or WriteSegments from scratch. The rebuild gives each entry's bytes or words
 * consecutive mapping addresses. It then marks which bits each definition consumes and flags
 * definitions that fall outside the mapped area. Indications always pair with the read side and
 * commands with the write side. Any edit sets the Changed flag, and SetUnchanged clears it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Alrinia.Automation.Sima2.Fieldbus;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Base;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Commands;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Indications;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.Visualization;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels
{
    /// <summary>
    /// The constructor wires every change source to a rebuild and to the Changed flag, so the
    /// segment view and the dirty state follow edits with no explicit refresh call.
    /// </summary>
    public class FieldDeviceProxyViewModel : ViewModelBase
    {
        /// <summary>
        /// Commands bound by the view; the parameterised ones receive the entry to act on.
        /// </summary>
        public RelayCommand AddReadCommEntryCommand { get; }
        public RelayCommand<FieldDeviceCommEntryViewModel> RemoveReadCommEntryCommand { get; }
        public RelayCommand<FieldDeviceCommEntryViewModel> MoveReadCommEntryUpCommand { get; }
        public RelayCommand<FieldDeviceCommEntryViewModel> MoveReadCommEntryDownCommand { get; }

        public RelayCommand AddWriteCommEntryCommand { get; }
        public RelayCommand<FieldDeviceCommEntryViewModel> RemoveWriteCommEntryCommand { get; }
        public RelayCommand<FieldDeviceCommEntryViewModel> MoveWriteCommEntryUpCommand { get; }
        public RelayCommand<FieldDeviceCommEntryViewModel> MoveWriteCommEntryDownCommand { get; }

        private string _name;
        private FieldbusDeviceType _fieldbusDeviceType;
        /// <summary>
        /// Dirty flag: set by any edit to the name, device type, entries or definitions, and
        /// cleared only through SetUnchanged or a direct assignment.
        /// </summary>
        private bool _changed;
        private FieldDeviceCommEntryViewModel _selectedReadCommEntryViewModel;
        private FieldDeviceCommEntryViewModel _selectedWriteCommEntryViewModel;

        public FieldDeviceProxyViewModel()
        {
            // The collections and their CollectionChanged handlers must exist before anything adds
            // entries, because only the handlers attach per-entry property listeners.
            ReadCommEntries = new ObservableCollection<FieldDeviceCommEntryViewModel>();
            ReadCommEntries.CollectionChanged += ReadCommEntriesOnCollectionChanged;
            WriteCommEntries = new ObservableCollection<FieldDeviceCommEntryViewModel>();
            WriteCommEntries.CollectionChanged += WriteCommEntriesOnCollectionChanged;

            // The child view models receive this proxy, and their change events trigger a rebuild
            // of the matching side.
            CommandViewModels = new FieldbusCommandsViewModel(this);
            CommandViewModels.CommandsChanged += CommandViewModelsOnCommandsChanged;
            IndicationViewModels = new FieldbusIndicationsViewModel(this);
            IndicationViewModels.IndicationsChanged += IndicationViewModelsOnIndicationsChanged;

            ReadSegments = new ObservableCollection<Segment>();
            WriteSegments = new ObservableCollection<Segment>();

            AddReadCommEntryCommand = new RelayCommand(AddReadCommEntry);
            RemoveReadCommEntryCommand = new RelayCommand<FieldDeviceCommEntryViewModel>(RemoveReadCommEntry);
            // CanExecute keeps an entry from moving past either end; with three entries, the one
            // at index 0 can only move down and the one at index 2 only up.
            MoveReadCommEntryUpCommand = new RelayCommand<FieldDeviceCommEntryViewModel>(o => ObservableCollectionExtension<FieldDeviceCommEntryViewModel>.MoveUp(ReadCommEntries, o), o => ReadCommEntries.IndexOf(o) > 0);
            MoveReadCommEntryDownCommand = new RelayCommand<FieldDeviceCommEntryViewModel>(o => ObservableCollectionExtension<FieldDeviceCommEntryViewModel>.MoveDown(ReadCommEntries, o), o => ReadCommEntries.IndexOf(o) < ReadCommEntries.Count - 1);

            AddWriteCommEntryCommand = new RelayCommand(AddWriteCommEntry);
            RemoveWriteCommEntryCommand = new RelayCommand<FieldDeviceCommEntryViewModel>(RemoveWriteCommEntry);
            // The write-side moves use private methods that check the bounds again before calling
            // Move.
            MoveWriteCommEntryUpCommand =
                new RelayCommand<FieldDeviceCommEntryViewModel>(MoveWriteCommEntryUp, o => WriteCommEntries.IndexOf(o) > 0);
            MoveWriteCommEntryDownCommand =
                new RelayCommand<FieldDeviceCommEntryViewModel>(MoveWriteCommEntryDown, o => WriteCommEntries.IndexOf(o) < WriteCommEntries.Count - 1);

            // Subscribed last, so an object initializer in Create or ConvertFromProtobuf that sets
            // Name to a non-null value already counts as a change.
            PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// Only Name and FieldbusDeviceType mark the proxy dirty here. Changed raising its own
        /// notification does not loop, because its name is not tested.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Name) || e.PropertyName == nameof(FieldbusDeviceType))
                Changed = true;
        }

        /// <summary>
        /// Indications are laid out over the read entries, so a change to them re-maps
        /// ReadSegments.
        /// </summary>
        private void IndicationViewModelsOnIndicationsChanged(object sender, System.EventArgs e)
        {
            Changed = true;
            UpdateSegmentsRepresentation(ReadCommEntries, ReadSegments, IndicationViewModels.BitIndications.Cast<BitDefinitionViewModel>().ToList(), IndicationViewModels.NumericIndications.Cast<NumericDefinitionViewModel>().ToList());
        }

        /// <summary>
        /// Commands are laid out over the write entries, so a change to them re-maps WriteSegments.
        /// </summary>
        private void CommandViewModelsOnCommandsChanged(object sender, System.EventArgs e)
        {
            Changed = true;
            UpdateSegmentsRepresentation(WriteCommEntries, WriteSegments, CommandViewModels.DriveCommands.Cast<BitDefinitionViewModel>().ToList(), CommandViewModels.NumericCommands.Cast<NumericDefinitionViewModel>().ToList());
        }

        /// <summary>
        /// Attaches the entry listener on Add and detaches it on Remove. Every action, Move
        /// included, then marks the proxy dirty and rebuilds, so reordering entries shifts the
        /// mapping addresses.
        /// </summary>
        private void WriteCommEntriesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    ((FieldDeviceCommEntryViewModel)e.NewItems[0]).PropertyChanged += OnWriteCommEntryPropertyChanged;
                    break;
                case NotifyCollectionChangedAction.Remove:
                    ((FieldDeviceCommEntryViewModel)e.OldItems[0]).PropertyChanged -= OnWriteCommEntryPropertyChanged;
                    break;
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
            // Runs after the switch for every handled action, including Replace and Reset.
            Changed = true;
            UpdateSegmentsRepresentation(WriteCommEntries, WriteSegments, CommandViewModels.DriveCommands.Cast<BitDefinitionViewModel>().ToList(), CommandViewModels.NumericCommands.Cast<NumericDefinitionViewModel>().ToList());
        }

        /// <summary>
        /// Read-side counterpart of the write handler: it keeps read entries hooked to
        /// OnReadCommEntryPropertyChanged and rebuilds ReadSegments.
        /// </summary>
        private void ReadCommEntriesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    ((FieldDeviceCommEntryViewModel)e.NewItems[0]).PropertyChanged += OnReadCommEntryPropertyChanged;
                    break;
                case NotifyCollectionChangedAction.Remove:
                    ((FieldDeviceCommEntryViewModel)e.OldItems[0]).PropertyChanged -= OnReadCommEntryPropertyChanged;
                    break;
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
            Changed = true;
            UpdateSegmentsRepresentation(ReadCommEntries, ReadSegments, IndicationViewModels.BitIndications.Cast<BitDefinitionViewModel>().ToList(), IndicationViewModels.NumericIndications.Cast<NumericDefinitionViewModel>().ToList());
        }

        /// <summary>
        /// Works in three phases. It builds one Segment per entry, assigns running mapping
        /// addresses, and then lays the bit and numeric definitions over the flattened parts. New
        /// Segment and part objects are created on every call, so consumption marks come from this
        /// pass alone.
        /// </summary>
        private void UpdateSegmentsRepresentation(ICollection<FieldDeviceCommEntryViewModel> commEntries, ICollection<Segment> segementsCollection, ICollection<BitDefinitionViewModel> bitConsumptionCollection, ICollection<NumericDefinitionViewModel> numericConsumptionCollection)
        {
            segementsCollection.Clear();
            foreach (var fieldDeviceCommEntryViewModel in commEntries)
            {
                var segmentParts = new List<SegmentBase>();
                var segment = new Segment() { SourceAddress = fieldDeviceCommEntryViewModel.Address };
                // Payload width per addressed element: 1 builds byte parts from single bits, 16
                // builds one word part per element, and 0 adds no segment at all.
                var s = FieldDeviceViewModel.FunctionCodeHelper.GetFunctionCodePayloadLengthInBits(fieldDeviceCommEntryViewModel.FunctionCode);
                switch (s)
                {
                    case 1:
                        // bits
                        uint l = fieldDeviceCommEntryViewModel.Length / 8;
                        uint missingBits = 0;
                        if (fieldDeviceCommEntryViewModel.Length % 8 > 0)
                        {
                            l++;
                            missingBits = 8 - (fieldDeviceCommEntryViewModel.Length % 8);
                        }

                        // One byte part per group of eight bits, with source addresses Address,
                        // Address + 1 and so on.
                        for (uint i = 0; i < l; i++)
                        {
                            var bitSegment = new SegmentByte(segment) { SourceAddress = fieldDeviceCommEntryViewModel.Address + i };
                            // In the last, partly filled byte the top missingBits positions are
                            // flagged NoFunction. With missingBits 6, j runs 7 down to 2 and
                            // leaves bits 0 and 1 usable.
                            if (i == l - 1 && missingBits > 0)
                            {
                                for (int j = 7; j > 7 - missingBits; j--)
                                {
                                    bitSegment.Bits.ElementAt(j).NoFunction = true;
                                }
                            }
                            segmentParts.Add(bitSegment);
                        }

                        break;
                    case 16:
                        // Each word takes two source address units. Address 100 with Length 3
                        // yields words at 100, 102 and 104.
                        for (uint i = 0; i < fieldDeviceCommEntryViewModel.Length; i++)
                        {
                            var wordSegment = new SegmentWord(segment) { SourceAddress = fieldDeviceCommEntryViewModel.Address + (i * 2) };
                            segmentParts.Add(wordSegment);
                        }

                        break;
                    case 0:
                        // Skips the rest of the loop body, so this entry gets no Segment and takes
                        // no mapping addresses.
                        continue;
                    default:
                        // Any width other than 0, 1 or 16 aborts the whole rebuild with this
                        // exception.
                        throw new System.InvalidOperationException($"Length of {s} not implemented");
                }
                segment.SegmentParts = segmentParts;
                segment.FunctionCode = fieldDeviceCommEntryViewModel.FunctionCode;
                segementsCollection.Add(segment);
            }

            // CAUTION: order is used for consumption at the moment!!!
            uint runningAddress = 0;
            foreach (var segment in segementsCollection)
            {
                segment.MappingAddress = runningAddress;
                foreach (var segmentPart in segment.SegmentParts)
                {
                    segmentPart.Address = runningAddress;
                    if (segmentPart is SegmentByte)
                    {
                        runningAddress++;
                    }
                    else if (segmentPart is SegmentWord segmentWord)
                    {
                        segmentWord.HighAddress = runningAddress + 1;
                        runningAddress += 2;
                    }
                    else throw new System.InvalidOperationException("Invalid type of segment");
                }
            }
            // Flattened in mapping order. The SkipWhile walks below depend on this order to read
            // bits that continue into the following parts.
            var fieldbusSegments = segementsCollection.SelectMany(x => x.SegmentParts).ToList();

            // Bit definitions locate their part by ByteOffset. Mapping addresses never repeat, so
            // at most one part can match either a low Address or a word's HighAddress.
            foreach (var bitDefinitionViewModel in bitConsumptionCollection)
            {
                var segmentPart = fieldbusSegments.SingleOrDefault(x => x.Address == bitDefinitionViewModel.ByteOffset || (x is SegmentWord seg && seg.HighAddress == bitDefinitionViewModel.ByteOffset));
                if (segmentPart is null)
                {
                    // No part sits at this offset, so the definition is marked out of range and
                    // nothing is consumed.
                    bitDefinitionViewModel.OutOfRange = true;
                }
                else
                {
                    // A drive command flagged as numeric spans BitLen bits instead of one. It can
                    // run past its own byte or word into the following parts.
                    if (bitDefinitionViewModel is DriveCommandDefinitionViewModel { NumericCommand: true } driveCommandDefinitionViewModel)
                    {
                        int bitShift = 0;
                        // An offset that hits a word's high byte shifts the bit index by 8 within
                        // that word's 16 bits.
                        if (segmentPart is SegmentWord segWord && bitDefinitionViewModel.ByteOffset == segWord.HighAddress)
                            bitShift = 8;
                        // Checks only that the starting bit exists before walking the full span.
                        SegmentBit segmentBit = segmentPart.Bits.ElementAtOrDefault((int)bitDefinitionViewModel.Bit + bitShift);
                        if (segmentBit == null)
                        {
                            bitDefinitionViewModel.OutOfRange = true;
                            continue;
                        }
                        // Builds one linear bit list from the matched part to the end of the
                        // mapping, with words contributing their bits high byte first. After the
                        // shift is skipped, index 0 is the first bit at ByteOffset.
                        var bits = fieldbusSegments
                           .SkipWhile(x => x != segmentPart)
                           .SelectMany(x => x is not SegmentWord segWord1 ? x.Bits : segWord1.HighByteFirstBits)
                           .Skip(bitShift)
                           .ToList();
                        // End index, exclusive. Bit 3 with BitLen 4 visits indices 3 to 6 and
                        // labels them (0) to (3) through consumed.
                        var len = driveCommandDefinitionViewModel.Bit + driveCommandDefinitionViewModel.BitLen;
                        int indexBits = (int)driveCommandDefinitionViewModel.Bit;
                        var consumed = 0;
                        bool outOfRange = false;
                        bool bitWithnoFunctionConsumed = false;
                        // Stops at the first index past the list end. Bits visited before the
                        // break stay marked as consumed.
                        while (indexBits < len)
                        {
                            segmentBit = bits.ElementAtOrDefault(indexBits);
                            if (segmentBit == null)
                            {
                                outOfRange = true;
                                break;
                            }

                            // Landing on a padding bit of a partial byte is reported on the
                            // definition, not treated as an error.
                            if (segmentBit.NoFunction) bitWithnoFunctionConsumed = true;
                            // A bit claimed by a second definition keeps Consumed and also gets
                            // MultipleConsumption, so overlaps stay visible.
                            if (segmentBit.Consumed == true)
                            {
                                segmentBit.MultipleConsumption = true;
                            }
                            else
                            {
                                segmentBit.Consumed = true;
                            }

                            // Bit previews are written only for the command selected in the
                            // editor, and only when its value is non-zero. The index passed is
                            // relative to the start of the field. For example, a value of 5 with Bit 0
                            // sets indices 0 and 2.
                            if (driveCommandDefinitionViewModel.NumericCommandValue > 0 && CommandViewModels.SelectedDriveCommand == driveCommandDefinitionViewModel)
                            {
                                segmentBit.BitIsSet = IsBitSet(driveCommandDefinitionViewModel.NumericCommandValue, consumed);
                            }

                            // Labels accumulate, so a bit shared by two definitions reads, for
                            // example, "Speed (0) | Ramp (2)", where the number is the position
                            // inside each field.
                            if (!string.IsNullOrEmpty(segmentBit.Function))
                            {
                                segmentBit.Function += $" | {bitDefinitionViewModel.Function} ({consumed})";
                            }
                            else
                            {
                                segmentBit.Function = $"{bitDefinitionViewModel.Function} ({consumed})";
                            }
                            indexBits++;
                            consumed++;
                        }
                        // Assigned after the loop, so both flags clear again once the definition
                        // fits and touches no padding.
                        bitDefinitionViewModel.OutOfRange = outOfRange;
                        bitDefinitionViewModel.BitWithnoFunctionConsumed = bitWithnoFunctionConsumed;
                    }
                    else
                    {
                        // Single-bit path for indications and non-numeric drive commands: exactly
                        // one bit at Bit, shifted by 8 for a word's high byte.
                        int bitShift = 0;
                        if (segmentPart is SegmentWord segWord && bitDefinitionViewModel.ByteOffset == segWord.HighAddress)
                            bitShift = 8;
                        SegmentBit segmentBit = segmentPart.Bits.ElementAtOrDefault((int)bitDefinitionViewModel.Bit + bitShift);
                        if (segmentBit == null)
                        {
                            bitDefinitionViewModel.OutOfRange = true;
                            continue;
                        }
                        // Reset here so a definition that was out of range in an earlier rebuild
                        // shows as valid once it fits.
                        bitDefinitionViewModel.OutOfRange = false;
                        bitDefinitionViewModel.BitWithnoFunctionConsumed = segmentBit.NoFunction;
                        if (segmentBit.Consumed == true) segmentBit.MultipleConsumption = true;
                        else segmentBit.Consumed = true;
                        // When two definitions share a bit, the last one processed decides
                        // Inverted, while the Function labels of both are kept.
                        segmentBit.Inverted = bitDefinitionViewModel.Inverted;
                        if (!string.IsNullOrEmpty(segmentBit.Function))
                        {
                            segmentBit.Function += $" | {bitDefinitionViewModel.Function}";
                        }
                        else
                        {
                            segmentBit.Function = bitDefinitionViewModel.Function;
                        }
                    }
                }
            }

            // Numeric definitions walk BitLen bits like numeric drive commands. Only the word bit
            // order changes with EndianSwap.
            foreach (var numericDefinitionViewModel in numericConsumptionCollection)
            {
                var segmentPart = fieldbusSegments.SingleOrDefault(x => x.Address == numericDefinitionViewModel.ByteOffset || (x is SegmentWord seg && seg.HighAddress == numericDefinitionViewModel.ByteOffset));
                if (segmentPart is null)
                {
                    numericDefinitionViewModel.OutOfRange = true;
                }
                else
                {
                    bool outOfRange = false;
                    bool bitWithnoFunctionConsumed = false;
                    int bitShift = 0;
                    if (segmentPart is SegmentWord segWord && numericDefinitionViewModel.ByteOffset == segWord.HighAddress)
                        bitShift = 8;
                    // Without EndianSwap, words contribute HighByteFirstBits. With it, they
                    // contribute their plain Bits order. Byte parts always use Bits.
                    var bits = fieldbusSegments
                        .SkipWhile(x => x != segmentPart)
                        .SelectMany(x => x is SegmentWord segWord1 && !numericDefinitionViewModel.EndianSwap ? segWord1.HighByteFirstBits : x.Bits)
                        .Skip(bitShift)
                        .ToList();

                    // Bit 0 with BitLen 16 consumes indices 0 to 15. If fewer bits remain after
                    // the start, the definition is flagged out of range.
                    var len = numericDefinitionViewModel.Bit + numericDefinitionViewModel.BitLen;
                    int indexBits = (int)numericDefinitionViewModel.Bit;
                    var consumed = 0;
                    while (indexBits < len)
                    {
                        SegmentBit segmentBit = bits.ElementAtOrDefault(indexBits);
                        if (segmentBit == null)
                        {
                            outOfRange = true;
                            break;
                        }

                        if (segmentBit.NoFunction) bitWithnoFunctionConsumed = true;
                        if (segmentBit.Consumed == true)
                        {
                            segmentBit.MultipleConsumption = true;
                        }
                        else
                        {
                            segmentBit.Consumed = true;
                        }
                        if (!string.IsNullOrEmpty(segmentBit.Function))
                        {
                            segmentBit.Function += $" | {numericDefinitionViewModel.Function} ({consumed})";
                        }
                        else
                        {
                            segmentBit.Function = $"{numericDefinitionViewModel.Function} ({consumed})";
                        }
                        indexBits++;
                        consumed++;

                    }
                    numericDefinitionViewModel.OutOfRange = outOfRange;
                    numericDefinitionViewModel.BitWithnoFunctionConsumed = bitWithnoFunctionConsumed;
                }

            }
        }

        /// <summary>
        /// Tests bit pos of b. For b = 5 (binary 101), positions 0 and 2 are set and position 1 is
        /// not.
        /// </summary>
        private bool IsBitSet(uint b, int pos)
        {
            return ((b >> pos) & 1) != 0;
        }

        /// <summary>
        /// Any property edit marks the proxy dirty. Only FunctionCode, Length and Address change
        /// the layout, so only they rebuild ReadSegments, and an edit such as Description does not.
        /// </summary>
        private void OnReadCommEntryPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Changed = true;

            if (e.PropertyName is nameof(FieldDeviceCommEntryViewModel.FunctionCode) or nameof(FieldDeviceCommEntryViewModel.Length) or nameof(FieldDeviceCommEntryViewModel.Address))
            {
                UpdateSegmentsRepresentation(ReadCommEntries, ReadSegments, IndicationViewModels.BitIndications.Cast<BitDefinitionViewModel>().ToList(), IndicationViewModels.NumericIndications.Cast<NumericDefinitionViewModel>().ToList());
            }
        }

        /// <summary>
        /// Write-side counterpart: layout properties rebuild WriteSegments with the drive and
        /// numeric commands.
        /// </summary>
        private void OnWriteCommEntryPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Changed = true;

            if (e.PropertyName is nameof(FieldDeviceCommEntryViewModel.FunctionCode) or nameof(FieldDeviceCommEntryViewModel.Length) or nameof(FieldDeviceCommEntryViewModel.Address))
            {
                UpdateSegmentsRepresentation(WriteCommEntries, WriteSegments, CommandViewModels.DriveCommands.Cast<BitDefinitionViewModel>().ToList(), CommandViewModels.NumericCommands.Cast<NumericDefinitionViewModel>().ToList());
            }
        }

        /// <summary>
        /// Remove raises CollectionChanged, which detaches the entry listener and rebuilds the read
        /// mapping.
        /// </summary>
        private void RemoveReadCommEntry(FieldDeviceCommEntryViewModel fieldDeviceCommEntryViewModel)
        {
            ReadCommEntries.Remove(fieldDeviceCommEntryViewModel);
        }

        /// <summary>
        /// Move raises a Move notification. The handler leaves subscriptions alone but rebuilds, so
        /// the mapping addresses follow the new order.
        /// </summary>
        private void MoveWriteCommEntryDown(FieldDeviceCommEntryViewModel fieldDeviceCommEntryViewModel)
        {
            int index = WriteCommEntries.IndexOf(fieldDeviceCommEntryViewModel);
            if (index < WriteCommEntries.Count - 1)
            {
                WriteCommEntries.Move(index, index + 1);
            }
        }

        private void MoveWriteCommEntryUp(FieldDeviceCommEntryViewModel fieldDeviceCommEntryViewModel)
        {
            int index = WriteCommEntries.IndexOf(fieldDeviceCommEntryViewModel);
            if (index > 0)
            {
                WriteCommEntries.Move(index, index - 1);
            }
        }

        private void RemoveWriteCommEntry(FieldDeviceCommEntryViewModel fieldDeviceCommEntryViewModel)
        {
            WriteCommEntries.Remove(fieldDeviceCommEntryViewModel);
        }

        /// <summary>
        /// Add raises CollectionChanged, which hooks the new entry and rebuilds before the entry
        /// becomes the selection. It starts with Length 1 and an empty description.
        /// </summary>
        private void AddWriteCommEntry()
        {
            var viewModel = new FieldDeviceWriteCommEntryViewModel(this) { Length = 1, Description = string.Empty };
            WriteCommEntries.Add(viewModel);
            SelectedWriteCommEntryViewModel = viewModel;
        }

        /// <summary>
        /// Read-side counterpart: the entry is hooked and mapped by the Add notification, then
        /// selected.
        /// </summary>
        private void AddReadCommEntry()
        {

            var viewModel = new FieldDeviceReadCommEntryViewModel(this) { Length = 1, Description = string.Empty };
            ReadCommEntries.Add(viewModel);
            SelectedReadCommEntryViewModel = viewModel;
        }

        /// <summary>
        /// Equal values return early, so reassigning the same name neither notifies nor marks the
        /// proxy dirty.
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                if (value == _name) return;
                _name = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Also notifies ThirdPartyFieldbusDeviceTypeString, because that text is derived from this
        /// value.
        /// </summary>
        public FieldbusDeviceType FieldbusDeviceType
        {
            get => _fieldbusDeviceType;
            set
            {
                if (value == _fieldbusDeviceType) return;
                _fieldbusDeviceType = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(ThirdPartyFieldbusDeviceTypeString));
            }
        }

        /// <summary>
        /// No equality check: every assignment, including false after false, raises a notification.
        /// </summary>
        public bool Changed
        {
            get => _changed;
            set
            {
                _changed = value;
                RaisePropertyChanged();
            }
        }

        public string ThirdPartyFieldbusDeviceTypeString => GetDisplayName(FieldbusDeviceType);

        /// <summary>
        /// Tpd01 to Tpd10 drop the first three characters of the enum name, so Tpd07 becomes
        /// "Device Type 07". Any value other than these and Undefined throws, and so does
        /// ThirdPartyFieldbusDeviceTypeString.
        /// </summary>
        public static string GetDisplayName(FieldbusDeviceType thirdPartyFieldbusDeviceType)
        {
            return thirdPartyFieldbusDeviceType switch
            {
                FieldbusDeviceType.Undefined => "Undefined",
                FieldbusDeviceType.Tpd01
                    or FieldbusDeviceType.Tpd02
                    or FieldbusDeviceType.Tpd03
                    or FieldbusDeviceType.Tpd04
                    or FieldbusDeviceType.Tpd05
                    or FieldbusDeviceType.Tpd06
                    or FieldbusDeviceType.Tpd07
                    or FieldbusDeviceType.Tpd08
                    or FieldbusDeviceType.Tpd09
                    or FieldbusDeviceType.Tpd10 => "Device Type " + thirdPartyFieldbusDeviceType.ToString().Substring(3),
                _ => throw new System.ArgumentOutOfRangeException(nameof(thirdPartyFieldbusDeviceType), thirdPartyFieldbusDeviceType, null)
            };
        }

        public ObservableCollection<FieldDeviceCommEntryViewModel> ReadCommEntries { get; }

        public FieldDeviceCommEntryViewModel SelectedReadCommEntryViewModel
        {
            get => _selectedReadCommEntryViewModel;
            set
            {
                if (value == _selectedReadCommEntryViewModel) return;
                _selectedReadCommEntryViewModel = value;
                RaisePropertyChanged();
            }
        }

        public ObservableCollection<FieldDeviceCommEntryViewModel> WriteCommEntries { get; }

        public FieldDeviceCommEntryViewModel SelectedWriteCommEntryViewModel
        {
            get => _selectedWriteCommEntryViewModel;
            set
            {
                if (value == _selectedWriteCommEntryViewModel) return;
                _selectedWriteCommEntryViewModel = value;
                RaisePropertyChanged();
            }
        }

        public FieldbusCommandsViewModel CommandViewModels { get; set; }
        public FieldbusIndicationsViewModel IndicationViewModels { get; set; }
        /// <summary>
        /// Rebuilt in place by UpdateSegmentsRepresentation: cleared and refilled, never replaced,
        /// so bindings to these instances stay valid.
        /// </summary>
        public ObservableCollection<Segment> ReadSegments { get; }
        public ObservableCollection<Segment> WriteSegments { get; }

        /// <summary>
        /// A non-null name set in the initializer fires the property handler, so the new proxy
        /// starts with Changed set.
        /// </summary>
        public static FieldDeviceProxyViewModel Create(string name)
        {
            return new FieldDeviceProxyViewModel { Name = name };
        }


        /// <summary>
        /// Clears the dirty state of the commands, the indications and this proxy together.
        /// </summary>
        public void SetUnchanged()
        {
            IndicationViewModels.SetUnchanged();
            CommandViewModels.SetUnchanged();

            Changed = false;
        }

        /// <summary>
        /// Definitions are added before the communication entries. Each entry Add then rebuilds the
        /// segments against the full set of commands and indications, and the rebuild after the
        /// last entry covers them all.
        /// </summary>
        public static FieldDeviceProxyViewModel ConvertFromProtobuf(FielddeviceProxy proxy)
        {
            // The initializer runs after the constructor, so a non-null name already sets Changed,
            // as does adding any entry. SetUnchanged is needed to report a freshly loaded proxy as
            // unmodified.
            var fieldDeviceProxyViewModel = new FieldDeviceProxyViewModel { Name = proxy.Name, FieldbusDeviceType = proxy.DeviceType };

            foreach (var irCommand in proxy.Commands)
            {
                // Drive commands carry both the single-bit fields and the numeric span fields
                // (NumericCommand, NumericCommandValue, BitLen) used by the numeric drive command
                // path of the rebuild.
                fieldDeviceProxyViewModel.CommandViewModels.DriveCommands.Add(new DriveCommandDefinitionViewModel(fieldDeviceProxyViewModel)
                {
                    Bit = irCommand.Bit,
                    ByteOffset = irCommand.Byteoffset,
                    CmdDefinitionType = irCommand.DefinitionType,
                    Inverted = irCommand.Inverted,
                    NumericCommand = irCommand.Numericcmd,
                    NumericCommandValue = irCommand.Numericcmdvalue,
                    BitLen = irCommand.Bitlen
                });
            }

            // EndianSwap chooses the word bit order used when this command is laid over
            // WriteSegments.
            foreach (var irCommand in proxy.NumericCommands)
            {
                fieldDeviceProxyViewModel.CommandViewModels.NumericCommands.Add(new NumericCommandDefinitionViewModel(fieldDeviceProxyViewModel)
                {
                    ByteOffset = irCommand.Byteoffset,
                    Bit = irCommand.Bit,
                    BitLen = irCommand.Bitlen,
                    CmdNumericDefinitionType = irCommand.NumericDefinitionType,
                    RawMax = irCommand.RawMax,
                    RawMin = irCommand.RawMin,
                    EndianSwap = irCommand.Endianswap
                });
            }

            foreach (var irCommand in proxy.BitIndications)
            {
                fieldDeviceProxyViewModel.IndicationViewModels.BitIndications.Add(new BitIndicationDefinitionViewModel(fieldDeviceProxyViewModel)
                {
                    Bit = irCommand.Bit,
                    ByteOffset = irCommand.Byteoffset,
                    IndBitDefinitionType = irCommand.BitDefinitionType,
                    Inverted = irCommand.Inverted
                });
            }

            foreach (var irCommand in proxy.NumericIndications)
            {
                fieldDeviceProxyViewModel.IndicationViewModels.NumericIndications.Add(new NumericIndicationDefinitionViewModel(fieldDeviceProxyViewModel)
                {
                    ByteOffset = irCommand.Byteoffset,
                    Bit = irCommand.Bit,
                    BitLen = irCommand.Bitlen,
                    IndNumericDefinitionType = irCommand.NumericDefinitionType,
                    RawMax = irCommand.RawMax,
                    RawMin = irCommand.RawMin,
                    EndianSwap = irCommand.Endianswap
                });
            }

            // Every Add triggers a rebuild of ReadSegments, so N read entries cause N rebuilds
            // while loading.
            foreach (var irCommand in proxy.Read)
            {
                fieldDeviceProxyViewModel.ReadCommEntries.Add(new FieldDeviceReadCommEntryViewModel(fieldDeviceProxyViewModel)
                {
                    Address = irCommand.Address,
                    Length = irCommand.Length,
                    Description = irCommand.Description,
                    FunctionCode = irCommand.Fc
                });
            }

            // Write entries are laid out with the drive and numeric commands loaded above.
            foreach (var irCommand in proxy.Write)
            {
                fieldDeviceProxyViewModel.WriteCommEntries.Add(new FieldDeviceWriteCommEntryViewModel(fieldDeviceProxyViewModel)
                {
                    Address = irCommand.Address,
                    Length = irCommand.Length,
                    Description = irCommand.Description,
                    FunctionCode = irCommand.Fc
                });
            }

            return fieldDeviceProxyViewModel;
        }
    }
}
