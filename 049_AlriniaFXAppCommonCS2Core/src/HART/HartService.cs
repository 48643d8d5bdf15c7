/*
 * Wraps the shared HartApi singleton to connect to a device over a COM port, and holds the data
 * definition plus the input and output process data images for that device. Create, CreateBase and
 * CreateAsync build an instance and run Init, which loads a data definition for a product chosen
 * by device ident type or by name and builds both images; failures are stored in ErrorException
 * instead of being thrown. ConnectAsync subscribes to HartApi events, connects, then waits on
 * _backendSync until HartApi_ConnectionCompletedEvent has read the device type, reloaded the
 * definition for it and rebuilt the images and lists. CloseConnectionAsync and the disconnection
 * handler end the connection and reset the connection state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.FX.App.Common.CS2.Core.HART
{
    public class HartService
    {

        /// <summary>
        /// Replaced in CreateDataDefinitionService by the type derived from the ident type or from
        /// the product name.
        /// </summary>
        public ProductType ProductType { get; set; } = ProductType.Bus;
        
        public HartImage InputImage { get; set; }
        public HartImage OutputImage { get; set; }
        /// <summary>
        /// Set by CreateBase when Init throws, and by the connection handler when device setup
        /// throws; in the latter case ConnectAsync still returns true, so callers read this
        /// property to see the failure.
        /// </summary>
        public Exception ErrorException { get; set; }
        
        /// <summary>
        /// Every HartService uses the same HartApi instance, so the connection and its state are
        /// shared by all instances.
        /// </summary>
        private static HartApi HartApi => HartApi.Instance;
        
        private readonly UserInfoManager _userInfoManager = new UserInfoManager(1);

        public DeviceIdentType DeviceIdentType { get; set; }
        public ProductVariant ProductVariant { get; set; }
        public DataDefinitionServiceRenlanix DataDefinitionService { get; set; }
        public bool IsConnected { get; set; }
        public IList<DataObjectRenlanix> ParameterList { get; set; }
        public IList<DataObjectRenlanix> ProcDataList { get; set; }

        public static bool Create(out HartService hartService, DeviceIdentType identType,
            DataDefinitionServiceRenlanix dataDefinitionService = null)
        {
            // Non-async version
            return CreateBase(out hartService, identType, dataDefinitionService:dataDefinitionService);
        }
        public static bool Create(out HartService hartService, string productName,
            DataDefinitionServiceRenlanix dataDefinitionService = null)
        {
            // Non-async version
            return CreateBase(out hartService, productName:productName, dataDefinitionService:dataDefinitionService);
        }
        
        /// <summary>
        /// When identType is null, productName decides the product. The instance is handed out
        /// through the out parameter even on failure, with ErrorException holding the exception and
        /// false returned.
        /// </summary>
        private static bool CreateBase(out HartService hartService, DeviceIdentType? identType = null,
            string productName = null,
            DataDefinitionServiceRenlanix dataDefinitionService = null)
        {
            hartService = new HartService();
            try
            {
                hartService.Init(identType, productName, dataDefinitionService);
                return true;
            }
            catch (Exception ex)
            {
                hartService.ErrorException = ex;
                return false;
            }
        }
        
        /// <summary>
        /// The bool from Create is discarded, so a failed Init still yields a non-null service
        /// whose ErrorException is set.
        /// </summary>
        public static async Task<HartService> CreateAsync(DeviceIdentType identType,
            DataDefinitionServiceRenlanix dataDefinitionService = null)
        {
            HartService hartService = null;
            // Create instance synchronously in task
            await Task.Run(() => Create(out hartService, identType, dataDefinitionService));
            return hartService;
        }

        
        // ------------------------------- Public Methods -----------------------------

        public async Task DisonnectAsync()
        {
            WriteLog(SoftwareTexts.T_HART_Disconnect_4486 + @"...");
            await CloseConnectionAsync();
            // Cleared here after the disconnect returns; the disconnection handler also clears it
            // when HartApi raises its event.
            IsConnected = false;
        }

        public bool Connect(int comPort, byte deviceAddress, byte retries = 2)
        {
            // Blocks the calling thread until the async connect has finished, including the wait
            // for device setup.
            return ConnectAsync(comPort, deviceAddress, retries).GetAwaiter().GetResult();
        }

        public async Task<bool> ConnectAsync(int comPort, byte deviceAddress, byte retries = 2)
        {

            var res = Result.ServiceComError;

            // Returns at once if the shared HartApi is already connected, without resetting
            // _backendSync or subscribing the handlers.
            if (HartApi.IsConnected)
            {
                return true;
            }

            WriteLog(SoftwareTexts.T_ToolStrip_Connect_38 + @"...");
            // Resetting makes the event non-signalled, so the WaitOne below blocks until the
            // connection handler calls Set.
            _backendSync.Reset();

            // Each handler is removed before it is added so that repeated connects do not
            // subscribe it twice and run it twice per event.
            HartApi.ConnectionCompletedEvent -= HartApi_ConnectionCompletedEvent;
            HartApi.ConnectionCompletedEvent += HartApi_ConnectionCompletedEvent;
            HartApi.CommandCompletedEvent -= HartApi_CommandCompletedEvent;
            HartApi.CommandCompletedEvent += HartApi_CommandCompletedEvent;
            HartApi.RequestDataObjectUpdateEvent -= HartApi_RequestDataObjectStringsEvent;
            HartApi.RequestDataObjectUpdateEvent += HartApi_RequestDataObjectStringsEvent;

            await Task.Run(async () => { res = await HartApi.ConnectAsync(comPort, deviceAddress, retries); });
            // A failed connect returns false before the wait for device setup.
            if (res != Result.Ok)
            {
                return false;
            }

            // Waits on a pool thread until HartApi_ConnectionCompletedEvent has finished reading
            // the device type and rebuilding the data definition, images and lists, has recorded
            // an error, or has reported a failed connection.
            await Task.Run(() => { _backendSync.WaitOne(); });

            WriteLog(@"==> Verbindungswechsel beendet");
            return true;
        }

        // -------------------------------- Private Methods ----------------------------

        /// <summary>
        /// Maps a product name (the ProductType name, any case) to its product type; a name that
        /// is no product type gives Unknown. The name carries no generation, so it stays null.
        /// </summary>
        private static void MapToProductType(string productName, out ProductType productType, out int? generation)
        {
            generation = null;
            // Enum.TryParse also accepts numeric strings such as "2", so the int.TryParse check
            // sends any purely numeric name to Unknown as well; e.g. " bus " trims and parses
            // case-insensitively to ProductType.Bus.
            if (!Enum.TryParse(productName?.Trim(), true, out productType) || int.TryParse(productName, out _))
            {
                productType = ProductType.Unknown;
            }
        }

        private void CreateDataDefinitionService(DeviceIdentType? identType = null, string productName = null, DataDefinitionServiceRenlanix dataDefinitionService = null)
        {
            // A supplied service is kept; otherwise this default one only fills the property until
            // it is replaced below by one built for the product variant.
            DataDefinitionService = dataDefinitionService ?? new DataDefinitionServiceRenlanix(userInfoManager: _userInfoManager);

            //Get product variant by device ident type
            if (identType != null)
            {
                DeviceIdentType = identType.Value;
                ProductVariant = DeviceIdentType.MapToProductVariant();
                ProductType = DeviceIdentType.MapToProductType();
            }
            else
            {
                DeviceIdentType = (DeviceIdentType)(-1); //Unknown
                MapToProductType(productName, out var productType, out var generation);
                ProductVariant = new ProductVariant(productType, generation);
                ProductType = productType;
            }
            
            if (dataDefinitionService == null)
            {
                DataDefinitionService = new DataDefinitionServiceRenlanix(ProductVariant.ProductType, ProductVariant.Variant, _userInfoManager);
            }

            //Load complete data definition from embedded stream provider synchronous because this method is not async
            var dataDefinitionStreamProvider = new Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider.ResourceStreamProviderDataDefinition(ProductType, null);
            // Loads the definition for ProductType synchronously by waiting on the task, also for
            // a supplied service; a load failure surfaces as an exception that CreateBase stores
            // in ErrorException.
            DataDefinitionService.LoadFromStreamProviderAsync(dataDefinitionStreamProvider).Wait();
        }

        /// <summary>
        /// Setup
        /// </summary>
        private void Init(DeviceIdentType? identType = null, string productName = null, DataDefinitionServiceRenlanix dataDefinitionService = null)
        {

            // Must come first, because the process data objects below are read from the loaded
            // definition.
            CreateDataDefinitionService(identType, productName, dataDefinitionService);

            //Liste aller PRZ-Variablen aus der Datendefinition holen
            var dataObjects = DataDefinitionService.DataObjectRepositoryRenlanix.GetAllRenlanix(Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType.PZD);
            var pwInSignA = HartDefTypes.GetListOfPbInSign(DataDefinitionService);

            // Now go through pwInSignA and create a DataObject for each element
            foreach (var pbInSign in pwInSignA)
            {
                pbInSign.ProcData = new DataObject(pbInSign.PrzId);
                HartDefTypes.FillDataObject(pbInSign.ProcData, DataDefinitionService);
                var dataObject = dataObjects.FirstOrDefault(x => x.ID.Equals(pbInSign.PrzId));
                if (dataObject != null)
                {
                    // The PZD object name, with leading '?' characters trimmed, becomes the
                    // description of each process data entry whose ID matches; entries without a
                    // match keep what FillDataObject set.
                    pbInSign.ProcData.Description = dataObject.Name.TrimStart('?');
                }
            }

            HartDefTypes.UpdateListOfPbInSign(pwInSignA);

            //                                 0           1             2      3       4     5     6
            var inputParas = HartDefTypes.GetInputParas(pwInSignA);
                                                 //    0     1          2     3        4     5     6
            var _outputParas = new List<string[]> { { new string[] { "bit8", "Byte 1", "0", "PZD_727", "PZD_726", "PZD_728", "PZD_729", "T_HART_NotUsed_4491", "T_HART_NotUsed_4491", "T_HART_NotUsed_4491", "T_HART_NotUsed_4491" } },
                                                    { new string[] { "byte1", "Byte 2",  "1", "PZD_463", "0",      "100",  "0" } },
                                                    { new string[] { "byte1", "Byte 3/4","2", "PZD_734", "0",      "1000", "1" } },
                                                    { new string[] { "bit8", "Byte 5",   "3", "PZD_192", "PZD_724", "PZD_725", "T_HART_NotUsed_4491", "T_HART_NotUsed_4491", "T_HART_NotUsed_4491", "PZD_188", "PZD_639" } } };
            //                                   0     1          2     3       4    5       6
            //
            InputImage =  new HartImage(inputParas);
            // The output image comes from a fixed table in the layout HartImage expects. Byte 1
            // and Byte 5 are bit fields, Byte 2 runs 0 to 100 without decimals, and Byte 3/4 runs
            // 0 to 1000 with one decimal, which HartImage turns into 0 to 100.
            OutputImage = new HartImage(_outputParas);
            
        }
        
        /// <summary>
        /// Runs as async void on the HartApi event and unsubscribes itself first, so it handles one
        /// connection completion per ConnectAsync. Every path ends in _backendSync.Set so that the
        /// waiting ConnectAsync resumes.
        /// </summary>
        private async void HartApi_ConnectionCompletedEvent(object sender, HartCoreEventArgs e)
        {
            var sb = new StringBuilder();
            HartApi.ConnectionCompletedEvent -= HartApi_ConnectionCompletedEvent;

            var connectionInfo = HartApi.ConnectionInfo;
            
            if (connectionInfo.Result == Result.Ok && connectionInfo.Status == ConnectionStatus.IsConnected)
            {
                sb.Append(SoftwareTexts.T_HartMainViewModel_ConnectionEstablishedWith + @" ");
                sb.Append($@"Manufactory-ID: {connectionInfo.ManufacturerId}, Device-ID: {connectionInfo.DeviceId} ");
                
                await Task.Run(async () =>
                {
                  try
                  {
                    // Reads PRM_2761 from the device; its ValueString selects which data
                    // definition to load from the resources, into a new service built with the
                    // default product type.
                    var deviceType = await ReadDataObjectAsync("PRM_2761"); // Typenbezeichnung

                    //get product variant by PRM_2761 value
                    var dataDefinitionStreamProvider = new Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider.ResourceStreamProviderDataDefinition(default(ProductType));
                    
                    DataDefinitionService = new DataDefinitionServiceRenlanix(default(ProductType), userInfoManager: _userInfoManager);
                    await DataDefinitionService.LoadFromStreamProviderAsync(dataDefinitionStreamProvider, deviceType.ValueString);

                    // Order matters: the images are rebuilt first, then the parameter and process
                    // data lists are taken from the newly loaded service.
                    await SetupProcDataDataDef();
                    await SetupDataObjects();
                    
                    _backendSync.Set();
                  }
                  catch (Exception ex)
                  {
                    // The exception is kept and the event is still set, so ConnectAsync is
                    // released instead of waiting forever.
                    ErrorException = ex;
                    _backendSync.Set();
                  }
                });

                // Set after the setup task ends, whether it succeeded or stored an exception.
                IsConnected = true;
            }
            else
            {
                sb.Append($@"{SoftwareTexts.T_HartMainViewModel_NoConnectionEstablished}: {e.Result}");
                // Without this Set, ConnectAsync would block on WaitOne after a failed connection
                // report.
                _backendSync.Set();
            }
            WriteLog($@"{sb}");
        }

        private void HartApi_DisconnectionCompletedEvent(object sender, HartCoreEventArgs e)
        {
            // Detaches itself and the command handler; ConnectAsync adds the command handler again
            // on the next connect.
            HartApi.DisconnectionCompletedEvent -= HartApi_DisconnectionCompletedEvent;
            HartApi.CommandCompletedEvent -= HartApi_CommandCompletedEvent;
            IsConnected = false;
            WriteLog(@"HART-Verbindung wurde getrennt");
        }
        
        private async void HartApi_CommandCompletedEvent(object sender, HartCoreEventArgs e)
        {
            var commandInfo = HartApi.CommandInfo;

            // A communication or response error on any command closes the whole connection through
            // CloseConnectionAsync, and the command result is not handled further.
            if (commandInfo.Result == Result.ServiceComError || commandInfo.Result == Result.ResponseError)
            {
                await CloseConnectionAsync();
                return;
            }

            switch (commandInfo.CommandId)
            {
                // Reads of parameters (160) and process data (162) are reported by their data
                // object; any other command is written out as raw response bytes plus its in and
                // out values.
                case 160: // Command160, Read a Parameter
                    ReadParameterCompletedEvent(sender, e);
                    break;
                    case 162: // Command162, Read a ProcData
                    ReadProcDataCompletedEvent(sender, e);
                    break;
                default:
                {
                    var sb = new StringBuilder();
                    for (var i = 0; i < commandInfo.ResponseBytesCount; i++)
                    {
                        // Each byte is written as two upper-case hex digits after a space; e.g.
                        // bytes 6 and 160 give " 06 A0".
                        sb.Append($@" {commandInfo.ResponseBytes[i]:X2}");
                    }
                    if (commandInfo.CommandValuesIn.Count > 0)
                    {
                        sb.Append(@" // In: ");
                        foreach (var commandValue in commandInfo.CommandValuesIn)
                        {
                            sb.Append(commandValue.Name + @" = " + commandValue.Value + @" (" + commandValue.Type +
                                      @"), ");
                        }
                    }
                    if (commandInfo.CommandValuesOut.Count > 0)
                    {
                        sb.Append(@" // Out: ");
                        foreach (var commandValue in commandInfo.CommandValuesOut)
                        {
                            sb.Append(commandValue.Name + @" = " + commandValue.Value + @" (" + commandValue.Type +
                                      @"), ");
                        }
                    }
                    WriteLog($@"Kommando {commandInfo.CommandId} ({commandInfo.Description}), {e.Result}:{sb}");

                    break;
                }
            }
            
        }

        private void ReadParameterCompletedEvent(object sender, HartCoreEventArgs e)
        {
            if (sender == null) throw new ArgumentNullException(nameof(sender));
            var dataObject = HartApi.CommandInfo.DataObject;
            WriteLog(@"Lese Parameter " + dataObject.ObjectId + @" (" + dataObject.Description + @") = " +
                     dataObject.ValueUnitString);
        }
        
        private void ReadProcDataCompletedEvent(object sender, HartCoreEventArgs e)
        {
            if (sender == null) throw new ArgumentNullException(nameof(sender));
            var dataObject = HartApi.CommandInfo.DataObject;
            WriteLog(@"Lese Prozessdatum " + dataObject.ObjectId + @" (" + dataObject.Description + @") = " +
                     dataObject.ValueUnitString);
        }
        
        private void HartApi_RequestDataObjectStringsEvent(object sender, HartCoreEventArgs e)
        {
            // Prefers the command info carried by the event and falls back to the one current in
            // HartApi. The texts come from whichever DataDefinitionService is set at that moment,
            // which after connecting is the one loaded for the device type.
            var dataObject = (e.CommandInfo ?? HartApi.CommandInfo).DataObject;
            HartDefTypes.FillDataObject(dataObject, DataDefinitionService);
        }

        private List<ComPortItem> FindPorts() => ComPortItem.FindComPortItems();

        private async Task CloseConnectionAsync()
        {
            // Removed before being added so that repeated closes leave a single subscription; the
            // handler removes itself once it runs.
            HartApi.DisconnectionCompletedEvent -= HartApi_DisconnectionCompletedEvent;
            HartApi.DisconnectionCompletedEvent += HartApi_DisconnectionCompletedEvent;
            await HartApi.DisconnectAsync();
        }

        private void WriteLog(string text)
        {
        }

        /// <summary>
        /// Liefert bei Erfolg eines der Command... Kommandos zurück
        /// </summary>
        private async Task<DataObject> ReadDataObjectAsync(string strId)
        {
            Result res;

            // IDs starting with "PRM" are read as parameters; all other IDs are read as process
            // data.
            if (strId.StartsWith("PRM"))
            {
                res = await HartApi.CmdReadParameterAsync(strId);
            }
            else
            {
                res = await HartApi.CmdReadProcDataAsync(strId);
            }

            var appErr = false;
            if (res != Result.Ok)
            {
                appErr = true;
            }

            if (appErr)
            {
                // A failed read does not throw; it returns an empty DataObject whose ErrorMessage
                // is the Result name.
                return new DataObject() { ErrorMessage = res.ToString() };
            }

            // On success the data object is taken from the CommandInfo of the shared HartApi
            // rather than from the command call, and returned through Copy().
            return HartApi.CommandInfo.DataObject.Copy();
        }

        [Localizable(false)]
        private async Task SetupProcDataDataDef()
        {
#pragma warning disable 168
            var cntOut = Command<Command130>.Instance.CommandValuesOut.Count;
#pragma warning restore 168
            await Task.Run(() =>
            {
                // Loads the definition for ProductType only when the current service reports that
                // it is not loaded.
                if (!DataDefinitionService.IsLoaded)
                {
                    var dataDefinitionStreamProvider = new Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider.ResourceStreamProviderDataDefinition(ProductType);
                    DataDefinitionService.LoadFromStreamProviderAsync(dataDefinitionStreamProvider).Wait();
                }

                //Liste aller PrmId holen
                var pwinsign = HartDefTypes.GetListOfPbInSign(DataDefinitionService);

                // Same steps as Init, except that descriptions are not taken from the PZD object
                // names.
                foreach (var pbInSign in pwinsign)
                {
                    pbInSign.ProcData = new DataObject(pbInSign.PrzId);
                    HartDefTypes.FillDataObject(pbInSign.ProcData, DataDefinitionService);
                }

                HartDefTypes.UpdateListOfPbInSign(pwinsign);

                var inputParas = HartDefTypes.GetInputParas(pwinsign);
                // The same fixed output table as in Init, in the same field layout.
                var paras = new List<string[]>
                {
                    new string[] { "bit8", "Byte 1", "0", "PZD_727", "PZD_726", "PZD_728", "PZD_729", "T_HART_NotUsed_4491", "T_HART_NotUsed_4491", "T_HART_NotUsed_4491", "T_HART_NotUsed_4491" },
                    new string[] { "byte1", "Byte 2", "1", "PZD_463", "0", "100", "0" },
                    new string[] { "byte1", "Byte 3/4", "2", "PZD_734", "0", "1000", "1" },
                    new string[] { "bit8", "Byte 5", "3", "PZD_192", "PZD_724", "PZD_725", "T_HART_NotUsed_4491", "T_HART_NotUsed_4491", "T_HART_NotUsed_4491", "PZD_188", "PZD_639" }
                };
                InputImage = new HartImage(inputParas);
                OutputImage = new HartImage(paras);
            });
        }

        private async Task SetupDataObjects(bool onlyDeselect = false)
        {
            WriteLog("Hart.UI: SetupDataObjects()");
            // With onlyDeselect set, both lists are left as they are.
            if (onlyDeselect)
            {
                return;
            }

            await Task.Run(() =>
            {
                if (DataDefinitionService == null)
                {
                    DataDefinitionService = new DataDefinitionServiceRenlanix(ProductType, userInfoManager: _userInfoManager);
                    var dataDefinitionStreamProvider = new Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider.ResourceStreamProviderDataDefinition(ProductType);
                    DataDefinitionService.LoadFromStreamProviderAsync(dataDefinitionStreamProvider).Wait();
                }
                // Both lists are replaced with every PRM object and every PZD object of the
                // current definition.
                ParameterList = DataDefinitionService.DataObjectRepositoryRenlanix.GetAllRenlanix(Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType.PRM);
                ProcDataList = DataDefinitionService.DataObjectRepositoryRenlanix.GetAllRenlanix(Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType.PZD);
            });
        }
        /// <summary>
        /// Starts signalled so that nothing blocks until ConnectAsync resets it; the connection
        /// handler sets it on every outcome it handles.
        /// </summary>
        private readonly ManualResetEvent _backendSync = new ManualResetEvent(true);
    }
}
