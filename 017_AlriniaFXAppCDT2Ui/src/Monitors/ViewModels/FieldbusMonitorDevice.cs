/*
 * Presents one fieldbus device in a monitor. It builds input and output process-image view models
 * from the device description, fills a property table, and mirrors the device's cyclic
 * communication state into the parent monitor view model. Leaving state Off through
 * ChangeCyclicState starts communication: handlers go onto the output items, and a 200 ms polling
 * loop on the thread pool copies input-image data into the view models and updates counters. User
 * edits to output items are written back into the output data list. The image collections are
 * shared by the UI, the polling loop and the event handlers, and every enumeration of them takes
 * one common lock. PreInit has to fill the images after construction, because StartCommunication
 * throws while either image is empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusTcp;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profibus;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.FX.App.CDT2.Ui.Journal;
using Alrinia.FX.App.CDT2.Ui.Monitors.Common;
using Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels;
using DevExpress.Xpf.Docking;
using GalaSoft.MvvmLight;
using Logger = Alrinia.Client.Modules.Utils.Common.Logic.Logger;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels
{
    public class FieldbusMonitorDevice : ViewModelBase, IMVVMDockingProperties
    {
        /// <summary>
        /// Chooses between the input and output image collections in EnableItems, ResetItems and
        /// UpdateItems.
        /// </summary>
        internal enum InOut
        {
            In = 0,
            Out = 1
        }

        public class DeviceProperty
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// Polling-loop bookkeeping. _isCyclicReading says a loop is running, and
        /// _stopCyclicReading asks it to exit at its next check. The two stop counters count 200 ms
        /// ticks spent in Stop, in total and while unavailable. _cyclicReadGeneration identifies
        /// the newest loop so that older ones exit.
        /// </summary>
        private bool _isCyclicReading;
        private bool _stopCyclicReading;
        private uint _stopCounterOk;
        private uint _stopCounterLost;
        private double _cyclicCounterSeconds;
        private int _cyclicReadGeneration;

        /// <summary>
        /// Backing fields for the slot-1 and slot-2 aliases. SetProcessImageOrientation points each
        /// at either the input or the output collection, so no items are copied.
        /// </summary>
        private ObservableCollectionEx<UIntXViewModel> _processImage1Items;
        private ObservableCollectionEx<UIntXViewModel> _processImage2Items;
        /// <summary>
        /// Ten null slots are created up front because SetDeviceProperties assigns by index and
        /// never adds. Up to eight device values plus two fixed rows fill at most indices 0 to 9.
        /// </summary>
        private ObservableCollectionEx<string> _deviceValueNames = new ObservableCollectionEx<string> { null, null, null, null, null, null, null, null, null, null };
        private ObservableCollectionEx<string> _deviceValueValues = new ObservableCollectionEx<string> { null, null, null, null, null, null, null, null, null, null };

        /// <summary>
        /// Guards every enumeration of ProcessImageInItems and ProcessImageOutItems. The polling
        /// loop, event handlers and language refresh can run on different threads.
        /// </summary>
        private readonly object _lockImages = new object();

        public ObservableCollectionEx<UIntXViewModel> ProcessImageOutItems { get; }
        public ObservableCollectionEx<UIntXViewModel> ProcessImage1Items
        {
            get { return _processImage1Items; }
            set { Set(ref _processImage1Items, value); }
        }

        /// <summary>
        /// Maps each bit item id to the view model that shows it. That is the whole register view
        /// model when the register has no bit view models, otherwise the individual BitViewModel.
        /// CreateAndDisplayProcessImages clears it before rebuilding.
        /// </summary>
        public Dictionary<EBitItemId, object> BitMapping = new Dictionary<EBitItemId, object>();

        public ObservableCollectionEx<UIntXViewModel> ProcessImageInItems { get; }
        public ObservableCollectionEx<UIntXViewModel> ProcessImage2Items
        {
            get { return _processImage2Items; }
            set { Set(ref _processImage2Items, value); }
        }

        public ObservableCollectionEx<string> DeviceValueNames
        {
            get { return _deviceValueNames; }
            set { Set(ref _deviceValueNames, value); }
        }

        public ObservableCollectionEx<string> DeviceValueValues
        {
            get { return _deviceValueValues; }
            set { Set(ref _deviceValueValues, value); }
        }


        /// <summary>
        /// Rebuilds the property table from scratch: all ten slots are nulled first, so rows left
        /// over from a previous call disappear. Entries with an empty value are skipped and do not
        /// use a slot. After at most eight values, the description file name and the connection
        /// status follow directly. For example, three non-empty values fill slots 0 to 2, the file
        /// name goes to slot 3, the status to slot 4, and slots 5 to 9 stay null.
        /// </summary>
        public void SetDeviceProperties()
        {
            for (int i = 0; i < 10; i++)
            {
                DeviceValueNames[i] = null;
                DeviceValueValues[i] = null;
            }

            int ind = 0;
            foreach (var deviceValue in FbusDevice.DeviceValues.Items)
            {
                var name = deviceValue.Name;
                var value = deviceValue.Value;

                string prmIdentifier = null;

                if (!string.IsNullOrEmpty(value))
                {
                    // A value without a parameter id gets a resource name only when its name is
                    // exactly "Value". Any other value with id 0 keeps its raw name. A non-zero id
                    // is always resolved through the parameter identifier helper.
                    if (deviceValue.PrmId == 0)
                    {
                        if (name.Equals("Value"))
                            prmIdentifier = "T_DeviceType_DeviceType_657";
                    }
                    else prmIdentifier = DataObjectHelper.GetPRMIdentifier(deviceValue.PrmId);
                    if (!string.IsNullOrEmpty(prmIdentifier))
                        name = ParentViewModel.GetTextFromResource(prmIdentifier);

                    DeviceValueNames[ind] = name;
                    // Numeric values also show their number as four hex digits, so a Number of 255
                    // produces "_<value>  (00FF Hex)".
                    DeviceValueValues[ind] = "_" + value + (deviceValue.IsNumber == true
                        ? string.Format("  ({0:X4} Hex)", deviceValue.Number)
                        : string.Empty);
                    if (++ind >= 8) break;
                }
            }

            DeviceValueNames[ind] = SoftwareTexts.T_HART_ProcessRepresentation_4480;
            DeviceValueValues[ind] = Path.GetFileNameWithoutExtension(FbusDevice.DeviceDescription.Filename); ind++;

            // Connected takes priority over discovered. A device that is discovered but not
            // connected shows the online text, and one that is neither shows offline.
            string conStat = FbusDevice.IsConnected ? SoftwareTexts.T_ModbusMonitor_Connected
                                  : FbusDevice.IsDiscovered ? SoftwareTexts.T_StatusStrip_Online_217
                                  : SoftwareTexts.T_StatusStrip_Offline_206;
            DeviceValueNames[ind] = SoftwareTexts.T_Ribbon_Connection;
            DeviceValueValues[ind] = conStat;
        }

        /// <summary>
        /// Requests a new cyclic state on the device. It does nothing when the device is missing or
        /// already in that state. Leaving Off first runs StartCommunication, and is abandoned if
        /// the description is invalid or startup fails. Exceptions from the device call are
        /// journaled and not rethrown. The UI updates themselves come later from
        /// OnCyclicStateChangedEvent, when the device raises its state-change event.
        /// </summary>
        public async Task ChangeCyclicState(CyclicState newState)
        {
            if (FbusDevice == null)
            {
                JournalMsg(SoftwareTexts.T_CommunicationError_Initialization + ", (FbusDevice = null).");
                return;
            }
            if (FbusDevice.CyclicState == newState)
                return;

            JournalMsg($"{SoftwareTexts.T_Fieldbus_OperationMode}: {FbusDevice.CyclicState} => {newState}");
            DebugWriteLine($"=> Change State: {newState}");

            // StartCommunication
            if (FbusDevice.CyclicState == CyclicState.Off)
            {
                if (!DevDesc.IsValid) return;

                var ret = await StartCommunication(0);
                if (!ret) return;
            }

            try
            {
                await FbusDevice.ChangeCyclicStateAsync(newState);
            }
            catch (Exception ex)
            {
                JournalErr(ex);
            }
        }

        /// <summary>
        /// Prepares the monitor for communication and returns false after any failure. Both images
        /// must already contain items, otherwise it throws into the catch block. The catch journals
        /// the error and runs FinishCommunicationAsync, which cancels the token and detaches
        /// handlers. A fresh CancellationTokenSource is created on each start, because the previous
        /// one may already be cancelled.
        /// </summary>
        private async Task<bool> StartCommunication(int visibilityIndex)
        {
            try
            {
                if (ProcessImageInItems.Count == 0 || ProcessImageOutItems.Count == 0)
                    throw new InvalidOperationException("Missing Process Image items");

                IsBusy = true;
                JournalMsg(
                    SoftwareTexts.T_ProfibusMonitorDevice_ConnectWithConfigInputsOutputs
                        .Replace("$INPUT_NUMBER$", ProcessImageInItems.Count.ToString())
                        .Replace("$OUTPUT_NUMBER$", ProcessImageOutItems.Count.ToString()));

                DebugWriteLine("=> StartCommunication");
                IsActive = true;

                _cts = new CancellationTokenSource();

                // Asks WPF to re-evaluate command CanExecute states now that IsActive changed. It
                // is called again at the end, after IsBusy has been reset.
                CommandManager.InvalidateRequerySuggested();

                // Output handlers are attached before polling starts, so that user edits from now
                // on reach the output data list.
                RegisterDisplayEvents();
                
                IsBusy = false;

                StartCyclicRead();
            }
            catch (Exception ex)
            {
                JournalErr(ex);
                DebugWriteLine("=> Error: " + ex.Message);

                await FinishCommunicationAsync();

                return false;
            }

            CommandManager.InvalidateRequerySuggested();

            return true;
        }

        /// <summary>
        /// Starts the background polling loop. It returns early only when a loop is running and no
        /// stop has been requested. If a stop is pending but the old loop has not yet exited, a new
        /// loop still starts, and incrementing the generation makes the old loop leave at its next
        /// check. Each tick is 200 ms, so devider is 1000 / 200 = 5 ticks per second, and the
        /// counters divided by it read as seconds.
        /// </summary>
        private void StartCyclicRead()
        {
            DebugWriteLine($"=> StartCyclicRead: _isCyclicReading = {_isCyclicReading}");

            if (_isCyclicReading && !_stopCyclicReading)
                return;

            int generation = ++_cyclicReadGeneration;
            _isCyclicReading = true;
            _stopCyclicReading = false;
            _cyclicCounterSeconds = 0;

            CyclicState lastState = FbusDevice.CyclicState;
            bool stateChanged = false;
            bool lastAvailable = IsAvailable;
            bool availableChanged = false;
            int counter = 0; // 200ms
            int interval = 200; // ms
            double devider = 1000 / interval;

            // The loop runs on a thread pool thread and ends when the token is cancelled, a stop
            // is requested, or a newer StartCyclicRead has raised the generation. These are
            // checked once per tick.
            Task.Run(async delegate {
                Logger.DEBUG.WriteLine("Cyclic reading startet");

                while (!_cts.IsCancellationRequested && !_stopCyclicReading && generation == _cyclicReadGeneration)
                {
                    // State and availability are compared with the previous tick's values, so each
                    // change is seen exactly once by this loop.
                    var currentState = FbusDevice.CyclicState;
                    stateChanged = currentState != lastState;
                    lastState = currentState;

                    availableChanged = IsAvailable != lastAvailable;
                    lastAvailable = IsAvailable;

                    // Elapsed running time in seconds: after 10 ticks the counter is 10 and 10 / 5
                    // gives 2.0.
                    _cyclicCounterSeconds = ++counter / devider;

                    // Only Operate and Clear refresh the input image. The parent counter then
                    // shows the input image's update counter instead of seconds.
                    if (currentState == CyclicState.Operate || currentState == CyclicState.Clear)
                    {
                        UpdateImageByFieldbusData(true);
                        ParentViewModel.CyclicCounter = DevDesc.InputImage.UpdateCounter.ToString();
                    }
                    else if (currentState == CyclicState.Stop)
                    {
                        // The Stop counters restart on the first tick after entering Stop. Every
                        // later Stop tick counts towards the first figure, and ticks while
                        // unavailable also count towards the second. For example, 25 ticks with 10
                        // unavailable display as "5 / 2".
                        if (stateChanged)
                        {
                            _stopCounterOk = _stopCounterLost = 0;
                        }

                        _stopCounterOk ++;
                        if (!IsAvailable)
                        {
                            _stopCounterLost ++;
                        }
                        ParentViewModel.CyclicCounter = $"{_stopCounterOk / devider:F0} / {_stopCounterLost / devider:F0}";
                    }

                    // An availability change alone does not raise a device event, so the loop
                    // calls the state handler directly to recolor the status. The handler then
                    // runs on this worker thread.
                    if (availableChanged)
                    {
                        OnCyclicStateChangedEvent(null, EventArgs.Empty);
                    }

                    await Task.Delay(interval);
                }

                // Cleared only by the newest loop after it has left, so a loop replaced by a later
                // StartCyclicRead call leaves the flag to the loop that replaced it.
                if (generation == _cyclicReadGeneration)
                    _isCyclicReading = false;

                Logger.DEBUG.WriteLine("Cyclic reading stopped.");
            });
        }
        
        /// <summary>
        /// Only sets the flag. The loop notices it at its next check, at most one 200 ms delay
        /// later.
        /// </summary>
        private void StopCyclicReading()
        {
            _stopCyclicReading = true;
        }

        /// <summary>
        /// Stops communication on the UI side. Cancelling the token ends the polling loop, and
        /// detaching the output handlers stops user edits from reaching the data list. The device's
        /// own cyclic state is not changed here.
        /// </summary>
        private async Task FinishCommunicationAsync()
        {
            IsBusy = true;

            _cts?.Cancel();

            UnregisterDisplayEvents();

            StopCyclicReading();

            IsBusy = false;
            IsActive = false;

            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Copies raw values from the chosen description image into the matching view models,
        /// indexed by each item's Register. The first register outside the data list stops the
        /// copy. It is journaled, and cancelling the shared token ends the polling loop, so the
        /// error is reported once and not on every tick. It returns false in that case.
        /// </summary>
        private bool UpdateImageByFieldbusData(bool fromInput)
        {
            DataItem[] dataList = fromInput ? DevDesc.InputImage.DataList : DevDesc.OutputImage.DataList;
            ObservableCollectionEx<UIntXViewModel> itemsList = fromInput ? ProcessImageInItems : ProcessImageOutItems;

            lock (_lockImages)
            {
                foreach (var imageItem in itemsList)
                {
                    if (imageItem.Register >= dataList.Length)
                    {
                        JournalErr($"{SoftwareTexts.T_Global_InvalidNumber_3504} ({imageItem.Register}): {SoftwareTexts.T_Fieldbus_ImageGroup} (max. {dataList.Length - 1}): {imageItem.Register}");
                        _cts.Cancel();
                        return false;
                    }
                    var dataItem = dataList[imageItem.Register];
                    imageItem.Value = dataItem.Value;
                }
            }

            return true;
        }

        /// <summary>
        /// Points slot 1 and slot 2 at the input and output collections according to the parent's
        /// IsInputImageFirst flag, and sets matching captions. The parent busy flag is claimed only
        /// if it was free, and released only by the call that claimed it. This avoids clearing a
        /// busy state that another operation owns. The swap runs on a thread pool thread.
        /// </summary>
        internal void SetProcessImageOrientation()
        {
            bool isBusy = false;
            if (!ParentViewModel.IsBusy)
            {
                isBusy = ParentViewModel.IsBusy = true;
                ParentViewModel.BusyMessage = string.Empty;
            }

            Task.Run(() => {
                if (ParentViewModel.IsInputImageFirst)
                {
                    ProcessImage1Items = ProcessImageInItems;
                    ProcessImage2Items = ProcessImageOutItems;
                    ParentViewModel.ProcessImage1Text = ParentViewModel.GetTextFromResource("T_ProfibusMonitor_ProcessRepresentationIN_624");
                    ParentViewModel.ProcessImage2Text = ParentViewModel.GetTextFromResource("T_ProfibusMonitor_ProcessRepresentationOUT_623");
                }
                else
                {
                    ProcessImage1Items = ProcessImageOutItems;
                    ProcessImage2Items = ProcessImageInItems;
                    ParentViewModel.ProcessImage1Text = ParentViewModel.GetTextFromResource("T_ProfibusMonitor_ProcessRepresentationOUT_623");
                    ParentViewModel.ProcessImage2Text = ParentViewModel.GetTextFromResource("T_ProfibusMonitor_ProcessRepresentationIN_624");
                }
                if (isBusy) ParentViewModel.IsBusy = false;
            });
        }

        /// <summary>
        /// Enables or disables every item in both images. It goes through EnableItems, so each
        /// collection is locked separately.
        /// </summary>
        internal void EnableAllItems(bool enable)
        {
            EnableItems(InOut.In, enable);
            EnableItems(InOut.Out, enable);
        }

        /// <summary>
        /// Brings the process images in line with the configured input and output lengths. The
        /// collections are rebuilt only when their counts differ from those lengths. The parent is
        /// told when image processing begins and ends.
        /// </summary>
        private async Task CreateAndDisplayProcessImages()
        {
            ParentViewModel.OnUpdateImagesProcess(true);

            // Cleared here, so every view model created below is constructed with a null
            // data-definition service.
            _dataDefinitionService = null;

            this.SetProcessImageOrientation();

            uint input_total_len = (uint)FbusDevice.DeviceDescription.ConfigInputItems;
            uint output_total_len = (uint)FbusDevice.DeviceDescription.ConfigOutputItems;
            // In demo mode the lengths come from the description's config mapping, not from the
            // configured item counts.
            if (IsDemo)
                FbusDevice.DeviceDescription.GetConfigMapping(99, 99, out input_total_len, out output_total_len);

            if (ProcessImageInItems.Count != input_total_len || ProcessImageOutItems.Count != output_total_len)
            {
                IEnumerable<UIntXViewModel> outputItems = null,
                                            inputItems  = null;

                BitMapping.Clear();
                // Item construction runs off the calling thread. Any exception leaves both
                // sequences null, so both collections end up empty after the Clear calls below.
                await Task.Run(() =>
                {
                    try
                    {
                        var inputItemArray  = FbusDevice.DeviceDescription.InputImage.DataList;
                        var outputItemArray = FbusDevice.DeviceDescription.OutputImage.DataList;
                        outputItems = CreateProcessImageItems(outputItemArray, false);
                        inputItems  = CreateProcessImageItems(inputItemArray, true);
                    }
                    catch (Exception ex)
                    {
                        JournalErr(ex);
                        outputItems = inputItems = null;
                    }
                });

                ProcessImageInItems.Clear();
                ProcessImageOutItems.Clear();

                var setting = ParentViewModel.MonitorSettings;
                // The delay between added items is clamped to 0 to 100 ms. A setting of 150
                // becomes 100, a negative value becomes 0, and with no settings there is no delay.
                var deplay = setting?.DisplayDelay.Value ?? 0;
                if (deplay < 0) deplay = 0;
                if (deplay > 100) deplay = 100;

                if (outputItems != null)
                {
                    foreach (var item in outputItems)
                    {
                        // The post-decrement caps the number of added items at the configured
                        // length. With a length of 3, items 1 to 3 are added and the fourth check
                        // sees 0 and breaks. Outputs are added before inputs.
                        if (output_total_len-- == 0) break;
                        ProcessImageOutItems.AddEx(item);
                        if (deplay > 0) await Task.Delay(deplay);
                    }
                }
                if (inputItems != null)
                {
                    foreach (var item in inputItems)
                    {
                        if (input_total_len-- == 0) break;
                        ProcessImageInItems.AddEx(item);
                        if (deplay > 0) await Task.Delay(deplay);
                    }
                }
            }
            // Runs on every call, rebuilt or not, so settings, hidden filters and texts are
            // reapplied to the current items.
            ParentViewModel.UpdateByGeneralSettings();
            ParentViewModel.UpdateByHiddenFilters(this);
            ParentViewModel.UpdateImagesView();
            ParentViewModel.UpdateImagesByHiddenFilter(this);
            ParentViewModel.UpdateFilterAlterable();
            SetLanguage("");

            ParentViewModel.OnUpdateImagesProcess(false);
        }

        /// <summary>
        /// Builds one view model per register and fills display texts and bit mappings from the
        /// monitor settings. Without monitor settings it returns an empty list. isReadOnly is true
        /// for the input image, and it also selects the "I" or "O" identifier prefix.
        /// </summary>
        private IEnumerable<UIntXViewModel> CreateProcessImageItems(DataItem[] registers, bool isReadOnly)
        {
            var imageItems = new List<UIntXViewModel>();
            if (ParentViewModel.MonitorSettings != null)
            {
                foreach (var register in registers)
                {
                    var viewModel = GetXViewModel(register, isReadOnly);
                    viewModel.DataItem = register;
                    // One-based labels. Index 0, Offset 2 and ByteSize 2 give "[1]" and "<byte
                    // text> 3/4". A one-byte register shows only "3".
                    var strCounter = $"[{register.Index + 1}]";
                    var strByte = $"{SoftwareTexts.T_ProfibusMonitor_Byte_625} {register.Offset + 1}{(register.ByteSize > 1 ? $"/{register.Offset + 2}" : "")}";
                    var strText = register.Text;
                    viewModel.DataItemToolTip = $"{strCounter} {strByte}: {strText}";
                    viewModel.RegisterIndex = (int)register.Index;
                    // The identifier is the prefix plus the one-based index, e.g. "I1" for input
                    // index 0. Bit identifiers below append the bit offset, e.g. "I1_3".
                    viewModel.RegisterIdentifier = $"{(isReadOnly ? "I" : "O")}{register.Index + 1}";
                    viewModel.RegisterDisp = ParentViewModel.MonitorSettings.ShowByteInProcessImageHeader.Value
                        ? $"{strCounter} {strByte}"
                        : $"{strCounter} {strText}";

                    imageItems.Add(viewModel);

                    viewModel.FrameWidth = (uint)ParentViewModel.MonitorSettings.ImageBlockWidth.Value;
                    viewModel.IsAutoTextSize = ParentViewModel.MonitorSettings.AutoTextSize.Value;

                    // A register without bit view models is mapped through the id of its first
                    // BitList entry, so such registers need at least one bit item.
                    if (viewModel.Bits == null || viewModel.Bits.Count == 0)
                    {
                        BitMapping[register.BitList[0].Id] = viewModel;
                    }
                    else
                    {
                        foreach (BitViewModel bitViewModel in viewModel.Bits) 
                        {
                            BitMapping[bitViewModel.BitItem.Id] = bitViewModel;
                            bitViewModel.RegisterIndex = viewModel.RegisterIndex;
                            bitViewModel.BitIdentifier = $"{viewModel.RegisterIdentifier}_{bitViewModel.BitItem.Offset}";
                            bitViewModel.IsAutoTextSize = ParentViewModel.MonitorSettings.AutoTextSize.Value;
                            // A bit is shown as unused only when the description marks it not used
                            // and the setting to enable unused bits is off.
                            bitViewModel.IsUnused = !ParentViewModel.MonitorSettings.EnableUnusedBitItems.Value && bitViewModel.BitItem.IsNotUsed;
                        }
                    }
                }
            }
            return imageItems;
        }

        /// <summary>
        /// Resolves a display type, then creates the matching view model. prfScal is passed as the
        /// Digits value for the 0-to-1000 types. It is 1 decimal by default and 0 when the AM0To100
        /// setting applies. For Profibus that needs the matrix drive product. For Modbus RTU/TCP it
        /// needs that product or an AM variant, and the setting is checked on whichever settings
        /// type is active.
        /// </summary>
        private UIntXViewModel GetXViewModel(DataItem register, bool isReadOnly)
        {
            SetDisplayType(register, isReadOnly);
            UIntXViewModel viewModel;
            int prfScal = 1;
            switch (FbusDevice.Fieldbus.FieldbusType)
            {
                case FieldbusType.Profibus:
                    if (ProductType == Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.MatrixDriveController 
                        && 
                        ParentViewModel.FieldbusSettings is ProfibusSettings profibusSettings)
                    {
                        if (profibusSettings.AM0To100.Value == true)
                        {
                            prfScal = 0;
                        }
                    }
                    break;
                case FieldbusType.ModbusTcp:
                case FieldbusType.ModbusRtu:
                    ModbusDeviceValues mbDevValues = FbusDevice.DeviceValues as ModbusDeviceValues;
                    if ((ProductType == Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.MatrixDriveController) || 
                            (mbDevValues?.IsModbusVariantAM ?? false))
                    {
                        if ((ParentViewModel.FieldbusSettings is ModbusRtuSettings modSet && modSet.AM0To100.Value == true) ||
                            (ParentViewModel.FieldbusSettings is ModbusTcpSettings modSet2 && modSet2.AM0To100.Value == true))
                        {
                            prfScal = 0;
                        }
                    }
                    break;
            }
            // SetDisplayType has already replaced Undefined or thrown, so the default branch only
            // catches display types this switch does not list.
            switch (register.DisplayType)
            {
                case DisplayType.Value0To100WithSliderDigits0_Bits8:
                    viewModel = GetValue0To100WithSliderDigits0_Bits8ViewModel(register, isReadOnly);
                    break;
                case DisplayType.Value0To100WithSliderDigits0_Bits16:
                    viewModel = GetValue0To100WithSliderDigits0_Bits16ViewModel(register, isReadOnly);
                    break;
                case DisplayType.Value0To1000Digits1:
                    viewModel = GetValue0To1000Digits1ViewModel(register, false, isReadOnly, prfScal, register.Unit);
                    break;
                case DisplayType.Value0To1000Digits1WithSlider:
                    viewModel = GetValue0To1000Digits1ViewModel(register, true, isReadOnly, prfScal, register.Unit);
                    break;
                case DisplayType.MPV_Bits8Full:
                case DisplayType.MPV_Bits2:
                case DisplayType.MPV_Bits8:
                    viewModel = GetMPV_8BitsViewModel(register, isReadOnly, register.DisplayType);
                    break;
                case DisplayType.MPV_Bits16:
                case DisplayType.MPV_Bits16Full:
                    viewModel = GetMPV_16BitsViewModel(register, isReadOnly, register.DisplayType);
                    break;
                case DisplayType.Bits8:
                    viewModel = Get8BitsViewModel(register, isReadOnly);
                    break;
                case DisplayType.Bits16:
                    viewModel = Get16BitsViewModel(register, isReadOnly);
                    break;
                case DisplayType.U16Constant0:
                    viewModel = GetU16Constant0ViewModel(register);
                    break;
                case DisplayType.TorqueWithSlider:
                    viewModel = GetTorqueWithSliderViewModel(register);
                    break;
                case DisplayType.ValueDigits0:
                    viewModel = GetValueDigits0ViewModel(register, register.Unit);
                    break;
                case DisplayType.Bits16_Value0To100AndBits8:
                    viewModel = GetValue0To100AndBits8(register, isReadOnly);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            // Falls back to a plain 8-bit view model if a factory returned null.
            if (viewModel == null)
            {
                viewModel = Get8BitsViewModel(register, isReadOnly);
            }
            return viewModel;
        }

        /// <summary>
        /// Assigns a display type from the register's text id, only when the description left it
        /// Undefined. The result is written into the shared DataItem, so later rebuilds skip this
        /// mapping. If the text id does not parse, textId keeps the enum's default value. Any text
        /// id not listed throws NotSupportedException and aborts building the whole image.
        /// </summary>
        private void SetDisplayType(DataItem dataItem, bool isReadOnly)
        {
            if (dataItem.DisplayType != DisplayType.Undefined) 
                return;

            var textIdStr = dataItem.TextId;
            ETextId textId;
            Enum.TryParse(textIdStr, out textId);
            switch (textId)
            {
                case ETextId.T_ID_ACT_VALVUE_POS:
                case ETextId.T_ID_SETPOINT_POS:
                    dataItem.DisplayType = DisplayType.Bits16;
                    break;
                case ETextId.T_ID_ACT_VALVE_POS_FLOAT:
                case ETextId.T_ID_SETPOINT_POS_FLOAT:
                    dataItem.DisplayType = DisplayType.Value0To1000Digits1WithSlider;
                    break;
                case ETextId.T_ID_SYSTEM_PRESSURE:
                case ETextId.T_ID_PROCESS_ACTUAL_VALUE_FLOAT:
                    dataItem.DisplayType = DisplayType.Value0To1000Digits1;
                    break;
                case ETextId.T_ID_MOTOR_TORQUE:
                    dataItem.DisplayType = DisplayType.TorqueWithSlider;
                    break;
                case ETextId.T_ID_PROCESS_SETPOINT_PERCENT:
                    dataItem.DisplayType = DisplayType.Value0To100WithSliderDigits0_Bits8;
                    break;
                case ETextId.T_ID_ACT_VALVE_POS_PERCENT:
                case ETextId.T_ID_E5004:
                    dataItem.DisplayType = DisplayType.Bits16_Value0To100AndBits8;
                    break;
                case ETextId.T_ID_DEVICE_TYPE:
                case ETextId.T_ID_SWITCH_STATES_G1:
                    dataItem.DisplayType = DisplayType.Bits16;
                    break;
                case ETextId.T_ID_SWITCH_STATES_G2:
                    dataItem.DisplayType = DisplayType.ValueDigits0;
                    break;
                case ETextId.T_ID_SWITCH_STATES_G3:
                case ETextId.T_ID_SETPOINT_POS_PERCENT:
                    dataItem.DisplayType = DisplayType.Value0To100WithSliderDigits0_Bits16;
                    break;
                case ETextId.T_ID_MOD_SERIAL_NO_12ASCII_789:
                    dataItem.DisplayType = DisplayType.MPV_Bits16Full;
                    break;
                // With intermediate positions configured, the value uses the MPV 16-bit layout,
                // otherwise the full 16-bit MPV layout.
                case ETextId.T_Value_674:
                    if (FbusDevice.DeviceDescription.IntermediatePositions > 0)
                        dataItem.DisplayType = DisplayType.MPV_Bits16;
                    else
                        dataItem.DisplayType = DisplayType.MPV_Bits16Full;
                    break;
                case ETextId.T_IntermediatePositions_14:
                    // More than 4 intermediate positions give the 8-bit MPV layout, 1 to 4 give
                    // the 2-bit layout, and 0 gives the full 8-bit layout.
                    if (FbusDevice.DeviceDescription.IntermediatePositions > 4) dataItem.DisplayType = DisplayType.MPV_Bits8;
                    else if (FbusDevice.DeviceDescription.IntermediatePositions > 0) dataItem.DisplayType = DisplayType.MPV_Bits2;
                    else dataItem.DisplayType = DisplayType.MPV_Bits8Full;
                    break;
                case ETextId.T_ID_DEVICE_INFO_1:
                case ETextId.T_ID_DEVICE_INFO_2:
                case ETextId.T_ID_DEVICE_INFO_3:
                case ETextId.T_L2B_F470_CURR_POSITION:
                    dataItem.DisplayType = DisplayType.Value0To1000Digits1;
                    break;
                case ETextId.T_ID_JOB_THREE_POINT_LOWERING:
                    dataItem.DisplayType = DisplayType.Value0To1000Digits1;
                    break;
                case ETextId.T_ID_SWITCH_AND_TORQUE_STATES:
                    dataItem.DisplayType = DisplayType.ValueDigits0;
                    break;
                case ETextId.None:
                    // A text id with no specific mapping is shown as 16 bits when it combines two
                    // ids, otherwise as 8 bits.
                    dataItem.DisplayType = IsCombinedTextId(textIdStr) ? DisplayType.Bits16 : DisplayType.Bits8;
                    break;
                default:
                    throw new NotSupportedException($"The TextId {textId} is not considered.");
            }
        }

        /// <summary>
        /// True only for exactly two occurrences, so "T_ID_A_T_ID_B" matches, while strings with
        /// one or three occurrences do not.
        /// </summary>
        private bool IsCombinedTextId(string textId)
        {
            return Regex.Matches(textId, "T_ID_").Count == 2;
        }

        private RotationalSpeed8BitViewModel GetValue0To100WithSliderDigits0_Bits8ViewModel(DataItem register, bool isReadOnly)
        {
            return new RotationalSpeed8BitViewModel(register, isReadOnly, _dataDefinitionService) { Register = (int)register.Index };
        }

        private RotationalSpeed16BitViewModel GetValue0To100WithSliderDigits0_Bits16ViewModel(DataItem register, bool isReadOnly)
        {
            return new RotationalSpeed16BitViewModel(register, isReadOnly, _dataDefinitionService) { Register = (int)register.Index };
        }

        private RotationalSpeed8BitAndBool8BitViewModel GetValue0To100AndBits8(DataItem register, bool isReadOnly)
        {
            return new RotationalSpeed8BitAndBool8BitViewModel(register, isReadOnly);
        }

        /// <summary>
        /// Produces a numeric view model ranging from 0 to 100 with the given number of decimals.
        /// Read-only items get no spinner and cannot be edited. The slider appears only when
        /// showSlider is set.
        /// </summary>
        private SliderViewModel GetValue0To1000Digits1ViewModel(DataItem register, bool showSlider, bool isReadOnly, int digits = 1, string unit = null)
        {
            return new SliderViewModel(register, _dataDefinitionService)
            {
                Register = (int)register.Index,
                DecimalMinimum = 0m,
                DecimalMaximum = 100m,
                Digits = digits,
                OkButtonText = new TranslatableString("T_Ok"),
                CancelButtonText = new TranslatableString("T_Cancel"),
                ShowSlider = showSlider,
                ShowButtonSpinner = !isReadOnly,
                AllowSpin = !isReadOnly,
                IsReadOnly = isReadOnly,
                Unit = unit
            };
        }

        /// <summary>
        /// Always read-only: an integer display from 0 to 65535 with no slider or spinner, whatever
        /// the image direction.
        /// </summary>
        private SliderViewModel GetValueDigits0ViewModel(DataItem register, string unit = null)
        {
            return new SliderViewModel(register, _dataDefinitionService)
            {
                Register = (int)register.Index,
                DecimalMinimum = 0m,
                DecimalMaximum = 65535m,
                Digits = 0,
                ShowSlider = false,
                ShowButtonSpinner = false,
                AllowSpin = false,
                IsReadOnly = true,
                Unit = unit
            };
        }

        /// <summary>
        /// The torque view is always read-only with a slider, even when it sits in the output
        /// image.
        /// </summary>
        private TorqueViewModel GetTorqueWithSliderViewModel(DataItem register)
        {
            return new TorqueViewModel(register, _dataDefinitionService)
            {
                Register = (int)register.Index,
                ShowSlider = true,
                ShowButtonSpinner = false, 
                AllowSpin = false,
                IsReadOnly = true
            };
        }

        /// <summary>
        /// The constant view model is created without the data-definition service and has a fixed
        /// title.
        /// </summary>
        private UIntXViewModel GetU16Constant0ViewModel(DataItem register)
        {
            return new Constant16BitViewModel(register) { Register = (int)register.Index, Title = new TranslatableString("T_ModbusMonitor_U16Constant0") };
        }

        private UInt8ViewModel Get8BitsViewModel(DataItem register, bool isReadOnly)
        {
            return new UInt8ViewModel(register, _dataDefinitionService) { Register = (int)register.Index, IsReadOnly = isReadOnly };
        }

        private UInt16ViewModel Get16BitsViewModel(DataItem register, bool isReadOnly)
        {
            return new UInt16ViewModel(register, _dataDefinitionService) { Register = (int)register.Index, IsReadOnly = isReadOnly };
        }

        private Mpv8BitViewModel GetMPV_8BitsViewModel(DataItem register, bool isReadOnly, DisplayType registerDisplayMode)
        {
            return new Mpv8BitViewModel(register, isReadOnly, registerDisplayMode, _dataDefinitionService) { Register = (int)register.Index };
        }

        private Mpv16BitViewModel GetMPV_16BitsViewModel(DataItem register, bool isReadOnly, DisplayType registerDisplayMode)
        {
            return new Mpv16BitViewModel(register, isReadOnly, registerDisplayMode, _dataDefinitionService) { Register = (int)register.Index };
        }

        /// <summary>
        /// Enables or disables every item of one image under the image lock.
        /// OnCyclicStateChangedEvent uses it to lock the outputs in Clear.
        /// </summary>
        private void EnableItems(InOut inOut, bool enable)
        {
            ObservableCollectionEx<UIntXViewModel> itemsList = inOut == InOut.In ? ProcessImageInItems : ProcessImageOutItems;
            lock (_lockImages)
            {
                foreach (var imageItem in itemsList)
                {
                    imageItem.Enabled = enable;
                }
            }
        }

        /// <summary>
        /// Nulls every item value of one image under the lock, so the UI shows no value after
        /// communication stops or pauses.
        /// </summary>
        private void ResetItems(InOut inOut)
        {
            ObservableCollectionEx<UIntXViewModel> itemsList = inOut == InOut.In ? ProcessImageInItems : ProcessImageOutItems;
            lock (_lockImages)
            {
                foreach (var imageItem in itemsList)
                {
                    imageItem.Value = null;
                }
            }
        }

        /// <summary>
        /// Reloads item values from the description's current data list. Registers outside the list
        /// are skipped silently and are neither journaled nor used to cancel. It is used when
        /// entering Clear or Operate, so outputs start from the device-side values.
        /// </summary>
        private void UpdateItems(InOut inOut)
        {
            ObservableCollectionEx<UIntXViewModel> itemsList = inOut == InOut.In
                ? ProcessImageInItems
                : ProcessImageOutItems;
            DataItem[] dataItems = inOut == InOut.In
                ? DevDesc.InputImage.DataList
                : DevDesc.OutputImage.DataList;

            lock (_lockImages)
            {
                foreach (var imageItem in itemsList)
                {
                    if (imageItem.Register < dataItems.Length)
                    {
                        DataItem dataItem = dataItems[imageItem.Register];

                        ulong value = dataItem.Value;
                        imageItem.Value = value;
                    }
                }
            }
        }

        public FieldbusMonitorViewModel ParentViewModel { get; set; }

        public Brush CyclicColor
        {
            get { return _cyclicColor; }
            set { Set(ref _cyclicColor, value); }
        }

        private Brush _cyclicColor = Brushes.LightGray;

        public string Address { get; set; }
        public string VariantDescription { get; set; }
        public string DataDefinitionVersion { get; }

        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set { Set(ref _isSelected, value); }
        }

        private bool _isActive;
        public bool IsActive
        {
            get { return _isActive; }
            set { Set(ref _isActive, value); }
        }
        private bool _isAvailable;
        public bool IsAvailable
        {
            get { return _isAvailable; }
            set { Set(ref _isAvailable, value); }
        }
        private bool _isDemo;
        public bool IsDemo
        {
            get { return _isDemo; }
            set { Set(ref _isDemo, value); }
        }
        public string AddressAndSerialNumber => $"{Address} - {SerialNumber}";
        public string NameAndAddress => $"{DeviceName} - {Address}";
        public string AddressAndVariant => $"{Address}" + (string.IsNullOrEmpty(VariantDescription) ? "" : $" - {VariantDescription}");

        private string _serialNumber;
        public string SerialNumber
        {
            get { return _serialNumber; }
            set { Set(ref _serialNumber, value); }
        }

        private int _profibusIdentNumber;
        public int ProfibusIdentNumber
        {
            get { return _profibusIdentNumber; }
            set { Set(ref _profibusIdentNumber, value); }
        }

        private int _identCode;
        public int IdentCode
        {
            get { return _identCode; }
            set { Set(ref _identCode, value); }
        }

        private string _deviceTag;
        public string DeviceTag
        {
            get { return _deviceTag; }
            set { Set(ref _deviceTag, value); }
        }

        private string _deviceName;
        public string DeviceName
        {
            get { return _deviceName; }
            set { Set(ref _deviceName, value); }
        }

        private Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType _productType;
        public Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType ProductType
        {
            get { return _productType; }
            // Setting the product type also replaces DeviceName with its display name, which
            // changes NameAndAddress.
            set { Set(ref _productType, value);
                  DeviceName = ProductType.GetDisplayName();
                }
        }

        private string _firmwareVersion;
        public string FirmwareVersion
        {
            get { return _firmwareVersion; }
            set { Set(ref _firmwareVersion, value); }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            // This overload names the property explicitly when raising the change notification.
            set { Set("IsBusy", ref _isBusy, value); }
        }

        private bool _isOutputEnabled = true;
        public bool IsOutputEnabled
        {
            get { return _isOutputEnabled; }
            set { Set(ref _isOutputEnabled, value); }
        }

        private bool _areDevicePropertiesVisible;
        public bool AreDevicePropertiesVisible
        {
            get { return _areDevicePropertiesVisible; }
            set { Set(ref _areDevicePropertiesVisible, value); }
        }

        private Orientation _orientation;
        public Orientation Orientation
        {
            get { return _orientation; }
            set { Set(ref _orientation, value); }
        }

        internal bool IsFound = false;

        internal IDevice FbusDevice;
        public JournalViewModel JournalService { get; set; }
        private Dispatcher _dispatcher;

        private DataDefinitionServiceRenlanix _dataDefinitionService;
        /// <summary>
        /// Reads through FbusDevice on every access, so it always reflects the device's current
        /// description.
        /// </summary>
        internal DeviceDescription DevDesc { get { return FbusDevice.DeviceDescription; } }

        private CancellationTokenSource _cts;

        /// <summary>
        /// Stores identification values and wires device events, but builds no images. PreInit
        /// fills the properties and images afterwards.
        /// </summary>
        public FieldbusMonitorDevice(FieldbusMonitorViewModel parent, IFieldbus fieldbus, IDevice device, Dispatcher dispatcher,
                                     bool isDemo, string adapter, string address, int identCode, int profibusIdentNumber,
                                     string tag, string serialNumber, string firmwareVersion, string dataDefinitionVersion, string deviceValuesString)
        {
            ParentViewModel = parent;
            FbusDevice = device;
            _dispatcher = dispatcher;
            IsDemo = isDemo;
            DeviceTag = tag;
            SerialNumber = serialNumber;
            FirmwareVersion = firmwareVersion;
            Address = address;
            IdentCode = identCode;
            try
            {
                // An ident code that cannot be mapped is ignored, and ProductType keeps its
                // default, so DeviceName is not set from it.
                ProductType = IdentCode.MapToDeviceIdentType().MapToProductType();
            }
            catch
            {
            }
            ProfibusIdentNumber = profibusIdentNumber;
            DataDefinitionVersion = dataDefinitionVersion;
            VariantDescription = device.VariantDescription;
            
            Orientation = Orientation.Vertical;
            // The collections must exist before SetProcessImageOrientation, which assigns them to
            // the slot properties.
            ProcessImageInItems = new ObservableCollectionEx<UIntXViewModel>();
            ProcessImageOutItems = new ObservableCollectionEx<UIntXViewModel>();

            SetProcessImageOrientation();

            RegisterDeviceEvents();
        }

        /// <summary>
        /// Fills properties and builds the images. Errors propagate to the caller unless the parent
        /// is cleaning up, in which case they are swallowed.
        /// </summary>
        public async Task PreInit()
        {
            try
            {
                SetDeviceProperties();
                await CreateAndDisplayProcessImages();
            }
            catch (Exception)
            {
                if (!ParentViewModel.IsCleanupActive) throw;
            }
        }

        /// <summary>
        /// Switches cyclic communication Off (a no-op when already Off), empties both images and
        /// detaches the device event handlers.
        /// </summary>
        public async Task Dispose()
        {
            await ChangeCyclicState(CyclicState.Off);

            ProcessImageInItems.Clear();
            ProcessImageOutItems.Clear();

            UnregisterDeviceEvents();
        }

        /// <summary>
        /// Refreshes the texts of every item in both images under the image lock. The language
        /// argument is not read.
        /// </summary>
        public void SetLanguage(string language)
        {
            lock (_lockImages)
            {
                foreach (var imageItem in ProcessImageInItems)
                {
                    imageItem.UpdateTexts();
                }

                foreach (var imageItem in ProcessImageOutItems)
                {
                    imageItem.UpdateTexts();
                }
            }
        }

        /// <summary>
        /// These handlers keep this object reachable from the device until UnregisterDeviceEvents
        /// runs in Dispose.
        /// </summary>
        private void RegisterDeviceEvents()
        {
            FbusDevice.CyclicStateChangedEvent += OnCyclicStateChangedEvent;
            FbusDevice.MessageReceivedEvent    += OnMessageReceivedEvent;
            FbusDevice.DiscoveredChangedEvent  += OnDiscoveredChangedEvent;
        }

        private void UnregisterDeviceEvents()
        {
            FbusDevice.MessageReceivedEvent   -= OnMessageReceivedEvent;
            FbusDevice.CyclicStateChangedEvent-= OnCyclicStateChangedEvent;
            FbusDevice.DiscoveredChangedEvent -= OnDiscoveredChangedEvent;
        }

        /// <summary>
        /// Only output items get handlers, because only their edits are sent to the device data.
        /// </summary>
        private void RegisterDisplayEvents()
        {
            foreach (var outputItem in ProcessImageOutItems)
            {
                outputItem.ValueChanged += OnProcessImageOutItemValueChanged;
            }
        }

        private void UnregisterDisplayEvents()
        {
            foreach (var outputItem in ProcessImageOutItems)
            {
                outputItem.ValueChanged -= OnProcessImageOutItemValueChanged;
            }
        }

        /// <summary>
        /// Writes a user-edited output value into the output data list. A register outside the list
        /// is journaled as a warning and ignored. The value is cast to ushort, keeping the low 16
        /// bits, so 0x12345 is stored as 0x2345. The journal shows it in hex with at least two
        /// digits.
        /// </summary>
        void OnProcessImageOutItemValueChanged(object sender, EventArgs e)
        {
            UIntXViewModel outputItem = sender as UIntXViewModel;
            var fbusImgDataItems = DevDesc.OutputImage.DataList;
            if (outputItem != null && fbusImgDataItems != null && outputItem.Register >= fbusImgDataItems.Length)
            {
                JournalMsg($"Warning: Output item value change ignored ({DevDesc.Filename}): {outputItem.DataItemToolTip} - size = {fbusImgDataItems.Length}, index = {outputItem.Register}");
            }
            if (outputItem != null)
                if (outputItem.Value.HasValue && fbusImgDataItems != null && outputItem.Register < fbusImgDataItems.Length)
                {
                    var byteValue = (ushort)outputItem.Value.Value;
                    var dataItem = DevDesc.OutputImage.DataList[outputItem.Register];

                    if (dataItem != null)
                    {
                        JournalMsg($"{SoftwareTexts.T_ProgressDialog_Event_390}: {SoftwareTexts.T_Fieldbus_ImageGroup} {dataItem.Index} {dataItem.Name} ({byteValue}) = 0x{byteValue:X2}");

                        // When the helper identifies the item as an alignment device and the item
                        // is at offset 0, the second entry of the parent data list is flagged to
                        // be ignored.
                        if (RotorkAlignmentHelper.IsRotorkAlignmentDevice(dataItem) &&
                            dataItem.Offset == 0
                           )
                        {
                            dataItem.Parent.DataList[1].IgnoreThis = true;
                        }

                        dataItem.Value = byteValue;
                    }
                }
        }

        /// <summary>
        /// Only records availability and refreshes the property table. The polling loop sees the
        /// changed IsAvailable on its next tick and triggers the status recoloring.
        /// </summary>
        void OnDiscoveredChangedEvent(object sender, EventArgs eventArgs)
        {
            IsAvailable = FbusDevice.IsDiscovered;
            SetDeviceProperties();

            DebugWriteLine($"Device Discovered = {IsAvailable}");
        }

        /// <summary>
        /// Applies a cyclic state to the UI. It is called from the device's state event and from
        /// the polling loop when availability changes. Off also finishes communication. Off and
        /// Stop blank all values and allow filters to be edited. Clear and Operate reload the
        /// outputs from device data and lock the filter controls, and Clear additionally disables
        /// the output items.
        /// </summary>
        async void OnCyclicStateChangedEvent(object sender, EventArgs e)
        {
            switch (FbusDevice.CyclicState)
            {
                case CyclicState.Off:
                    await FinishCommunicationAsync();

                    ResetItems(InOut.In);
                    ResetItems(InOut.Out);
                    ParentViewModel.EnableFilterAlterable = true;
                    ParentViewModel.IsFilterAlterable = false;
                    break;
                case CyclicState.Stop:
                    ResetItems(InOut.In);
                    ResetItems(InOut.Out);
                    ParentViewModel.EnableFilterAlterable = true;
                    ParentViewModel.IsFilterAlterable = false;
                    break;
                case CyclicState.Clear:
                    UpdateItems(InOut.Out);
                    ParentViewModel.EnableFilterAlterable = false;
                    ParentViewModel.IsFilterAlterable = true;

                    EnableItems(InOut.Out, false);
                    break;
                case CyclicState.Operate:
                    UpdateItems(InOut.Out);
                    ParentViewModel.EnableFilterAlterable = false;
                    ParentViewModel.IsFilterAlterable = true;
                    break;
            }
            ParentViewModel.UpdateCmdBorders(FbusDevice.CyclicState);

            var cyclicText = FbusDevice.CyclicState.ToString();
            var cyclicColor = FieldbusMonitorViewModel.BrushForStateOff;
            var colorFg = Brushes.Black;
            var ioEnabled = false;
            var isOutAccessible = false;

            // Off keeps the off brush. Any other state while unavailable is red with yellow text.
            // Available states get their own colors. Only Clear and Operate enable the I/O info,
            // and only Operate marks outputs as accessible.
            if (FbusDevice.CyclicState != CyclicState.Off)
            {
                if (IsAvailable)
                {
                    switch (FbusDevice.CyclicState)
                    {
                        case CyclicState.Stop: 
                            cyclicColor = Brushes.Gold;
                            colorFg = Brushes.Blue;
                            break;
                        case CyclicState.Clear:
                            cyclicColor = Brushes.Blue;
                            colorFg = Brushes.Yellow;
                            ioEnabled = true;
                            break;
                        case CyclicState.Operate:
                            cyclicColor = Brushes.Green;
                            colorFg = Brushes.Yellow;
                            ioEnabled = isOutAccessible = true;
                            break;
                    }
                }
                else
                {
                    cyclicColor = Brushes.Red;
                    colorFg = Brushes.Yellow;
                }
            }

            ParentViewModel.CyclicState = FbusDevice.CyclicState;
            ParentViewModel.CyclicText = cyclicText;
            ParentViewModel.CyclicColor = cyclicColor;
            ParentViewModel.ToolbarActiveColor = cyclicColor;
            ParentViewModel.CyclicColorFg = colorFg;
            ParentViewModel.UpdateStateInfoVisiblity(true, ioEnabled, isOutAccessible);

            CyclicColor = cyclicColor;

            // Off, Stop and an unavailable device hide the cyclic counter. Stop while available
            // leaves it to the polling loop, which keeps writing it on every tick.
            if (!ioEnabled && !isOutAccessible)
                ParentViewModel.CyclicCounter = null;

            SetDeviceProperties();

            ParentViewModel.StateHasChanged();

            JournalMsg($"{SoftwareTexts.T_Fieldbus_OperationMode}: {FbusDevice.CyclicState}");
        }

        void OnMessageReceivedEvent(object sender, FieldbusMessageEventArgs e)
        {
            JournalMsg("Device Message Event = " + e.Message);
        }

        /// <summary>
        /// Writes to the debug log and the info log, then hands the journal entry to the UI
        /// dispatcher at ContextIdle priority, so the journal collection is changed only on the
        /// dispatcher thread. When the parent's ignore flag is set, nothing is logged at all.
        /// </summary>
        void JournalMsg(string message, bool isErr = false)
        {
            if (ParentViewModel.IgnoreJournalMsg) return;
            DebugWriteLine(message);
            Log.Info(message);

            _dispatcher.BeginInvoke(new Action(() => {
                if (isErr) JournalService.Items.AddError(message);
                else JournalService.Items.AddMessage(message);
            }), DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Journals the prefixed error, then drains the fieldbus logger's error list into the
        /// journal as "Detail" entries, so one call also reports errors the fieldbus collected
        /// earlier.
        /// </summary>
        void JournalErr(string message)
        {
            string msg = SoftwareTexts.T_Application_Error + ": " + message;
            JournalMsg(msg, true);
            Log.Error(message);

            foreach (LoggerEventArgs log in FbusDevice.Fieldbus.Logger.LogError.GetList())
            {
                JournalMsg("Detail: " + log.Message, true);
                Log.Error(log.Message);
            }
            FbusDevice.Fieldbus.Logger.LogError.Clear(100);
        }

        /// <summary>
        /// Joins the messages of the whole inner-exception chain, e.g. "A --&gt; B --&gt; C".
        /// Because ex is reassigned in the loop, both the type name in the journal text and the
        /// exception passed to Log.Error belong to the innermost exception.
        /// </summary>
        void JournalErr(Exception ex)
        {
            var msg = ex.Message;
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
                msg += " --> " + ex.Message;
            }

            JournalErr(SoftwareTexts.T_ExceptionMessage
                .Replace("$EXCEPTION$", ex.GetType().Name)
                .Replace("$MESSAGE$", msg));

            Log.Error(ex);
        }

        void DebugWriteLine(string msg)
        {
            // Each debug line carries a millisecond-precision time of day, e.g. "[14:03:07.125]".
            IoLogger.Debug($"[{DateTime.Now:HH:mm:ss.fff}] FieldbusMonitorDevice: {msg}");
        }

        protected virtual string GetTargetName() // to set the default document host 'documentHost' for the docking manager
        {
            return "documentHost";
        }

        /// <summary>
        /// The setter discards assigned values, so the target always comes from GetTargetName,
        /// which subclasses may override.
        /// </summary>
        string IMVVMDockingProperties.TargetName
        {
            get { return GetTargetName(); }
            set { }
        }

    }
}
