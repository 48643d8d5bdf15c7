/*
 * Models one field device on a fieldbus adapter and serializes every service the device offers
 * through a request queue that the adapter drains. Public methods wrap their arguments in a Result
 * (or a nested subclass), enqueue it with the Intern* worker that subclasses implement, and await
 * its completion. Cyclic-state changes go through ChangeCyclicStateBaseAsync, which guards against
 * overlapping changes with _stateChangeLock and IsCyclicStateChanging, and stops or restarts
 * adapter discovery around Stop. GetDeviceDescription builds the localized device description from
 * XML once the ident code is valid, and pushes its settings into the fieldbus settings.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Data;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base
{
    /// <summary>
    /// Shared base for device implementations; Init requires the parent adapter's Fieldbus to be a
    /// FieldbusBase, because it reads its FieldbusTypeInstance directly.
    /// </summary>
    public abstract class DeviceBase : IDevice
    {
        private bool _isDiscovered;

        /// <summary>
        /// Result for a state change: NewState is what is requested from the subclass, ChangedState
        /// is the state the device ends up in and is written to CyclicState by
        /// SetAndInvokeCyclicState.
        /// </summary>
        protected class ResultCyclicState : Result
        {
            public CyclicState NewState { get; set; }
            public CyclicState ChangedState { get; set; }

            public ResultCyclicState(object deviceOrFieldbus) : base(deviceOrFieldbus)
            {
            }

            public ResultCyclicState(object deviceOrFieldbus, CyclicState newState) : base(deviceOrFieldbus)
            {
                this.NewState = newState;
                // ChangedState starts as the device's current state, so a subclass that never sets
                // it leaves CyclicState unchanged; with no device it starts as Undefined.
                DeviceBase dev = deviceOrFieldbus as DeviceBase;
                this.ChangedState = ((dev != null) ? dev.CyclicState : CyclicState.Undefined);
            }
        }
        /// <summary>
        /// Carries the header and data strings of an acyclic read or write to the subclass worker.
        /// </summary>
        protected class ResultAcyclicData : Result
        {
            public string ReqHeader { get; set; }
            public string ReqData { get; set; }

            public ResultAcyclicData(object deviceOrFieldbus) : base(deviceOrFieldbus)
            {
            }
        }
        /// <summary>
        /// Names the data object to read or write; the worker fills ResponseData.
        /// </summary>
        protected class ResultDataObject : Result
        {
            public string Identifier { get; set; }

            public ResultDataObject(object deviceOrFieldbus) : base(deviceOrFieldbus)
            {
            }

            public ResultDataObject(object deviceOrFieldbus, string identifier) : base(deviceOrFieldbus)
            {
                this.Identifier = identifier;
            }
        }

        /// <summary>
        /// Pending requests for this device; ClearRequests and SetAndInvokeCyclicState replace the
        /// whole queue instead of draining it.
        /// </summary>
        public ConcurrentQueue<Result> ResultQueue { get; set; } = new ConcurrentQueue<Result>();
        public System.Reflection.Assembly LoadedAssembly;
        public DataDefinition DataDefinition;
        protected System.Reflection.Assembly AssemblyForXml;
        protected bool IsStoppedIntern;
        public object ApiDevice;
        /// <summary>
        /// Shared by all instances, so Ids are 1, 2, 3… in construction order across every device.
        /// </summary>
        private static int _idCounter;

        public bool EnableStartDiscoveryinStopMode { get; set; } = true;
        public int KeepAliveRepetitionRate { get; set; } = -1;
        public int Id { get; internal set; }
        public int IdentCode
        {
            get
            {
                return this.DeviceValues.IdentCode.Number;
            }
        }
        public int VendorIdentCode { get; set; }
        public int FieldbusIdentCode { get; set; }
        public string Address { get; set; }
        public string Name
        {
            get
            {
                return this.DeviceValues?.DeviceType.Value;
            }
        }
        public IAdapter Adapter { get; private set; }
        public IFieldbus Fieldbus
        {
            get
            {
                return this.Adapter?.Fieldbus;
            }
        }
        public DeviceType DeviceType
        {
            get
            {
                // An IdentCode that is not a defined DeviceType value, e.g. one the enum does not
                // list, maps to Unknown instead of an undefined enum value.
                if (!Enum.IsDefined(typeof(DeviceType), this.IdentCode))
                {
                    return DeviceType.Unknown;
                }
                return (DeviceType)this.IdentCode;
            }
        }
        public DeviceValues DeviceValues { get; protected set; }
        public virtual DeviceDescription.DeviceDescription DeviceDescription { get; protected set; }
        public string VariantDescription { get; set; }
        public CyclicState CyclicState { get; set; }
        public virtual bool IsIdentified
        {
            get
            {
                return this.DeviceValues.IdentCode.IsValid;
            }
        }
        public bool IsDescribed
        {
            get
            {
                return this.DeviceDescription != null && this.DeviceDescription.IsValid;
            }
        }
        public bool IsConnected
        {
            get
            {
                // Only Off, Undefined and Stop count as disconnected; every other state, such as
                // AcyclicOnly, accepts requests in AddRequest.
                return this.CyclicState != CyclicState.Off && this.CyclicState != CyclicState.Undefined && this.CyclicState != CyclicState.Stop;
            }
        }
        public bool IsCyclicStateChanging { get; set; }

        public bool IsDiscovered
        {
            get
            {
                return this._isDiscovered;
            }
            set
            {
                // A change made while a state change is running is dropped, not deferred; setting
                // the same value again raises no event.
                if (this._isDiscovered == value || this.IsCyclicStateChanging)
                {
                    return;
                }
                this._isDiscovered = value;
                this.InvokeDiscoveredChangedEvent();
            }
        }
        public bool IsNewDiscovered { get; set; }
        protected virtual bool IsRotorkModbusVariant
        {
            get
            {
                return false;
            }
        }
        protected bool TriggerRotorkClearAndStop { get; set; }
        public bool AddressDoesNotMatch { get; set; }
        public bool IsFoundByDiscovery { get; set; }

        public event EventHandler<KeepAliveEventArgs> KeepAliveEvent;
        public event EventHandler CyclicStateChangedEvent;
        public event EventHandler DiscoveredChangedEvent;
        public event EventHandler<FieldbusMessageEventArgs> MessageReceivedEvent;

        internal Result ActiveResult { get; set; }
        private FieldbusBase _fieldbus;
        private CyclicState _changingState;
        private object _stateChangeLock = new object();
        private byte[] _shadowInImage;
        private byte[] _shadowOutImage;

        #region Abstract/Virtual

        /// <summary>
        /// Called last in GetDeviceDescription, after settings and module configuration have been
        /// applied to the new description.
        /// </summary>
        protected abstract Result InternGetDeviceDescription();
        /// <summary>
        /// Lets the subclass fill the parameters used to locate the description XML before the
        /// fieldbus-specific override runs.
        /// </summary>
        protected abstract void InternGetDeviceDescriptionInfo(DevDescParams devDescParams);
        /// <summary>
        /// Must perform the transition in result.NewState and set result.ChangedState to the state
        /// actually reached.
        /// </summary>
        protected abstract Task InternChangeCyclicStateAsync(ResultCyclicState result);
        public abstract Task InternFlashLeds(Result result);

        protected virtual void InternInitDeviceValues()
        {
            this.DeviceValues = new DeviceValues();
        }
        /// <summary>
        /// Default workers just wait 50 ms and leave the result unchanged; subclasses override the
        /// services they support.
        /// </summary>
        protected virtual async Task InternWriteServiceTelegramAsync(Result result)
        {
            await Task.Delay(50);
        }
        protected virtual async Task InternReadDataObjectAsync(ResultDataObject result)
        {
            await Task.Delay(50);
        }
        protected virtual async Task InternWriteDataObjectAsync(ResultDataObject result)
        {
            await Task.Delay(50);
        }
        protected virtual async Task InternReadAcyclicDataAsync(ResultAcyclicData result)
        {
            await Task.Delay(50);
        }
        protected virtual async Task InternWriteAcyclicDataAsync(ResultAcyclicData result)
        {
            await Task.Delay(50);
        }

        #endregion

        protected void InvokeKeepAliveEvent(KeepAliveEventArgs e)
        {
            // Copies the delegate first so a concurrent unsubscribe cannot null it between the
            // check and the call.
            EventHandler<KeepAliveEventArgs> keepAliveEvent = this.KeepAliveEvent;
            if (keepAliveEvent == null)
            {
                return;
            }
            keepAliveEvent(this, e);
        }

        public Result GetDeviceDescription()
        {
            Result ret = new Result(this);

            // Captured before the old description is cleared so the new one gets the next Id: none
            // gives 0, so the new Id is 1; Id 4 gives 5.
            int ver = (this.DeviceDescription?.Id).GetValueOrDefault();
            try
            {
                if (!this.IsIdentified)
                {
                    // The description depends on the ident code read from the device, so
                    // ReadDeviceValuesAsync must have succeeded first.
                    return ret.AddError(ErrorId.INTERNAL_ERROR_DD, "Device not identified for reading device description");
                }
                // ProductModel 3 or 6 yields 0, which disables the trimming below; any other model
                // limits value lists to 9 entries.
                int parameterPage = (this.DeviceValues.ProductModel.Number == 3 || this.DeviceValues.ProductModel.Number == 6) ? 0 : 9;

                var devDescParams = new DevDescParams(assembly: null, channel: "1");
                this.InternGetDeviceDescriptionInfo(devDescParams);

                // Runs after the subclass hook, so fieldbus- and device-type-specific values
                // override what the subclass filled in.
                FieldbusSpecific.SetDeviceDescriptionInfo(Fieldbus.FieldbusType, this.DeviceType, devDescParams);

                Logger.WriteInfo(this, "Reading Device-Description file: " + devDescParams.ImageFilepath);

                // The old description is cleared before it is replaced; on any exception below,
                // the catch clears the new one as well.
                this.DeviceDescription?.Clear();
                this.DeviceDescription = Client.Modules.Fieldbus.Common.Logic.DeviceDescription.DeviceDescription.ReadXml(devDescParams);
                // Items with a TextId are looked up in Localization; items without one fall back
                // to their TextShadow text.
                this.DeviceDescription.GetTextFunc = (i) => string.IsNullOrEmpty(i.TextId) ? i.TextShadow : Localization.GetText(i.TextId);
                this.DeviceDescription.Id = ver + 1;

                // Full device description -> calculate the entries
                // that should be shown based on the 'parameterPage'
                foreach (DataItem output in DeviceDescription.OutputImage.DataList)
                {
                    // Example: with parameterPage 9, a bit item whose ValueList has 12 entries
                    // keeps only its first 9; lists of 9 or fewer are left as they are.
                    if (output.DisplayType.IsMpv() && parameterPage > 0)
                    {
                        foreach (BitItem notifyItem in output.BitList)
                        {
                            if (notifyItem.ValueList != null && parameterPage < notifyItem.ValueList.Length)
                            {
                                notifyItem.ValueList = notifyItem.ValueList.Take(parameterPage).ToArray();
                            }
                        }
                    }
                }

                // German texts are chosen when the current language code starts with "de", e.g.
                // "de-DE"; every other language gets the default texts.
                this.DeviceDescription.UpdateText(Localization.Language.ToLower().StartsWith("de"));

                // Marks bits whose text is "-" as unused and removes them from their item's mask,
                // for both process images.
                this.HandleNotUsedItems(this.DeviceDescription.InputImage);
                this.HandleNotUsedItems(this.DeviceDescription.OutputImage);

                foreach (SettingItem set in this.DeviceDescription.SettingList)
                {
                    // Stays null for settings without a value list, so Settings.Update gets no
                    // choices for those.
                    System.Collections.Generic.Dictionary<string, string> valList = null;
                    if (set.ValueList != null)
                    {
                        var profPrefix = this.DeviceDescription.Profile.TextIdPrefix;
                        valList = new System.Collections.Generic.Dictionary<string, string>();
                        for (int ln = 0; ln < set.ValueList.Length; ln++)
                        {
                            var item = set.ValueList[ln];
                            Client.Modules.Fieldbus.Common.Logic.DeviceDescription.DeviceDescription.UpdateTextIdent(item, profPrefix);
                            // Dictionary.Add throws on a repeated text; that exception reaches the
                            // catch, which clears the description and records the error.
                            valList.Add(item.Text, item.Value);
                        }
                    }

                    // A reserved setting name forces that entry's TextId onto the setting before
                    // it is used as the key for Settings.Update.
                    if (this._fieldbus.Settings.ReservedNames.ContainsKey(set.Name))
                    {
                        var setting = this._fieldbus.Settings.ReservedNames[set.Name];
                        set.TextId = setting.TextId;
                    }
                    this._fieldbus.Settings.Update(set.TextId, set.Value, valList, null, null);
                }

                // The module configuration is applied to the
                // description.
                DeviceDescription.SetConfiguration(this._fieldbus.Settings.ModuleConfiguration.Value, this._fieldbus.Settings.ModuleConfiguration.ValueList);

                this.InternGetDeviceDescription();
            }
            catch (Exception ex)
            {
                this.DeviceDescription?.Clear();
                ret.AddError(ex);
            }
            return ret.Return(false);
        }

        public void InvokeMessageReceivedEvent(string message)
        {
            // Logged even when no handler is subscribed.
            Logger.WriteInfo(this, $"Device Message: {message}");
            EventHandler<FieldbusMessageEventArgs> messageReceivedEvent = this.MessageReceivedEvent;
            if (messageReceivedEvent == null)
            {
                return;
            }
            messageReceivedEvent(this, new FieldbusMessageEventArgs(message));
        }

        public virtual Task InternReadImportantDataObjects()
        {
            return Task.CompletedTask;
        }

        public DeviceBase(IAdapter parent)
        {
            this.Init(parent);
        }

        public DeviceBase(IAdapter parent, string name, string address, int identCode = 0)
        {
            this.Address = address;
            this.Init(parent);
        }

        private void Init(IAdapter parent)
        {
            this.Id = ++_idCounter;
            this.Adapter = parent;
            // Cached as FieldbusBase because GetDeviceDescription needs its Settings, which
            // IFieldbus does not expose here.
            this._fieldbus = (this.Fieldbus as FieldbusBase);
            this.LoadedAssembly = (this.Fieldbus as FieldbusBase).FieldbusTypeInstance.LoadedAssembly;
            this.AssemblyForXml = this.LoadedAssembly;
            this.DataDefinition = new DataDefinition();

            // Virtual call from the constructor: an override runs before the derived constructor
            // body, so it must not rely on derived fields.
            this.InternInitDeviceValues();

            Logger.WriteInfo(this, "Device created: " + this.Name + ", " + this.Address);
        }

        public void LogWriteImage(bool isInput)
        {
            // Requires a loaded DeviceDescription; input and output images are logged separately
            // under the prefix "I" or "O".
            DeviceDescription.ProcessImage image = (isInput) ? this.DeviceDescription.InputImage : this.DeviceDescription.OutputImage;
            string imageType = (isInput) ? "I" : "O";

            var write = Fieldbus.Logger.EnableLogFullData;
            if (!write)
            {
                // Each image is compared with its own shadow copy, so inputs and outputs never
                // suppress each other; the helper's result decides whether the image is logged.
                if (isInput)
                    write = ValueHelper.UpdateArrayIfChanged(image.Image, ref this._shadowInImage);
                else
                    write = ValueHelper.UpdateArrayIfChanged(image.Image, ref this._shadowOutImage);
            }

            if (write)
            {
                // Logs the image bytes in hex with the update counter padded to width 5, e.g. "I (
                // 12): 01-00-FF".
                string msg = $"{imageType} ({image.UpdateCounter,5}): {BitConverter.ToString(image.Image)}";
                Logger.WriteData(this, msg);
            }
        }

        public async Task<Result> ChangeCyclicStateAsync(CyclicState newState)
        {
            // A device whose address does not match gets an empty result with no error and no
            // state change.
            if (this.AddressDoesNotMatch)
            {
                return new ResultCyclicState(this);
            }

            Result ret = new ResultCyclicState(this, newState);
            return await ExecuteAsync.Call(this, ret, ChangeCyclicStateBaseAsync);
        }

        public Result ChangeCyclicState(CyclicState newState)
        {
            // Blocking wrapper; running the async call on the thread pool lets it complete without
            // needing the caller's context.
            return Task.Run(() => ChangeCyclicStateAsync(newState)).GetAwaiter().GetResult();
        }

        internal async Task InternReadDeviceValuesAsync(Result result)
        {
            // Saved so the flag can be restored at the end, after exceptions are disabled for the
            // reads.
            var values = this.DeviceValues;
            bool savedEnableException = this.Fieldbus.EnableExceptions;
            CyclicState savedState = this.CyclicState;
            if (this.AddressDoesNotMatch)
            {
                return;
            }

            // Values can only be read acyclically, so a stopped or off device is first switched to
            // AcyclicOnly; afterwards only an original Off is switched back.
            if (this.CyclicState == CyclicState.Off || this.CyclicState == CyclicState.Stop)
            {
                await this.ChangeCyclicStateBaseAsync(CyclicState.AcyclicOnly);
            }
            // Covers both a failed switch and any state other than AcyclicOnly, e.g. Operate; the
            // method then returns without reading.
            if (this.CyclicState != CyclicState.AcyclicOnly)
            {
                Logger.WriteInfo(this, "Can't get into acyclic mode");
                return;
            }

            try
            {
                Logger.WriteInfo(this, "Reading Device Values:");
                this.Fieldbus.EnableExceptions = false;

                var resDobj = new ResultDataObject(this);
                // One ResultDataObject is reused for every read; the helper resets its errors and
                // response each time.
                foreach (var value in values.Items)
                {
                    // Only values not yet valid and with a parameter id of at least 1 are read,
                    // under the identifier "PRM_" plus the id, e.g. PrmId 12 reads "PRM_12".
                    if (!value.IsValid && value.PrmId >= 1)
                    {
                        bool readOk = await this.ReadDataObjectAsync(result, resDobj, "PRM_" + value.PrmId);
                        if (readOk)
                        {
                            value.Set(resDobj.ResponseData);
                            continue;
                        }
                        if (result.HasError && value.PrmId == 3633)
                        {
                            value.Value = "0"; // Set 'FALSE' or 'DEFAULT' to prohibit. (As default value of Prm 3633)
                        }
                    }
                }
                foreach (var value in values.Items)
                {
                    Logger.WriteInfo(this, (value.IsValid ? "ok" : "--") + " " + value.Name + " = " + value.Value);
                }
                // Failed single reads are logged above but do not fail the overall result; only
                // the description step and exceptions add errors afterwards.
                result.ClearErrors();

                if (this.Fieldbus.EnableAutoGetDeviceDescription)
                {
                    result.UpdateBy(this.GetDeviceDescription());
                }
            }
            catch (Exception ex)
            {
                result.AddError(ex);
            }

            if (savedState == CyclicState.Off)
            {
                await this.ChangeCyclicStateBaseAsync(CyclicState.Off);
            }
            this.Fieldbus.EnableExceptions = savedEnableException;
        }
        public async Task<Result> ReadDeviceValuesAsync()
        {
            Result ret = new Result(this);
            if (this.AddressDoesNotMatch)
            {
                return ret;
            }

            // Queued like every other request; -1 is passed as the wait timeout to
            // ReturnWhenFinished.
            ret = await this.ExecuteRequest(ret, this.InternReadDeviceValuesAsync, -1);

            return ret;
        }

        public async Task<Result> WriteServiceTelegramAsync(byte[] requestData, int msTimeout = -1)
        {
            Result ret = new Result(this);
            if (this.AddressDoesNotMatch)
            {
                return ret;
            }
            ret.RequestData = requestData;
            return await ExecuteRequest(ret, InternWriteServiceTelegramAsync, msTimeout);
        }
        /// <summary>
        /// With no result given, ChangedState is preset to newState, so internal callers report the
        /// target as reached unless the subclass or an exception changes it; with a result given,
        /// the target comes from result.NewState.
        /// </summary>
        protected async Task<DeviceBase.ResultCyclicState> ChangeCyclicStateBaseAsync(CyclicState newState, DeviceBase.ResultCyclicState result = null)
        {
            if (result == null)
            {
                result = new ResultCyclicState(this, newState)
                {
                    ChangedState = newState
                };
            }
            else
            {
                newState = result.NewState;
            }
            if (this.AddressDoesNotMatch)
            {
                return result;
            }

            Logger.WriteInfo(this, $"State changing from '{this.CyclicState}' to '{newState}'");

            // Polls every 100 ms until the running change finishes; the lock below re-checks
            // because another caller may have started a change in the meantime.
            if (this.IsCyclicStateChanging)
            {
                // Wait before proceeding
                await Task.Run(async () =>
                {
                    Logger.WriteInfo(this, $"Waiting for state change to '{_changingState}' to finish before changing to '{newState}'");
                    while (this.IsCyclicStateChanging)
                    {
                        await Task.Delay(100);
                    }
                });
            }

            lock (_stateChangeLock)
            {
                if (this.IsCyclicStateChanging)
                {
                    // A second request for the same target while it is still in progress succeeds
                    // without doing anything; any other target gets a CYCLIC_STATE_CHANGING error.
                    if (newState == _changingState)
                    {
                        // 'newState' is the same as 'changingState'. Just return.
                        return result;
                    }
                    result.ChangedState = _changingState;
                    result.AddError(ErrorId.CYCLIC_STATE_CHANGING, $"State changing from '{this.CyclicState}' to '{newState}', but state is already changing in {_changingState}.");
                    return result;
                }
                _changingState = newState;
                // A device that was never switched is treated as Off, so a request for Off from
                // Undefined returns here without calling the subclass.
                if (this.CyclicState == CyclicState.Undefined)
                {
                    this.CyclicState = CyclicState.Off;
                }
                // No change needed: returns before IsCyclicStateChanging is set, so no event is
                // raised.
                if (this.CyclicState == newState)
                {
                    return result;
                }
                this.IsCyclicStateChanging = true;
            }

            // Stop the adapter from discovering while we're changing the device state
            if (this.CyclicState == CyclicState.Stop && this.Adapter.IsDiscovering)
            {
                try
                {
                    (this.Adapter as AdapterBase).StopDeviceDiscovery(true);
                }
                catch
                {
                    this.IsCyclicStateChanging = false;
                    result.ChangedState = this.CyclicState;
                    result.AddError(ErrorId.INTERNAL_ERROR_FB, "Error while stopping device discovery");
                    return result;
                }
            }

            // Pending requests and the active one are cancelled before going offline.
            if (newState == CyclicState.Off)
            {
                this.ClearRequests();
                this.ClearAndStopIfRotork();
            }

            // With discovery allowed in Stop mode, the subclass is asked for Off instead; the
            // block below turns a reached Off back into Stop.
            if (newState == CyclicState.Stop && this.EnableStartDiscoveryinStopMode)
            {
                this.ClearRequests();
                result.NewState = CyclicState.Off;
                ClearAndStopIfRotork();
            }
            else if (newState == CyclicState.Operate || newState == CyclicState.Clear)
            {
                // Outputs are zeroed before entering Operate or Clear, unless the variant handling
                // already cleared them.
                if (!ClearAndStopIfRotork())
                {
                    this.DeviceDescription.OutputImage.ClearImage();
                }
                this.IsStoppedIntern = false;
            }

            try
            {
                await this.InternChangeCyclicStateAsync(result);
            }
            catch (Exception ex)
            {
                // On an exception the device is reported as staying in its current state.
                result.ChangedState = this.CyclicState;
                result.AddError(ErrorId.INTERNAL_ERROR_FB, ex.Message);
            }

            // Example: Operate to Stop with the flag set sends Off to the subclass; if it reports
            // Off, discovery restarts and both states become Stop.
            if (newState == CyclicState.Stop && result.ChangedState == CyclicState.Off && this.EnableStartDiscoveryinStopMode)
            {
                // Restart the discovery once the device has been switched off for the stop mode
                this.Adapter.StartDeviceDiscovery(true);
                result.NewState = CyclicState.Stop;
                result.ChangedState = CyclicState.Stop;
            }

            // Always reached after the lock section, so IsCyclicStateChanging is reset and the
            // event fires even after an error.
            SetAndInvokeCyclicState(result);
            return result;
        }

        public async Task<Result> ReadDataObjectAsync(string identifier)
        {
            var ret = new ResultDataObject(this);
            if (this.AddressDoesNotMatch)
            {
                return ret;
            }
            ret.Identifier = identifier;
            // An unknown identifier returns the setup error without queuing anything.
            if (!ret.SetDataObject(this, identifier, null))
            {
                return ret.Return(false);
            }
            // Cleared so the old value is not shown while the read is pending.
            ret.DataObject.Value = null;
            return await this.ExecuteRequest(ret, this.ReadDataObjectAsync, -1);
        }
        public async Task<Result> WriteDataObjectAsync(string identifier, string value)
        {
            var ret = new ResultDataObject(this);
            if (this.AddressDoesNotMatch)
            {
                return ret;
            }
            ret.Identifier = identifier;
            if (!ret.SetDataObject(this, identifier, value))
            {
                return ret.Return(false);
            }
            return await this.ExecuteRequest(ret, this.WriteDataObjectAsync, -1);
        }
        /// <summary>
        /// Sends raw bytes via RequestData; the data object is set up without a string value.
        /// </summary>
        public async Task<Result> WriteDataObjectAsync(string identifier, byte[] data)
        {
            var ret = new ResultDataObject(this);
            if (this.AddressDoesNotMatch)
            {
                return ret;
            }
            ret.Identifier = identifier;
            ret.RequestData = data;
            if (!ret.SetDataObject(this, identifier, null))
            {
                return ret.Return(false);
            }
            return await this.ExecuteRequest(ret, this.WriteDataObjectAsync, -1);
        }

        /// <summary>
        /// Helper for subclass workers: false with a FIELDBUS_NO_CONNECTION error when the device
        /// is Off, Stop or Undefined.
        /// </summary>
        protected bool CheckForConnection(out Result result)
        {
            result = new Result(this);
            if (this.IsConnected)
            {
                return true;
            }
            result.AddError(ErrorId.FIELDBUS_NO_CONNECTION, "Not connected to execute service");
            return false;
        }
        /// <summary>
        /// Reads one object directly, not through the queue, so it can be used from a worker that
        /// is already running; it returns whether merging resDobj into result left it without
        /// errors.
        /// </summary>
        protected async Task<bool> ReadDataObjectAsync(Result result, ResultDataObject resDobj, string identifier)
        {
            if (this.AddressDoesNotMatch)
            {
                return false;
            }

            resDobj.ClearErrors();
            resDobj.Identifier = identifier;
            resDobj.ResponseData = null;

            Logger.WriteInfo(this, "=> Identifier = " + resDobj.Identifier);
            // Resolves to the private Result overload, which calls the worker and updates the data
            // object.
            await this.ReadDataObjectAsync(resDobj);

            return result.UpdateBy(resDobj);
        }

        public async Task<Result> ReadAcyclicDataAsync(string header, string data)
        {
            var ret = new ResultAcyclicData(this);
            if (this.AddressDoesNotMatch)
            {
                return ret;
            }

            ret.ReqHeader = header;
            ret.ReqData = data;
            return await this.ExecuteRequest(ret, this.InternReadAcyclicDataAsync, -1);
        }
        public async Task<Result> WriteAcyclicDataAsync(string header, string data)
        {
            var ret = new ResultAcyclicData(this);
            if (this.AddressDoesNotMatch)
            {
                return ret;
            }
            ret.ReqHeader = header;
            ret.ReqData = data;
            return await this.ExecuteRequest(ret, this.InternWriteAcyclicDataAsync, -1);

        }
        public virtual async Task<Result> FlashLedsAsync()
        {
            // A ResultAcyclicData is used only as the container; FlashLedsAsync sets no header or
            // data.
            Result ret = new ResultAcyclicData(this);
            if (this.AddressDoesNotMatch)
            {
                return ret;
            }
            ret = await this.ExecuteRequest(ret, this.InternFlashLeds, -1);
            return ret;
        }

        public virtual void Dispose()
        {
            this.ClearRequests();
            if (!this.AddressDoesNotMatch)
            {
                try
                {
                    // Calls the single-Result overload, which takes Off from the result's
                    // NewState; the returned task is not awaited here.
                    this.ChangeCyclicStateBaseAsync(new ResultCyclicState(this, CyclicState.Off));
                }
                catch (Exception) { }
            }
            Logger.WriteInfo(this, $"Device disposed: {this.Name}");
        }

        /// <summary>
        /// msTimeout 0 queues the request and returns at once; other values are passed to
        /// ReturnWhenFinished as the wait limit.
        /// </summary>
        private async Task<Result> ExecuteRequest(Result result, Func<Result, Task> requestFunction, int msTimeout = -1)
        {
            // The calling function is blocked until the request function is finished.
            this.AddRequest(result, requestFunction);
            if (msTimeout == 0)
            {
                return result.Return(false);
            }
            return await ExecuteAsync.Call(this, () => result.ReturnWhenFinished(msTimeout));
        }

        /// <summary>
        /// Adds a request to the client queue.
        /// </summary>
        /// <param name="result"></param>
        /// <param name="requestFunction"></param>
        protected void AddRequest(Result result, Func<Result, Task> requestFunction)
        {
            // StartTime and IsFinished are reset so the result can be reused for a new request.
            result.RequestFunction = requestFunction;
            result.IsFinished = false;
            result.StartTime = DateTime.Now;
            // When disconnected the request is never queued; it is finished at once with a
            // FIELDBUS_NO_CONNECTION error.
            if (this.IsConnected)
            {
                this.ResultQueue.Enqueue(result);
                (this.Adapter as AdapterBase).HandleRequests();
                return;
            }
            result.AddError(ErrorId.FIELDBUS_NO_CONNECTION, "No Transmission");
            result.IsFinished = true;
        }

        protected void ClearRequests()
        {
            // Replaces the queue rather than dequeuing; a request already taken by the adapter is
            // cancelled through ActiveResult.
            if (!this.ResultQueue.IsEmpty)
            {
                this.ResultQueue = new ConcurrentQueue<Result>();
            }
            this.ActiveResult?.Cancel(message: "");
            this.ActiveResult = null;
        }

        private void SetAndInvokeCyclicState(ResultCyclicState result)
        {
            Logger.WriteInfo(this, $"Cyclic State changed: {this.CyclicState} -> {result.ChangedState}");
            lock (this._stateChangeLock)
            {
                // State and changing flag are updated together under the lock that
                // ChangeCyclicStateBaseAsync uses to check them.
                this.CyclicState = result.ChangedState;
                this.IsCyclicStateChanging = false;
            }
            try
            {
                this.CyclicStateChangedEvent?.Invoke(this, EventArgs.Empty);

                // After going offline, queued requests are dropped and the adapter is told to
                // handle requests again, so it moves on from this device.
                if (!this.IsConnected)
                {
                    if (!this.ResultQueue.IsEmpty)
                    {
                        this.ResultQueue = new ConcurrentQueue<Result>();
                    }
                    this.ActiveResult = null;
                    (this.Adapter as AdapterBase).HandleRequests();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from event handlers or the adapter end up in the state-change result
                // instead of being thrown.
                result.AddError(ErrorId.INTERNAL_ERROR_FB, ex.Message);
            }
        }

        private void InvokeDiscoveredChangedEvent()
        {
            Logger.WriteInfo(this, $"Device Discovery status changed to '{this.IsDiscovered}': {this.Name} ({this.Address}) // State = {this.CyclicState}, Discovering = {this.Adapter.IsDiscovering}, changing = {IsCyclicStateChanging}");
            this.DiscoveredChangedEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Entry point used with queued results: Undefined is only a placeholder, because a
        /// non-null result makes the target come from result.NewState.
        /// </summary>
        private async Task ChangeCyclicStateBaseAsync(Result resultBase)
        {
            ResultCyclicState result = resultBase as ResultCyclicState;
            await ChangeCyclicStateBaseAsync(CyclicState.Undefined, result);
        }

        private async Task ReadDataObjectAsync(Result result)
        {
            await InternReadDataObjectAsync(result as ResultDataObject);

            if (result.DataObject != null)
            {
                // A failed read leaves the data object invalid with an empty byte array instead of
                // the previous value.
                if (result.HasError)
                {
                    result.DataObject.ValueArray = Array.Empty<byte>();
                    result.DataObject.IsValid = false;
                }
                else
                {
                    result.DataObject.ValueArray = result.ResponseData;
                    result.DataObject.IsValid = true;
                    string msg = "I (" + result.DataObject.Identifier + "): " + result.DataObject.Value + ", " + result.DataObject.ValueArrayString;
                    Logger.WriteData(this, msg);
                }
            }
        }

        private async Task WriteDataObjectAsync(Result result)
        {
            await InternWriteDataObjectAsync(result as ResultDataObject);
            // Only a successful write marks the data object valid and logs the response; without a
            // data object only the response is logged.
            if (!result.HasError)
            {
                if (result.DataObject != null)
                {
                    result.DataObject.IsValid = true;
                    string msg = "I (" + result.DataObject.Identifier + "): " + result.DataObject.Value + ", " + result.ResponseDataString;
                    Logger.WriteData(this, msg);
                }
                else
                {
                    string msg = "I (): " + result.ResponseDataString;
                    Logger.WriteData(this, msg);
                }
            }
        }

        private async Task InternReadAcyclicDataAsync(Result result)
        {
            await InternReadAcyclicDataAsync(result as ResultAcyclicData);
        }

        private async Task InternWriteAcyclicDataAsync(Result result)
        {
            await InternWriteAcyclicDataAsync(result as ResultAcyclicData);
        }

        /// <summary>
        /// Example: a "-" bit at Offset 3 clears bit 3 of its parent's mask, so 0xFFFF becomes
        /// 0xFFF7.
        /// </summary>
        private void HandleNotUsedItems(ProcessImage image)
        {
            foreach (DataItem item in image.DataList)
            {
                foreach (BitItem bi in item.BitList)
                {
                    bi.IsNotUsed = bi.Text == "-";
                    if (bi.IsNotUsed)
                    {
                        bi.Parent.Mask &= (ushort)(~(1 << bi.Offset));
                    }
                }
            }
        }

        /// <summary>
        /// For the subclass variant flag (false in this class): ignores the second output data
        /// item, sets the trigger flag and calls ClearBytes(0, 1) on the output image, and returns
        /// true so callers skip the full ClearImage.
        /// </summary>
        private bool ClearAndStopIfRotork()
        {
            if (IsRotorkModbusVariant)
            {
                this.DeviceDescription.OutputImage.DataList[1].IgnoreThis = true;
                this.TriggerRotorkClearAndStop = true;
                this.DeviceDescription.OutputImage.ClearBytes(0, 1);
                return true;
            }
            return false;
        }
    }
}
