namespace Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    internal class SAMsphereClient : System.ServiceModel.ClientBase<ISAMsphere>, ISAMsphere {
        
        public SAMsphereClient() : 
                base(GetDefaultBinding(), GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.BasicHttpBinding_ISAMsphere.ToString();
        }
        
        public SAMsphereClient(EndpointConfiguration endpointConfiguration) : 
                base(GetBindingForEndpoint(endpointConfiguration), GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public SAMsphereClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public SAMsphereClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public SAMsphereClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task<string> Admin_TestAliveAsync() {
            return base.Channel.Admin_TestAliveAsync();
        }
        
        public System.Threading.Tasks.Task Admin_ServiceRestartAsync(string culture) {
            return base.Channel.Admin_ServiceRestartAsync(culture);
        }
        
        public System.Threading.Tasks.Task<string[]> Admin_StatistikProviderAsync(string culture) {
            return base.Channel.Admin_StatistikProviderAsync(culture);
        }
        
        public System.Threading.Tasks.Task<string[]> Admin_StatistikReadAsync(string culture, string provider) {
            return base.Channel.Admin_StatistikReadAsync(culture, provider);
        }
        
        public System.Threading.Tasks.Task Admin_StatistikResetAsync(string culture, string provider) {
            return base.Channel.Admin_StatistikResetAsync(culture, provider);
        }
        
        public System.Threading.Tasks.Task<ADM_ServerIFS[]> Admin_ServerListIFSAsync(string culture) {
            return base.Channel.Admin_ServerListIFSAsync(culture);
        }
        
        public System.Threading.Tasks.Task Admin_OrderCacheClearAsync(string culture, string special) {
            return base.Channel.Admin_OrderCacheClearAsync(culture, special);
        }
        
        public System.Threading.Tasks.Task Admin_OrderCacheRemoveAsync(string culture, string orderNumber, string special) {
            return base.Channel.Admin_OrderCacheRemoveAsync(culture, orderNumber, special);
        }
        
        public System.Threading.Tasks.Task<ADM_OrderCacheEntry[]> Admin_OrderCacheListAsync(string culture, string special) {
            return base.Channel.Admin_OrderCacheListAsync(culture, special);
        }
        
        public System.Threading.Tasks.Task<ACO_HostInformation> ACO_GetHostInformationAsync(string culture, string physicalHostname) {
            return base.Channel.ACO_GetHostInformationAsync(culture, physicalHostname);
        }
        
        public System.Threading.Tasks.Task<ACO_DomainInformation[]> ACO_GetDomainListAsync(string culture) {
            return base.Channel.ACO_GetDomainListAsync(culture);
        }
        
        public System.Threading.Tasks.Task<ACO_ApplicationConfiguration> ACO_LoadApplicationConfigurationByHostAsync(string culture, string applicationName, string physicalHostname) {
            return base.Channel.ACO_LoadApplicationConfigurationByHostAsync(culture, applicationName, physicalHostname);
        }
        
        public System.Threading.Tasks.Task<ACO_ApplicationConfiguration> ACO_LoadApplicationConfigurationsByHostAsync(string culture, string[] applicationNames, string physicalHostname) {
            return base.Channel.ACO_LoadApplicationConfigurationsByHostAsync(culture, applicationNames, physicalHostname);
        }
        
        public System.Threading.Tasks.Task<ACO_ApplicationConfiguration> ACO_LoadApplicationConfigurationByDomainAsync(string culture, string applicationName, int domainId) {
            return base.Channel.ACO_LoadApplicationConfigurationByDomainAsync(culture, applicationName, domainId);
        }
        
        public System.Threading.Tasks.Task<ACO_ApplicationConfiguration> ACO_LoadApplicationConfigurationsByDomainAsync(string culture, string[] applicationNames, int domainId) {
            return base.Channel.ACO_LoadApplicationConfigurationsByDomainAsync(culture, applicationNames, domainId);
        }
        
        public System.Threading.Tasks.Task ACO_SetHostOverrideAsync(string culture, string physicalHostname, string applicationName, string configParamName, string newValue, bool newEnabledValue, string username) {
            return base.Channel.ACO_SetHostOverrideAsync(culture, physicalHostname, applicationName, configParamName, newValue, newEnabledValue, username);
        }
        
        public System.Threading.Tasks.Task<AUR_User[]> AUR_GetUserListByRightAsync(string culture, string rightName) {
            return base.Channel.AUR_GetUserListByRightAsync(culture, rightName);
        }
        
        public System.Threading.Tasks.Task<AUR_User> AUR_GetUserByIdAsync(string culture, int userId) {
            return base.Channel.AUR_GetUserByIdAsync(culture, userId);
        }
        
        public System.Threading.Tasks.Task<AUR_User> AUR_GetUserByWinLoginAsync(string culture, string winLogin) {
            return base.Channel.AUR_GetUserByWinLoginAsync(culture, winLogin);
        }
        
        public System.Threading.Tasks.Task<AUR_User> AUR_AuthenticateByPWAsync(string culture, int userId, string password) {
            return base.Channel.AUR_AuthenticateByPWAsync(culture, userId, password);
        }
        
        public System.Threading.Tasks.Task<AUR_User> AUR_AuthenticateByEIDAsync(string culture, string encryptedID) {
            return base.Channel.AUR_AuthenticateByEIDAsync(culture, encryptedID);
        }
        
        public System.Threading.Tasks.Task<AUR_User> AUR_AuthenticateByRFIDAsync(string culture, string rfid) {
            return base.Channel.AUR_AuthenticateByRFIDAsync(culture, rfid);
        }
        
        public System.Threading.Tasks.Task AUR_PasswordChangeAsync(string culture, int userId, string oldPassword, string newPassword) {
            return base.Channel.AUR_PasswordChangeAsync(culture, userId, oldPassword, newPassword);
        }
        
        public System.Threading.Tasks.Task<AUR_EncryptionResult> AUR_EncryptPasswordAsync(string culture, string password) {
            return base.Channel.AUR_EncryptPasswordAsync(culture, password);
        }
        
        public System.Threading.Tasks.Task<DEL_LagerDescription> DEL_GetLagerDescriptionAsync(string culture, string serverName, string siteNo, string idLager) {
            return base.Channel.DEL_GetLagerDescriptionAsync(culture, serverName, siteNo, idLager);
        }
        
        public System.Threading.Tasks.Task<DEL_LadelisteKopf[]> DEL_GetLadelistenAsync(string culture, string serverName, string siteNo, string warehouseId) {
            return base.Channel.DEL_GetLadelistenAsync(culture, serverName, siteNo, warehouseId);
        }
        
        public System.Threading.Tasks.Task<DEL_Ladeliste> DEL_GetLadelisteAsync(string culture, string serverName, long idLadeliste) {
            return base.Channel.DEL_GetLadelisteAsync(culture, serverName, idLadeliste);
        }
        
        public System.Threading.Tasks.Task<DEL_LadelisteKopf> DEL_PackstückAusliefernAsync(string culture, string serverName, long idLadeliste, long idPackstück, string mitarbeiter) {
            return base.Channel.DEL_PackstückAusliefernAsync(culture, serverName, idLadeliste, idPackstück, mitarbeiter);
        }
        
        public System.Threading.Tasks.Task<DEL_LadelisteKopf> DEL_PackstückRücknehmenAsync(string culture, string serverName, long idLadeliste, long idPackstück, string mitarbeiter) {
            return base.Channel.DEL_PackstückRücknehmenAsync(culture, serverName, idLadeliste, idPackstück, mitarbeiter);
        }
        
        public System.Threading.Tasks.Task DEL_PackstückBewegenAsync(string culture, string serverName, long idPackstück, string lagerPlatz, string mitarbeiter) {
            return base.Channel.DEL_PackstückBewegenAsync(culture, serverName, idPackstück, lagerPlatz, mitarbeiter);
        }
        
        public System.Threading.Tasks.Task<DEL_LadelisteKopf> DEL_LadelisteAbschliessenAsync(string culture, string serverName, long idLadeliste, bool endgueltig, string kommentar, string mitarbeiter) {
            return base.Channel.DEL_LadelisteAbschliessenAsync(culture, serverName, idLadeliste, endgueltig, kommentar, mitarbeiter);
        }
        
        public System.Threading.Tasks.Task<DEL_LadelisteKopf> DEL_LadelisteFortfahrenAsync(string culture, string serverName, long idLadeliste, string mitarbeiter) {
            return base.Channel.DEL_LadelisteFortfahrenAsync(culture, serverName, idLadeliste, mitarbeiter);
        }
        
        public System.Threading.Tasks.Task<KAN_KanbanCard[]> KAN_ReadKanbanCardsAsync(string culture, string serverName, string siteNo, string partNo, string resourceNo, string cardStatusCode, string circuitStatusCode) {
            return base.Channel.KAN_ReadKanbanCardsAsync(culture, serverName, siteNo, partNo, resourceNo, cardStatusCode, circuitStatusCode);
        }
        
        public System.Threading.Tasks.Task<MAC_Addressblock> MAC_AllocateAddressBlockAsync(string culture, string addressPoolId, uint blockLength, string username) {
            return base.Channel.MAC_AllocateAddressBlockAsync(culture, addressPoolId, blockLength, username);
        }
        
        public System.Threading.Tasks.Task<MAC_ServiceInfo> MAC_GetServiceInfoAsync(string culture) {
            return base.Channel.MAC_GetServiceInfoAsync(culture);
        }
        
        public System.Threading.Tasks.Task<MANU_WorkplaceDescription> MANU_GetWorkplaceDescriptionAsync(string culture, string serverName, string site, string workplaceName) {
            return base.Channel.MANU_GetWorkplaceDescriptionAsync(culture, serverName, site, workplaceName);
        }
        
        public System.Threading.Tasks.Task<MANU_PickSerialResult> MANU_PickSerialNumberAsync(string culture, string serverName, string shopOrderNo, string shopOrderReleaseNo, string shopOrderSequenceNo, int companyCode, string username, string workstation) {
            return base.Channel.MANU_PickSerialNumberAsync(culture, serverName, shopOrderNo, shopOrderReleaseNo, shopOrderSequenceNo, companyCode, username, workstation);
        }
        
        public System.Threading.Tasks.Task<MANU_SerialProcessingInstruction> MANU_GetSerialProcessingInstructionAsync(string culture, string serverName, string site, string workplaceName, string serialNumber, string partNumber, string userName, string clientName) {
            return base.Channel.MANU_GetSerialProcessingInstructionAsync(culture, serverName, site, workplaceName, serialNumber, partNumber, userName, clientName);
        }
        
        public System.Threading.Tasks.Task<ORD_OrderLineInfo> ORD_ERP_OrderLineInfoAsync(string culture, string server, string orderNumber, string positionNumber, string deliveryNumber) {
            return base.Channel.ORD_ERP_OrderLineInfoAsync(culture, server, orderNumber, positionNumber, deliveryNumber);
        }
        
        public System.Threading.Tasks.Task<ORD_Position[]> ORD_ERP_OrderPositionsByParentDopIdAsync(string culture, string server, string parentDopId, bool readFromCache, bool storeInCache) {
            return base.Channel.ORD_ERP_OrderPositionsByParentDopIdAsync(culture, server, parentDopId, readFromCache, storeInCache);
        }
        
        public System.Threading.Tasks.Task<ORD_OrderOfDopId> ORD_ERP_OrderNoByDopIdAsync(string culture, string server, string dopId) {
            return base.Channel.ORD_ERP_OrderNoByDopIdAsync(culture, server, dopId);
        }
        
        public System.Threading.Tasks.Task<ORD_Order> ORD_ERP_OrderAsync(string culture, string server, string orderNumber, bool readFromCache, bool storeInCache) {
            return base.Channel.ORD_ERP_OrderAsync(culture, server, orderNumber, readFromCache, storeInCache);
        }
        
        public System.Threading.Tasks.Task<ORD_OrderWithDopTree> ORD_ERP_OrderWithDopTreeAsync(string culture, string server, string orderNumber, bool readFromCache, bool storeInCache) {
            return base.Channel.ORD_ERP_OrderWithDopTreeAsync(culture, server, orderNumber, readFromCache, storeInCache);
        }
        
        public System.Threading.Tasks.Task<ORD_IfaxOrder> ORD_ERP_IfaxOrderAsync(string culture, string server, decimal orderNumber, bool readFromCache, bool storeInCache) {
            return base.Channel.ORD_ERP_IfaxOrderAsync(culture, server, orderNumber, readFromCache, storeInCache);
        }
        
        public System.Threading.Tasks.Task<ORD_PositionChars> ORD_ERP_PositionCharsAsync(string culture, string server, string orderNumber, string positionNumber, string deliveryNumber, bool readFromCache, bool storeInCache) {
            return base.Channel.ORD_ERP_PositionCharsAsync(culture, server, orderNumber, positionNumber, deliveryNumber, readFromCache, storeInCache);
        }
        
        public System.Threading.Tasks.Task<ORD_PositionCharsTransformed> ORD_ERP_PositionCharsTransformedAsync(string culture, string server, string orderNumber, string positionNumber, string deliveryNumber, string transformationName, bool readFromCache, bool storeInCache) {
            return base.Channel.ORD_ERP_PositionCharsTransformedAsync(culture, server, orderNumber, positionNumber, deliveryNumber, transformationName, readFromCache, storeInCache);
        }
        
        public System.Threading.Tasks.Task<ORD_Motor> ORD_ERP_PositionMotorDataAsync(string culture, string server, string orderNumber, string positionNumber, string deliveryNumber, bool readFromCache, bool storeInCache) {
            return base.Channel.ORD_ERP_PositionMotorDataAsync(culture, server, orderNumber, positionNumber, deliveryNumber, readFromCache, storeInCache);
        }
        
        public System.Threading.Tasks.Task<ORD_SupplyChain> ORD_ERP_SupplyChainAsync(string culture, string server, string orderNumber, string positionNumber, string deliveryNumber) {
            return base.Channel.ORD_ERP_SupplyChainAsync(culture, server, orderNumber, positionNumber, deliveryNumber);
        }
        
        public System.Threading.Tasks.Task<ORD_SerialChars> ORD_ERP_SerialCharsAsync(string culture, string server, string partNumber, string serialNumber, bool currentData) {
            return base.Channel.ORD_ERP_SerialCharsAsync(culture, server, partNumber, serialNumber, currentData);
        }
        
        public System.Threading.Tasks.Task<ORD_SerialCharsTransformed> ORD_ERP_SerialCharsTransformedAsync(string culture, string server, string partNumber, string serialNumber, bool currentData, string transformationName) {
            return base.Channel.ORD_ERP_SerialCharsTransformedAsync(culture, server, partNumber, serialNumber, currentData, transformationName);
        }
        
        public System.Threading.Tasks.Task<ORD_Motor> ORD_ERP_ArticleMotorDataAsync(string culture, string server, string articleNumber) {
            return base.Channel.ORD_ERP_ArticleMotorDataAsync(culture, server, articleNumber);
        }
        
        public System.Threading.Tasks.Task<ORD_Motor> ORD_ERP_IdMotorDataAsync(string culture, string server, string id) {
            return base.Channel.ORD_ERP_IdMotorDataAsync(culture, server, id);
        }
        
        public System.Threading.Tasks.Task<ORD_Stator> ORD_ERP_IdStatorDataAsync(string culture, string server, string id) {
            return base.Channel.ORD_ERP_IdStatorDataAsync(culture, server, id);
        }
        
        public System.Threading.Tasks.Task<PDA_Part> PDA_ReadPartAsync(string culture, string server, string partNo) {
            return base.Channel.PDA_ReadPartAsync(culture, server, partNo);
        }
        
        public System.Threading.Tasks.Task<PDA_InventoryPart> PDA_ReadInventoryPartAsync(string culture, string server, string siteNo, string partNo) {
            return base.Channel.PDA_ReadInventoryPartAsync(culture, server, siteNo, partNo);
        }
        
        public System.Threading.Tasks.Task<REC_Receipt[]> REC_ReadReceiptsForPurchaseOrderAsync(string culture, string server, string purchaseOrderNo) {
            return base.Channel.REC_ReadReceiptsForPurchaseOrderAsync(culture, server, purchaseOrderNo);
        }
        
        public System.Threading.Tasks.Task<SerialDO[]> SNR_SerialsReadClusterAsync(string culture, string serverName, string serial, string partNo) {
            return base.Channel.SNR_SerialsReadClusterAsync(culture, serverName, serial, partNo);
        }
        
        public System.Threading.Tasks.Task<SerialDO[]> SNR_SerialsReadFromContextBySerialAsync(string culture, string serverName, bool expandedContext, string serial, string partNo) {
            return base.Channel.SNR_SerialsReadFromContextBySerialAsync(culture, serverName, expandedContext, serial, partNo);
        }
        
        public System.Threading.Tasks.Task<SerialDO[]> SNR_SerialsReadFromMasterContextBySerialAsync(string culture, string serverName, bool expandedContext, string serial, string partNo) {
            return base.Channel.SNR_SerialsReadFromMasterContextBySerialAsync(culture, serverName, expandedContext, serial, partNo);
        }
        
        public System.Threading.Tasks.Task<SerialDO[]> SNR_SerialsReadFromContextAsync(string culture, string serverName, SerialContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4) {
            return base.Channel.SNR_SerialsReadFromContextAsync(culture, serverName, contextRefType, contextRef1, contextRef2, contextRef3, contextRef4);
        }
        
        public System.Threading.Tasks.Task<SerialDO[]> SNR_SerialsReadFromMasterContextAsync(string culture, string serverName, SerialContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4) {
            return base.Channel.SNR_SerialsReadFromMasterContextAsync(culture, serverName, contextRefType, contextRef1, contextRef2, contextRef3, contextRef4);
        }
        
        public System.Threading.Tasks.Task<LifecycleEventDO[]> SNR_LifecycleEventsOverviewAsync(string culture, string serverName, string serialNo, string partNo) {
            return base.Channel.SNR_LifecycleEventsOverviewAsync(culture, serverName, serialNo, partNo);
        }
        
        public System.Threading.Tasks.Task<LifecycleEventDO> SNR_LifecycleEventDataAsync(string culture, string serverName, long lifecycleEventId, bool readActions, bool readProcess, bool readMeasures, bool readConfigs) {
            return base.Channel.SNR_LifecycleEventDataAsync(culture, serverName, lifecycleEventId, readActions, readProcess, readMeasures, readConfigs);
        }
        
        public System.Threading.Tasks.Task<ActionValidityDO> SNR_ActionWriteAsync(string culture, string serverName, string serialNo, string partNo, LifecycleEventType eventType, LifecycleEventContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4, int actionNumber, string actionParam, int companyCode, string username, string workstation, int[] errors, KeyValuePairOfstringstring[] measureValues, KeyValuePairOfstringstring[] configParams) {
            return base.Channel.SNR_ActionWriteAsync(culture, serverName, serialNo, partNo, eventType, contextRefType, contextRef1, contextRef2, contextRef3, contextRef4, actionNumber, actionParam, companyCode, username, workstation, errors, measureValues, configParams);
        }
        
        public System.Threading.Tasks.Task<ActionValidityDO> SNR_ActionCanWriteAsync(string culture, string serverName, string serialNo, string partNo, LifecycleEventType eventType, LifecycleEventContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4, int actionNumber, string actionParam, int companyCode, string username, string workstation) {
            return base.Channel.SNR_ActionCanWriteAsync(culture, serverName, serialNo, partNo, eventType, contextRefType, contextRef1, contextRef2, contextRef3, contextRef4, actionNumber, actionParam, companyCode, username, workstation);
        }
        
        public System.Threading.Tasks.Task<ActionValidityDO> SNR_AssemblyWriteAsync(string culture, string serverName, string serialNoParent, string partNoParent, string serialNoChild, string partNoChild, LifecycleEventType eventType, LifecycleEventContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4, int companyCode, string username, string workstation) {
            return base.Channel.SNR_AssemblyWriteAsync(culture, serverName, serialNoParent, partNoParent, serialNoChild, partNoChild, eventType, contextRefType, contextRef1, contextRef2, contextRef3, contextRef4, companyCode, username, workstation);
        }
        
        public System.Threading.Tasks.Task<ActionValidityDO> SNR_AssemblyCanWriteAsync(string culture, string serverName, string serialNoParent, string partNoParent, string serialNoChild, string partNoChild, LifecycleEventType eventType, LifecycleEventContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4, int companyCode, string username, string workstation) {
            return base.Channel.SNR_AssemblyCanWriteAsync(culture, serverName, serialNoParent, partNoParent, serialNoChild, partNoChild, eventType, contextRefType, contextRef1, contextRef2, contextRef3, contextRef4, companyCode, username, workstation);
        }
        
        public System.Threading.Tasks.Task SNR_ErrorReplaceAsync(string culture, string serverName, long idOldError, int numberNewError, int companyCode, string username, string workstation) {
            return base.Channel.SNR_ErrorReplaceAsync(culture, serverName, idOldError, numberNewError, companyCode, username, workstation);
        }
        
        public System.Threading.Tasks.Task<SNR_DeviceRecord[]> SNR_DeviceReadAsync(string culture, string server, string customerOrderNo, string customerOrderLineNo, string customerOrderDelNo) {
            return base.Channel.SNR_DeviceReadAsync(culture, server, customerOrderNo, customerOrderLineNo, customerOrderDelNo);
        }
        
        public System.Threading.Tasks.Task SNR_ConnectToDeviceAsync(string culture, string serverName, string serialNo, string partNo, System.Nullable<long> deviceId, LifecycleEventType eventType, LifecycleEventContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4, int companyCode, string username, string workstation) {
            return base.Channel.SNR_ConnectToDeviceAsync(culture, serverName, serialNo, partNo, deviceId, eventType, contextRefType, contextRef1, contextRef2, contextRef3, contextRef4, companyCode, username, workstation);
        }
        
        public System.Threading.Tasks.Task SNR_DisconnectFromDeviceAsync(string culture, string serverName, string serialNo, string partNo, LifecycleEventType eventType, LifecycleEventContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4, int companyCode, string username, string workstation) {
            return base.Channel.SNR_DisconnectFromDeviceAsync(culture, serverName, serialNo, partNo, eventType, contextRefType, contextRef1, contextRef2, contextRef3, contextRef4, companyCode, username, workstation);
        }
        
        public System.Threading.Tasks.Task<string> SNR_DeliveryDeviceSpecificCharacteristicAsync(string culture, string serverName, string serialNo, string partNo, string characteristicName, int companyCode, string username, string workstation) {
            return base.Channel.SNR_DeliveryDeviceSpecificCharacteristicAsync(culture, serverName, serialNo, partNo, characteristicName, companyCode, username, workstation);
        }
        
        public System.Threading.Tasks.Task<SNR_SerialProgressForShopOrderAndActionResult> SNR_ReadSerialProgressOnShopOrderAndActionAsync(string culture, string serverName, string shopOrderNo, string shopOrderReleaseNo, string shopOrderSequenceNo, int actionNumber, string actionParameter) {
            return base.Channel.SNR_ReadSerialProgressOnShopOrderAndActionAsync(culture, serverName, shopOrderNo, shopOrderReleaseNo, shopOrderSequenceNo, actionNumber, actionParameter);
        }
        
        public System.Threading.Tasks.Task<CompanyDescriptionDO[]> SNR_CompanyCatalogReadAsync(string culture, string serverName) {
            return base.Channel.SNR_CompanyCatalogReadAsync(culture, serverName);
        }
        
        public System.Threading.Tasks.Task SNR_CompanyCatalogRefreshAsync(string culture, string serverName) {
            return base.Channel.SNR_CompanyCatalogRefreshAsync(culture, serverName);
        }
        
        public System.Threading.Tasks.Task<ErrorClassDO[]> SNR_ErrorCatalogReadAsync(string culture, string serverName) {
            return base.Channel.SNR_ErrorCatalogReadAsync(culture, serverName);
        }
        
        public System.Threading.Tasks.Task SNR_ErrorCatalogRefreshAsync(string culture, string serverName) {
            return base.Channel.SNR_ErrorCatalogRefreshAsync(culture, serverName);
        }
        
        public System.Threading.Tasks.Task<ActionDescriptionDO[]> SNR_AktionDefinitionReadAsync(string culture, string serverName) {
            return base.Channel.SNR_AktionDefinitionReadAsync(culture, serverName);
        }
        
        public System.Threading.Tasks.Task SNR_AktionDefinitionRefreshAsync(string culture, string serverName) {
            return base.Channel.SNR_AktionDefinitionRefreshAsync(culture, serverName);
        }
        
        public System.Threading.Tasks.Task<SNR_ConfigParamDefinition[]> SNR_ConfigParamDefinitionReadAsync(string culture, string serverName) {
            return base.Channel.SNR_ConfigParamDefinitionReadAsync(culture, serverName);
        }
        
        public System.Threading.Tasks.Task<SNR_MeasureValueDefinition[]> SNR_MeasureValueDefinitionReadAsync(string culture, string serverName) {
            return base.Channel.SNR_MeasureValueDefinitionReadAsync(culture, serverName);
        }
        
        public System.Threading.Tasks.Task SNR_ConfigParamDefinitionWriteAsync(string culture, string serverName, SNR_ConfigParamDefinition[] configParams) {
            return base.Channel.SNR_ConfigParamDefinitionWriteAsync(culture, serverName, configParams);
        }
        
        public System.Threading.Tasks.Task<SNA_MissingAlriniaSerial[]> SNA_ReadMissingAlriniaSerialsFromSNRAsync(string culture, string serverName, string serialNo, string partNo, string customerOrderNo, string customerOrderLineNo, string customerOrderDelNo, int maxNumberOfRecords, string special) {
            return base.Channel.SNA_ReadMissingAlriniaSerialsFromSNRAsync(culture, serverName, serialNo, partNo, customerOrderNo, customerOrderLineNo, customerOrderDelNo, maxNumberOfRecords, special);
        }
        
        public System.Threading.Tasks.Task<SNA_MissingAlriniaSerial[]> SNA_ReadMissingAlriniaSerialsFromPSCAsync(string culture, string serverName, string serialNo, string partNo, int maxNumberOfRecords, string special) {
            return base.Channel.SNA_ReadMissingAlriniaSerialsFromPSCAsync(culture, serverName, serialNo, partNo, maxNumberOfRecords, special);
        }
        
        public System.Threading.Tasks.Task<SerialCreationResult[]> SNA_CreateMissingAlriniaSerialsFromSNRAsync(string culture, string serverName, string serialNo, string partNo, string customerOrderNo, string customerOrderLineNo, string customerOrderDelNo, int maxNumberOfRecords, int companyCode, string username, string workstation, string special) {
            return base.Channel.SNA_CreateMissingAlriniaSerialsFromSNRAsync(culture, serverName, serialNo, partNo, customerOrderNo, customerOrderLineNo, customerOrderDelNo, maxNumberOfRecords, companyCode, username, workstation, special);
        }
        
        public System.Threading.Tasks.Task<SerialCreationResult[]> SNA_CreateMissingAlriniaSerialsFromPSCAsync(string culture, string serverName, string serialNo, string partNo, int maxNumberOfRecords, int companyCode, string username, string workstation, string special) {
            return base.Channel.SNA_CreateMissingAlriniaSerialsFromPSCAsync(culture, serverName, serialNo, partNo, maxNumberOfRecords, companyCode, username, workstation, special);
        }
        
        public System.Threading.Tasks.Task SNA_CreateSerialNumberProcessAsync(string culture, string serverName, string serialNo, string partNo, string siteNo, string samFamily, LifecycleEventType eventType, LifecycleEventContextType contextRefType, string contextRef1, string contextRef2, string contextRef3, string contextRef4, int companyCode, string username, string workstation, string special) {
            return base.Channel.SNA_CreateSerialNumberProcessAsync(culture, serverName, serialNo, partNo, siteNo, samFamily, eventType, contextRefType, contextRef1, contextRef2, contextRef3, contextRef4, companyCode, username, workstation, special);
        }
        
        public System.Threading.Tasks.Task<SOH_WorkplaceDescription> SOH_ReadWorkplaceDescriptionAsync(string culture, string server, string siteNo, string workplaceNo) {
            return base.Channel.SOH_ReadWorkplaceDescriptionAsync(culture, server, siteNo, workplaceNo);
        }
        
        public System.Threading.Tasks.Task<SOH_ShopOrderHeader[]> SOH_ReadShopOrderListAsync(string culture, string server, string siteNo, string workplaceNo, string shopOrderNo, string shopOrderReleaseNo, string shopOrderSequenceNo, System.Nullable<System.DateTime> needDateStart, System.Nullable<System.DateTime> needDateEnd, string setNo, string dopId, string customerOrderNo, string customerOrderLineNo, string customerOrderDelNo) {
            return base.Channel.SOH_ReadShopOrderListAsync(culture, server, siteNo, workplaceNo, shopOrderNo, shopOrderReleaseNo, shopOrderSequenceNo, needDateStart, needDateEnd, setNo, dopId, customerOrderNo, customerOrderLineNo, customerOrderDelNo);
        }
        
        public System.Threading.Tasks.Task<SOH_ShopOrderDetails> SOH_ReadShopOrderDetailsAsync(string culture, string server, string shopOrderNo, string shopOrderReleaseNo, string shopOrderSequenceNo, string currentWorkplaceNo) {
            return base.Channel.SOH_ReadShopOrderDetailsAsync(culture, server, shopOrderNo, shopOrderReleaseNo, shopOrderSequenceNo, currentWorkplaceNo);
        }
        
        public System.Threading.Tasks.Task<SOH_ShopOrderHeader> SOH_WriteShopOrderConfirmationAsync(string culture, string server, string shopOrderNo, string shopOrderReleaseNo, string shopOrderSequenceNo, int quantity, string username) {
            return base.Channel.SOH_WriteShopOrderConfirmationAsync(culture, server, shopOrderNo, shopOrderReleaseNo, shopOrderSequenceNo, quantity, username);
        }
        
        public System.Threading.Tasks.Task<SOH_ShopOrderHeader> SOH_WriteShopOrderCommentAsync(string culture, string server, string shopOrderNo, string shopOrderReleaseNo, string shopOrderSequenceNo, string newComment, string username) {
            return base.Channel.SOH_WriteShopOrderCommentAsync(culture, server, shopOrderNo, shopOrderReleaseNo, shopOrderSequenceNo, newComment, username);
        }
        
        public System.Threading.Tasks.Task<SOH_Part> SOH_PartListTreeAsync(string culture, string server, string customerOrderNo, string customerOrderLineNo, string customerOrderDelNo) {
            return base.Channel.SOH_PartListTreeAsync(culture, server, customerOrderNo, customerOrderLineNo, customerOrderDelNo);
        }
        
        public System.Threading.Tasks.Task<WDIA_WiringDiagramPinout[]> WDIA_ReadWiringDiagramPinoutsAsync(string culture, string server, string wiringDiagramNo) {
            return base.Channel.WDIA_ReadWiringDiagramPinoutsAsync(culture, server, wiringDiagramNo);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_ISAMsphere,
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_ISAMsphere)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_ISAMsphere)) {
                return new System.ServiceModel.EndpointAddress("http://erp-services.example/Webservices/SAMsphereServer/SAMsphereServer.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_ISAMsphere);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_ISAMsphere);
        }
    }
}
