namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class SoftwareTexts {
        
        /// <summary>
        ///   Looks up a localized string similar to AutoConnect.
        /// </summary>
        public static string T_Fieldbus_AutoConnect {
            get {
                return ResourceManager.GetString("T_Fieldbus_AutoConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto discovery of fieldbus adapters.
        /// </summary>
        public static string T_Fieldbus_AutoDiscovery {
            get {
                return ResourceManager.GetString("T_Fieldbus_AutoDiscovery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto reconnect on error.
        /// </summary>
        public static string T_Fieldbus_AutoReconnect {
            get {
                return ResourceManager.GetString("T_Fieldbus_AutoReconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto text size.
        /// </summary>
        public static string T_Fieldbus_AutoTextSize {
            get {
                return ResourceManager.GetString("T_Fieldbus_AutoTextSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cycles.
        /// </summary>
        public static string T_Fieldbus_Cycles {
            get {
                return ResourceManager.GetString("T_Fieldbus_Cycles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows the number of data to be sent by the current device..
        /// </summary>
        public static string T_Fieldbus_DataExTip {
            get {
                return ResourceManager.GetString("T_Fieldbus_DataExTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shows the amount of data to be received from the current device..
        /// </summary>
        public static string T_Fieldbus_DataInTip {
            get {
                return ResourceManager.GetString("T_Fieldbus_DataInTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Demo_Profinet.
        /// </summary>
        public static string T_Fieldbus_DemoAdapter {
            get {
                return ResourceManager.GetString("T_Fieldbus_DemoAdapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discovered.
        /// </summary>
        public static string T_Fieldbus_Discovered {
            get {
                return ResourceManager.GetString("T_Fieldbus_Discovered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The discovery threw an error. Please restart and try again!.
        /// </summary>
        public static string T_Fieldbus_DiscoveryError {
            get {
                return ResourceManager.GetString("T_Fieldbus_DiscoveryError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stopped.
        /// </summary>
        public static string T_Fieldbus_DiscoveryStopped {
            get {
                return ResourceManager.GetString("T_Fieldbus_DiscoveryStopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display delay..
        /// </summary>
        public static string T_Fieldbus_DisplayDelay {
            get {
                return ResourceManager.GetString("T_Fieldbus_DisplayDelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Driver error.
        /// </summary>
        public static string T_Fieldbus_DriverError {
            get {
                return ResourceManager.GetString("T_Fieldbus_DriverError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected adapter does not support DCP.
        /// </summary>
        public static string T_Fieldbus_DriverInfo_Profinet {
            get {
                return ResourceManager.GetString("T_Fieldbus_DriverInfo_Profinet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit filter.
        /// </summary>
        public static string T_Fieldbus_EditFilter {
            get {
                return ResourceManager.GetString("T_Fieldbus_EditFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show.
        /// </summary>
        public static string T_Fieldbus_EnableMenuCmd {
            get {
                return ResourceManager.GetString("T_Fieldbus_EnableMenuCmd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show error images in image groups and blocks.
        /// </summary>
        public static string T_Fieldbus_ErrorImages {
            get {
                return ResourceManager.GetString("T_Fieldbus_ErrorImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Demo.
        /// </summary>
        public static string T_Fieldbus_EthernetIp {
            get {
                return ResourceManager.GetString("T_Fieldbus_EthernetIp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop fieldbus.
        /// </summary>
        public static string T_Fieldbus_FinishCommunication {
            get {
                return ResourceManager.GetString("T_Fieldbus_FinishCommunication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide image tree if filter is active.
        /// </summary>
        public static string T_Fieldbus_HideIfFilterActive {
            get {
                return ResourceManager.GetString("T_Fieldbus_HideIfFilterActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines which bytes of the image are displayed..
        /// </summary>
        public static string T_Fieldbus_HorizontalTip {
            get {
                return ResourceManager.GetString("T_Fieldbus_HorizontalTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image block width (px).
        /// </summary>
        public static string T_Fieldbus_ImageBlockWidth {
            get {
                return ResourceManager.GetString("T_Fieldbus_ImageBlockWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image group.
        /// </summary>
        public static string T_Fieldbus_ImageGroup {
            get {
                return ResourceManager.GetString("T_Fieldbus_ImageGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image groups.
        /// </summary>
        public static string T_Fieldbus_ImageGroups {
            get {
                return ResourceManager.GetString("T_Fieldbus_ImageGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process image visibility settings.
        /// </summary>
        public static string T_Fieldbus_ImageVisibilitySelection {
            get {
                return ResourceManager.GetString("T_Fieldbus_ImageVisibilitySelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input first.
        /// </summary>
        public static string T_Fieldbus_InputFirst {
            get {
                return ResourceManager.GetString("T_Fieldbus_InputFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This option determines whether the first or the last group of the data block is displayed first..
        /// </summary>
        public static string T_Fieldbus_InputFirstTip {
            get {
                return ResourceManager.GetString("T_Fieldbus_InputFirstTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input process image.
        /// </summary>
        public static string T_Fieldbus_InputImage {
            get {
                return ResourceManager.GetString("T_Fieldbus_InputImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intervall.
        /// </summary>
        public static string T_Fieldbus_InputRefreshTimeIntervall {
            get {
                return ResourceManager.GetString("T_Fieldbus_InputRefreshTimeIntervall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module configurations.
        /// </summary>
        public static string T_Fieldbus_ModuleConfigs {
            get {
                return ResourceManager.GetString("T_Fieldbus_ModuleConfigs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the network card supporting the fieldbus to be used..
        /// </summary>
        public static string T_Fieldbus_Networkcard {
            get {
                return ResourceManager.GetString("T_Fieldbus_Networkcard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operation mode.
        /// </summary>
        public static string T_Fieldbus_OperationMode {
            get {
                return ResourceManager.GetString("T_Fieldbus_OperationMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The fieldbus monitor currently supports the operation mode polling. We strongly recommend to NOT change this to oder modes.\n\nThe operation mode defines the way the controller requests data from the connected field devices..
        /// </summary>
        public static string T_Fieldbus_OperationModeTip {
            get {
                return ResourceManager.GetString("T_Fieldbus_OperationModeTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output process image.
        /// </summary>
        public static string T_Fieldbus_OutputImage {
            get {
                return ResourceManager.GetString("T_Fieldbus_OutputImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extended response timeout .
        /// </summary>
        public static string T_Fieldbus_ResponseTimeout {
            get {
                return ResourceManager.GetString("T_Fieldbus_ResponseTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Additional configurable wait time to be configured. It will be added to the response time resulting from the user&apos;s network settings.\n\nIf the controller could not be accessed by itself within the usual time and this time is increased, the device may then be accessable..
        /// </summary>
        public static string T_Fieldbus_ResponseTimeoutTip {
            get {
                return ResourceManager.GetString("T_Fieldbus_ResponseTimeoutTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tunnel delay..
        /// </summary>
        public static string T_Fieldbus_TunnelDelay {
            get {
                return ResourceManager.GetString("T_Fieldbus_TunnelDelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tunnel delay is used between two telegram frames whereby a frame is a request or reply message..
        /// </summary>
        public static string T_Fieldbus_TunnelDelayTip {
            get {
                return ResourceManager.GetString("T_Fieldbus_TunnelDelayTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select adapter.
        /// </summary>
        public static string T_Fieldbus_SelectAdapter {
            get {
                return ResourceManager.GetString("T_Fieldbus_SelectAdapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select adapter demo.
        /// </summary>
        public static string T_Fieldbus_SelectAdapterDemo {
            get {
                return ResourceManager.GetString("T_Fieldbus_SelectAdapterDemo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selection.
        /// </summary>
        public static string T_Fieldbus_Selection {
            get {
                return ResourceManager.GetString("T_Fieldbus_Selection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Before the topology could be scanned you must select the network card which has access to the corresponding fieldbus..
        /// </summary>
        public static string T_Fieldbus_SelectionTip {
            get {
                return ResourceManager.GetString("T_Fieldbus_SelectionTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some advanced settings of the fieldbus monitor are also available via the help menu..
        /// </summary>
        public static string T_Fieldbus_SettingsHelp {
            get {
                return ResourceManager.GetString("T_Fieldbus_SettingsHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some advanced settings of the fieldbus monitor are available via this context menu..
        /// </summary>
        public static string T_Fieldbus_SettingsTip {
            get {
                return ResourceManager.GetString("T_Fieldbus_SettingsTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show always.
        /// </summary>
        public static string T_Fieldbus_ShowAlways {
            get {
                return ResourceManager.GetString("T_Fieldbus_ShowAlways", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show byte in process image header.
        /// </summary>
        public static string T_Fieldbus_ShowByteInProcessImageHeader {
            get {
                return ResourceManager.GetString("T_Fieldbus_ShowByteInProcessImageHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show demo topology.
        /// </summary>
        public static string T_Fieldbus_ShowDemoTip {
            get {
                return ResourceManager.GetString("T_Fieldbus_ShowDemoTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extended Information.
        /// </summary>
        public static string T_Fieldbus_ShowExtendedInfo {
            get {
                return ResourceManager.GetString("T_Fieldbus_ShowExtendedInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discovery from scratch.
        /// </summary>
        public static string T_Fieldbus_StartWithDiscovery {
            get {
                return ResourceManager.GetString("T_Fieldbus_StartWithDiscovery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start with adapter selection.
        /// </summary>
        public static string T_Fieldbus_StartWithSelect {
            get {
                return ResourceManager.GetString("T_Fieldbus_StartWithSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stops reading network topology and process images in order to disconnect the fieldbus adapter which prevents other projects from accessing it concurrently..
        /// </summary>
        public static string T_Fieldbus_StopTip {
            get {
                return ResourceManager.GetString("T_Fieldbus_StopTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This device type is not supported..
        /// </summary>
        public static string T_Fieldbus_TypeNotSupported {
            get {
                return ResourceManager.GetString("T_Fieldbus_TypeNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter display.
        /// </summary>
        public static string T_Fieldbus_Visibility {
            get {
                return ResourceManager.GetString("T_Fieldbus_Visibility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        public static string T_File {
            get {
                return ResourceManager.GetString("T_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File PATH could not be loaded..
        /// </summary>
        public static string T_FileCouldNotBeLoaded {
            get {
                return ResourceManager.GetString("T_FileCouldNotBeLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abort operation.
        /// </summary>
        public static string T_FileExplorerDialog_AbortOperation {
            get {
                return ResourceManager.GetString("T_FileExplorerDialog_AbortOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove operation from queue.
        /// </summary>
        public static string T_FileExplorerDialog_RemoveOperationFromQueue {
            get {
                return ResourceManager.GetString("T_FileExplorerDialog_RemoveOperationFromQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you really want to delete the current selection including all subdirectories and files?.
        /// </summary>
        public static string T_FileExplorer_AskForDeletingElements {
            get {
                return ResourceManager.GetString("T_FileExplorer_AskForDeletingElements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you really want to delete the file &apos;FILENAME&apos;?.
        /// </summary>
        public static string T_FileExplorer_AskForDeletingFile {
            get {
                return ResourceManager.GetString("T_FileExplorer_AskForDeletingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you really want to delete the files &apos;FILENAMES&apos;?.
        /// </summary>
        public static string T_FileExplorer_AskForDeletingFiles {
            get {
                return ResourceManager.GetString("T_FileExplorer_AskForDeletingFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you really want to delete the folder &apos;FOLDERNAME&apos; including all subdirectories and files?.
        /// </summary>
        public static string T_FileExplorer_AskForDeletingFolder {
            get {
                return ResourceManager.GetString("T_FileExplorer_AskForDeletingFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you really want to delete the folders &apos;FOLDERNAMES&apos; including all subdirectories and files?.
        /// </summary>
        public static string T_FileExplorer_AskForDeletingFolders {
            get {
                return ResourceManager.GetString("T_FileExplorer_AskForDeletingFolders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear all pending or completed operations.
        /// </summary>
        public static string T_FileExplorer_ClearAllPendingOrCompletedOperations {
            get {
                return ResourceManager.GetString("T_FileExplorer_ClearAllPendingOrCompletedOperations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete elements.
        /// </summary>
        public static string T_FileExplorer_DeletingElementsTitle {
            get {
                return ResourceManager.GetString("T_FileExplorer_DeletingElementsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete files.
        /// </summary>
        public static string T_FileExplorer_DeletingFilesTitle {
            get {
                return ResourceManager.GetString("T_FileExplorer_DeletingFilesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to element.
        /// </summary>
        public static string T_FileExplorer_Element {
            get {
                return ResourceManager.GetString("T_FileExplorer_Element", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to elements.
        /// </summary>
        public static string T_FileExplorer_Elements {
            get {
                return ResourceManager.GetString("T_FileExplorer_Elements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder PATH could not be deleted since the maximum folder depth was reached. You should delete its content by hand..
        /// </summary>
        public static string T_FileExplorer_ErrorDeleteDirectoryMaxDepthReached {
            get {
                return ResourceManager.GetString("T_FileExplorer_ErrorDeleteDirectoryMaxDepthReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File &apos;FILENAME&apos; already exists. Overwrite file?.
        /// </summary>
        public static string T_FileExplorer_FileAlreadyExistsOverwrite {
            get {
                return ResourceManager.GetString("T_FileExplorer_FileAlreadyExistsOverwrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to copy FILENAME from device TARGET_DIR to local SOURCE_DIR.
        /// </summary>
        public static string T_FileExplorer_FileOperation_CopyFromDeviceToLocal {
            get {
                return ResourceManager.GetString("T_FileExplorer_FileOperation_CopyFromDeviceToLocal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to copy FILENAME from local SOURCE_DIR to device TARGET_DIR.
        /// </summary>
        public static string T_FileExplorer_FileOperation_CopyFromLocalToDevice {
            get {
                return ResourceManager.GetString("T_FileExplorer_FileOperation_CopyFromLocalToDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to create new device file DIR.
        /// </summary>
        public static string T_FileExplorer_FileOperation_CreateFolderOnDevice {
            get {
                return ResourceManager.GetString("T_FileExplorer_FileOperation_CreateFolderOnDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to delete Device file FILENAME.
        /// </summary>
        public static string T_FileExplorer_FileOperation_DeleteFileFromDevice {
            get {
                return ResourceManager.GetString("T_FileExplorer_FileOperation_DeleteFileFromDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to delete Device dir DIR.
        /// </summary>
        public static string T_FileExplorer_FileOperation_DeleteFolderFromDevice {
            get {
                return ResourceManager.GetString("T_FileExplorer_FileOperation_DeleteFolderFromDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to read device dir listing DIR.
        /// </summary>
        public static string T_FileExplorer_FileOperation_DeviceDirectoryListing {
            get {
                return ResourceManager.GetString("T_FileExplorer_FileOperation_DeviceDirectoryListing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File size.
        /// </summary>
        public static string T_FileExplorer_FileSize {
            get {
                return ResourceManager.GetString("T_FileExplorer_FileSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder &apos;FOLDERNAME&apos; already exists. Overwrite folder?.
        /// </summary>
        public static string T_FileExplorer_FolderAlreadyExistsOverwrite {
            get {
                return ResourceManager.GetString("T_FileExplorer_FolderAlreadyExistsOverwrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One folder up.
        /// </summary>
        public static string T_FileExplorer_FolderUp {
            get {
                return ResourceManager.GetString("T_FileExplorer_FolderUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy elements.
        /// </summary>
        public static string T_FileExplorer_IntegrateElementsTitle {
            get {
                return ResourceManager.GetString("T_FileExplorer_IntegrateElementsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File name must not be empty!.
        /// </summary>
        public static string T_FileExplorer_InvalidFileName {
            get {
                return ResourceManager.GetString("T_FileExplorer_InvalidFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid file name!\nFile name must have a valid file extension!.
        /// </summary>
        public static string T_FileExplorer_InvalidFileNameExtension {
            get {
                return ResourceManager.GetString("T_FileExplorer_InvalidFileNameExtension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid folder depth!\nFolders within a folder have only a depth of 1..
        /// </summary>
        public static string T_FileExplorer_InvalidFolderDepth {
            get {
                return ResourceManager.GetString("T_FileExplorer_InvalidFolderDepth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder name must not be empty!.
        /// </summary>
        public static string T_FileExplorer_InvalidFolderName {
            get {
                return ResourceManager.GetString("T_FileExplorer_InvalidFolderName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (english alphabet or numeric only).
        /// </summary>
        public static string T_FileExplorer_NewDirAllowedCharactersWatermark {
            get {
                return ResourceManager.GetString("T_FileExplorer_NewDirAllowedCharactersWatermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a new directory name:.
        /// </summary>
        public static string T_FileExplorer_NewDirectoryName {
            get {
                return ResourceManager.GetString("T_FileExplorer_NewDirectoryName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please input a valid folder name first!.
        /// </summary>
        public static string T_FileExplorer_NewDirectoryNoNameGiven {
            get {
                return ResourceManager.GetString("T_FileExplorer_NewDirectoryNoNameGiven", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder &apos;FOLDERNAME&apos; already exists!.
        /// </summary>
        public static string T_FileExplorer_NewDirectorySubDirectoryAlreadyExists {
            get {
                return ResourceManager.GetString("T_FileExplorer_NewDirectorySubDirectoryAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open folder in Windows Explorer.
        /// </summary>
        public static string T_FileExplorer_OpenFolderInWindowsExplorer {
            get {
                return ResourceManager.GetString("T_FileExplorer_OpenFolderInWindowsExplorer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operation in progress DESCRIPTION.
        /// </summary>
        public static string T_FileExplorer_OperationInProgress {
            get {
                return ResourceManager.GetString("T_FileExplorer_OperationInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operations queue.
        /// </summary>
        public static string T_FileExplorer_OperationsQueue {
            get {
                return ResourceManager.GetString("T_FileExplorer_OperationsQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operation completed DESCRIPTION.
        /// </summary>
        public static string T_FileExplorer_OperationStateCompleted {
            get {
                return ResourceManager.GetString("T_FileExplorer_OperationStateCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operation deleted.
        /// </summary>
        public static string T_FileExplorer_OperationStateDeleted {
            get {
                return ResourceManager.GetString("T_FileExplorer_OperationStateDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Progress.
        /// </summary>
        public static string T_FileExplorer_Progress {
            get {
                return ResourceManager.GetString("T_FileExplorer_Progress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speed.
        /// </summary>
        public static string T_FileExplorer_Speed {
            get {
                return ResourceManager.GetString("T_FileExplorer_Speed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target.
        /// </summary>
        public static string T_FileExplorer_Target {
            get {
                return ResourceManager.GetString("T_FileExplorer_Target", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This computer.
        /// </summary>
        public static string T_FileExplorer_ThisComputer {
            get {
                return ResourceManager.GetString("T_FileExplorer_ThisComputer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AC1 snapshot files.
        /// </summary>
        public static string T_FileExtensions_AC1Files_4417 {
            get {
                return ResourceManager.GetString("T_FileExtensions_AC1Files_4417", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AC1 snapshot file.
        /// </summary>
        public static string T_FileExtensions_AC1File_4416 {
            get {
                return ResourceManager.GetString("T_FileExtensions_AC1File_4416", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All CDT files.
        /// </summary>
        public static string T_FileExtensions_AllCDTFiles_4356 {
            get {
                return ResourceManager.GetString("T_FileExtensions_AllCDTFiles_4356", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All files.
        /// </summary>
        public static string T_FileExtensions_AllFiles_4152 {
            get {
                return ResourceManager.GetString("T_FileExtensions_AllFiles_4152", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All snapshot files.
        /// </summary>
        public static string T_FileExtensions_AllSnapshotFiles_4367 {
            get {
                return ResourceManager.GetString("T_FileExtensions_AllSnapshotFiles_4367", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binary files.
        /// </summary>
        public static string T_FileExtensions_BinaryFiles_4235 {
            get {
                return ResourceManager.GetString("T_FileExtensions_BinaryFiles_4235", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binary files.
        /// </summary>
        public static string T_FileExtensions_BinaryFiles_4361 {
            get {
                return ResourceManager.GetString("T_FileExtensions_BinaryFiles_4361", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binary file.
        /// </summary>
        public static string T_FileExtensions_BinaryFile_4362 {
            get {
                return ResourceManager.GetString("T_FileExtensions_BinaryFile_4362", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitmap file.
        /// </summary>
        public static string T_FileExtensions_BMPFile_818 {
            get {
                return ResourceManager.GetString("T_FileExtensions_BMPFile_818", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CDF files.
        /// </summary>
        public static string T_FileExtensions_CDFFiles_1117 {
            get {
                return ResourceManager.GetString("T_FileExtensions_CDFFiles_1117", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CDP files.
        /// </summary>
        public static string T_FileExtensions_CDPFiles_1029 {
            get {
                return ResourceManager.GetString("T_FileExtensions_CDPFiles_1029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration files.
        /// </summary>
        public static string T_FileExtensions_ConfigurationFiles_4254 {
            get {
                return ResourceManager.GetString("T_FileExtensions_ConfigurationFiles_4254", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSV files.
        /// </summary>
        public static string T_FileExtensions_CSVFiles_4302 {
            get {
                return ResourceManager.GetString("T_FileExtensions_CSVFiles_4302", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSV files.
        /// </summary>
        public static string T_FileExtensions_CSVFiles_862 {
            get {
                return ResourceManager.GetString("T_FileExtensions_CSVFiles_862", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSV file.
        /// </summary>
        public static string T_FileExtensions_CSVFile_4202 {
            get {
                return ResourceManager.GetString("T_FileExtensions_CSVFile_4202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database files.
        /// </summary>
        public static string T_FileExtensions_DatabaseFiles_4348 {
            get {
                return ResourceManager.GetString("T_FileExtensions_DatabaseFiles_4348", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database files.
        /// </summary>
        public static string T_FileExtensions_DatabaseFile_4352 {
            get {
                return ResourceManager.GetString("T_FileExtensions_DatabaseFile_4352", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event report files.
        /// </summary>
        public static string T_FileExtensions_EventReportFiles_4347 {
            get {
                return ResourceManager.GetString("T_FileExtensions_EventReportFiles_4347", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event report file.
        /// </summary>
        public static string T_FileExtensions_EventReportFile_4280 {
            get {
                return ResourceManager.GetString("T_FileExtensions_EventReportFile_4280", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event report file.
        /// </summary>
        public static string T_FileExtensions_EventReportFile_4351 {
            get {
                return ResourceManager.GetString("T_FileExtensions_EventReportFile_4351", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel data file.
        /// </summary>
        public static string T_FileExtensions_ExcelSpreadSheet_4295 {
            get {
                return ResourceManager.GetString("T_FileExtensions_ExcelSpreadSheet_4295", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FUP files.
        /// </summary>
        public static string T_FileExtensions_FUPFiles_4455 {
            get {
                return ResourceManager.GetString("T_FileExtensions_FUPFiles_4455", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FUP file.
        /// </summary>
        public static string T_FileExtensions_FUPFile_4454 {
            get {
                return ResourceManager.GetString("T_FileExtensions_FUPFile_4454", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image files.
        /// </summary>
        public static string T_FileExtensions_ImageFiles_4319 {
            get {
                return ResourceManager.GetString("T_FileExtensions_ImageFiles_4319", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JPEG file.
        /// </summary>
        public static string T_FileExtensions_JPEGFile_817 {
            get {
                return ResourceManager.GetString("T_FileExtensions_JPEGFile_817", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Live view files.
        /// </summary>
        public static string T_FileExtensions_LiveViewFiles_1127 {
            get {
                return ResourceManager.GetString("T_FileExtensions_LiveViewFiles_1127", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Live view file.
        /// </summary>
        public static string T_FileExtensions_LiveViewFile_4373 {
            get {
                return ResourceManager.GetString("T_FileExtensions_LiveViewFile_4373", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log file.
        /// </summary>
        public static string T_FileExtensions_LogFile {
            get {
                return ResourceManager.GetString("T_FileExtensions_LogFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log files.
        /// </summary>
        public static string T_FileExtensions_LogFiles {
            get {
                return ResourceManager.GetString("T_FileExtensions_LogFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Long-term recording configuration files.
        /// </summary>
        public static string T_FileExtensions_LongtermRecordingConfigurationFil_4231 {
            get {
                return ResourceManager.GetString("T_FileExtensions_LongtermRecordingConfigurationFil_4231", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Long-term recording configuration file.
        /// </summary>
        public static string T_FileExtensions_LongtermRecordingConfigurationFil_4377 {
            get {
                return ResourceManager.GetString("T_FileExtensions_LongtermRecordingConfigurationFil_4377", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LTR files.
        /// </summary>
        public static string T_FileExtensions_LTRFiles_4305 {
            get {
                return ResourceManager.GetString("T_FileExtensions_LTRFiles_4305", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter files.
        /// </summary>
        public static string T_FileExtensions_ParameterFiles_4349 {
            get {
                return ResourceManager.GetString("T_FileExtensions_ParameterFiles_4349", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter file.
        /// </summary>
        public static string T_FileExtensions_ParameterFile_4353 {
            get {
                return ResourceManager.GetString("T_FileExtensions_ParameterFile_4353", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specification file.
        /// </summary>
        public static string T_FileExtensions_SpecificationFile {
            get {
                return ResourceManager.GetString("T_FileExtensions_SpecificationFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDF files.
        /// </summary>
        public static string T_FileExtensions_PDFFiles_4371 {
            get {
                return ResourceManager.GetString("T_FileExtensions_PDFFiles_4371", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDF file.
        /// </summary>
        public static string T_FileExtensions_PDFFile_4372 {
            get {
                return ResourceManager.GetString("T_FileExtensions_PDFFile_4372", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PNG file.
        /// </summary>
        public static string T_FileExtensions_PNGFile_864 {
            get {
                return ResourceManager.GetString("T_FileExtensions_PNGFile_864", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process data monitor configuration files.
        /// </summary>
        public static string T_FileExtensions_ProcessDataMonitorConfigurationFi_4242 {
            get {
                return ResourceManager.GetString("T_FileExtensions_ProcessDataMonitorConfigurationFi_4242", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process data monitor configuration file.
        /// </summary>
        public static string T_FileExtensions_ProcessDataMonitorConfigurationFi_4376 {
            get {
                return ResourceManager.GetString("T_FileExtensions_ProcessDataMonitorConfigurationFi_4376", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process data monitor files.
        /// </summary>
        public static string T_FileExtensions_ProcessDataMonitorFiles_4245 {
            get {
                return ResourceManager.GetString("T_FileExtensions_ProcessDataMonitorFiles_4245", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process data monitor file.
        /// </summary>
        public static string T_FileExtensions_ProcessDataMonitorFile_4375 {
            get {
                return ResourceManager.GetString("T_FileExtensions_ProcessDataMonitorFile_4375", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log files.
        /// </summary>
        public static string T_FileExtensions_ProcessDataMonitorLogFiles_4253 {
            get {
                return ResourceManager.GetString("T_FileExtensions_ProcessDataMonitorLogFiles_4253", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot analyzer summaries.
        /// </summary>
        public static string T_FileExtensions_SnapshotAnalyzerSummaries_4412 {
            get {
                return ResourceManager.GetString("T_FileExtensions_SnapshotAnalyzerSummaries_4412", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot analyzer summary.
        /// </summary>
        public static string T_FileExtensions_SnapshotAnalyzerSummary_4411 {
            get {
                return ResourceManager.GetString("T_FileExtensions_SnapshotAnalyzerSummary_4411", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot files.
        /// </summary>
        public static string T_FileExtensions_SnapshotFiles_4346 {
            get {
                return ResourceManager.GetString("T_FileExtensions_SnapshotFiles_4346", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot file.
        /// </summary>
        public static string T_FileExtensions_SnapshotFile_4350 {
            get {
                return ResourceManager.GetString("T_FileExtensions_SnapshotFile_4350", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot files.
        /// </summary>
        public static string T_FileExtensions_SnapshotTextFiles_4365 {
            get {
                return ResourceManager.GetString("T_FileExtensions_SnapshotTextFiles_4365", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot file.
        /// </summary>
        public static string T_FileExtensions_SnapshotTextFile_4366 {
            get {
                return ResourceManager.GetString("T_FileExtensions_SnapshotTextFile_4366", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text files.
        /// </summary>
        public static string T_FileExtensions_TextFiles_4363 {
            get {
                return ResourceManager.GetString("T_FileExtensions_TextFiles_4363", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text file.
        /// </summary>
        public static string T_FileExtensions_TextFile_4364 {
            get {
                return ResourceManager.GetString("T_FileExtensions_TextFile_4364", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Word documents.
        /// </summary>
        public static string T_FileExtensions_WordDocuments_4369 {
            get {
                return ResourceManager.GetString("T_FileExtensions_WordDocuments_4369", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Word document.
        /// </summary>
        public static string T_FileExtensions_WordDocument_4370 {
            get {
                return ResourceManager.GetString("T_FileExtensions_WordDocument_4370", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Files.
        /// </summary>
        public static string T_FileExtensions_XMLFiles_4374 {
            get {
                return ResourceManager.GetString("T_FileExtensions_XMLFiles_4374", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML files.
        /// </summary>
        public static string T_FileExtensions_XMLFiles_902 {
            get {
                return ResourceManager.GetString("T_FileExtensions_XMLFiles_902", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zip File.
        /// </summary>
        public static string T_FileExtensions_ZIPFile {
            get {
                return ResourceManager.GetString("T_FileExtensions_ZIPFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zip files.
        /// </summary>
        public static string T_FileExtensions_ZIPFiles_4151 {
            get {
                return ResourceManager.GetString("T_FileExtensions_ZIPFiles_4151", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filename of used testfunction parameters.
        /// </summary>
        public static string T_FilenameOfUsedTestfunctionParameters {
            get {
                return ResourceManager.GetString("T_FilenameOfUsedTestfunctionParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back.
        /// </summary>
        public static string T_FilePicker_Back_3980 {
            get {
                return ResourceManager.GetString("T_FilePicker_Back_3980", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inspection controller
        ///no file selected.
        /// </summary>
        public static string T_FilePicker_NoFileSelected_3979 {
            get {
                return ResourceManager.GetString("T_FilePicker_NoFileSelected_3979", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Path: PATH.
        /// </summary>
        public static string T_FilePicker_PathPATH_3978 {
            get {
                return ResourceManager.GetString("T_FilePicker_PathPATH_3978", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select file.
        /// </summary>
        public static string T_FilePicker_SelectFile_4021 {
            get {
                return ResourceManager.GetString("T_FilePicker_SelectFile_4021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select.
        /// </summary>
        public static string T_FilePicker_Select_3981 {
            get {
                return ResourceManager.GetString("T_FilePicker_Select_3981", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FileSystemCheck.
        /// </summary>
        public static string T_FileSystemCheck {
            get {
                return ResourceManager.GetString("T_FileSystemCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image description:.
        /// </summary>
        public static string T_FileUpload_DescriptionOption_3988 {
            get {
                return ResourceManager.GetString("T_FileUpload_DescriptionOption_3988", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File to transfer:.
        /// </summary>
        public static string T_FileUpload_File_3985 {
            get {
                return ResourceManager.GetString("T_FileUpload_File_3985", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No image file selected.
        /// </summary>
        public static string T_FileUpload_NoPictureSelected_3991 {
            get {
                return ResourceManager.GetString("T_FileUpload_NoPictureSelected_3991", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please define a file title.
        /// </summary>
        public static string T_FileUpload_NoTitleForFileUploadIndicatedPleaseAs_3992 {
            get {
                return ResourceManager.GetString("T_FileUpload_NoTitleForFileUploadIndicatedPleaseAs_3992", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please define an image title.
        /// </summary>
        public static string T_FileUpload_NoTitleForPictureUploadIndicatedPleas_3993 {
            get {
                return ResourceManager.GetString("T_FileUpload_NoTitleForPictureUploadIndicatedPleas_3993", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to part of filesize =PERCENT %.
        /// </summary>
        public static string T_FileUpload_PARTOfFILESIZEPERCENT_3998 {
            get {
                return ResourceManager.GetString("T_FileUpload_PARTOfFILESIZEPERCENT_3998", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image to transfer:.
        /// </summary>
        public static string T_FileUpload_Picture_3986 {
            get {
                return ResourceManager.GetString("T_FileUpload_Picture_3986", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Size = SIZE.
        /// </summary>
        public static string T_FileUpload_SizeFILESIZE_3999 {
            get {
                return ResourceManager.GetString("T_FileUpload_SizeFILESIZE_3999", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file &apos;FILENAME&apos; was successfully uploaded..
        /// </summary>
        public static string T_FileUpload_TheFileFILENAMEWasSuccessfullyUploade_3996 {
            get {
                return ResourceManager.GetString("T_FileUpload_TheFileFILENAMEWasSuccessfullyUploade_3996", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file &apos;FILENAME&apos; was successfully uploaded..
        /// </summary>
        public static string T_FileUpload_ThePictureFILENAMEWasSuccessfullyUplo_3997 {
            get {
                return ResourceManager.GetString("T_FileUpload_ThePictureFILENAMEWasSuccessfullyUplo_3997", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title:.
        /// </summary>
        public static string T_FileUpload_Title_3987 {
            get {
                return ResourceManager.GetString("T_FileUpload_Title_3987", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload completed.
        /// </summary>
        public static string T_FileUpload_UploadComplete_3995 {
            get {
                return ResourceManager.GetString("T_FileUpload_UploadComplete_3995", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload file:.
        /// </summary>
        public static string T_FileUpload_UploadFile_3983 {
            get {
                return ResourceManager.GetString("T_FileUpload_UploadFile_3983", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The upload is still in progress: Please wait until this has been completed!.
        /// </summary>
        public static string T_FileUpload_UploadInProgressPleaseWait_3994 {
            get {
                return ResourceManager.GetString("T_FileUpload_UploadInProgressPleaseWait_3994", resourceCulture);
            }
        }
    }
}
