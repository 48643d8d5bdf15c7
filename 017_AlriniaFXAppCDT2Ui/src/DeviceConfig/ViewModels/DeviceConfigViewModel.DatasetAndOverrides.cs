/*
 * Builds a dataset file object from a device's data objects and forms its file name from the order
 * and serial numbers. It also manages what happens when this configuration panel opens, closes or
 * is disposed: it toggles data object subscriptions, shows the consistency check window, and
 * creates or tears down the rotational speed profiles service. Sub menus created here are wired to
 * handlers that keep the selected detail item and the subscriptions current. The journal summary
 * reports each visible data object once, with its dataset and display values, and counts invalid
 * objects and valid ones whose value is not the default.
 */
using Alrinia.Client.Modules.Core.Common.Logic.Excel;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.General.Actuator;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Models;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Journal;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Services;
using Alrinia.FX.App.Common.Ui.Settings;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Ribbon;
using DataObject = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.DataObject;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;

/// <summary>
///     View model for the generic device configuration.
/// </summary>
public partial class DeviceConfigViewModel : DeviceDocumentPanelViewModel, ICancelableProgressBusy, ICancelableBusy, IBusy, IProgressBusy
{
    #region Public methods

    /// <summary>
    ///     Creates the user dataset.
    /// </summary>
    /// <param name="renlanixDeviceInfoService"></param>
    /// <param name="allDataObjects">The data objects.</param>
    /// <param name="timestamp">The timestamp.</param>
    /// <param name="description">The description.</param>
    /// <returns>Instance of type <see cref="FileDatasetRenlanix" />.</returns>
    public static FileDatasetRenlanix CreateUserDataset(RenlanixDeviceInfoService renlanixDeviceInfoService, List<DataObjectRenlanix> allDataObjects, DateTime timestamp, string description)
    {
        // The data object matching the protocol-type parameter supplies DeviceId. If no such
        // object is in the list, DeviceId stays null.
        DataObjectRenlanix? idSetting =
            allDataObjects.FirstOrDefault(x => x.ID == DataObjectHelper.GetIdentifier(ParameterId.DCS_CommunicationProtocolType));
        // The timestamp is formatted with the invariant culture, so the text does not depend on
        // the user's locale. DeviceName and Name are read from the repository and are null when
        // the parameter is not found there.
        FileDatasetRenlanix fileDatasetRenlanix = new()
        {
            Version = renlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString,
            Timestamp = timestamp.ToString(CultureInfo.InvariantCulture),
            DeviceType = (ushort)renlanixDeviceInfoService.ProductVariant.ProductType,
            DeviceTypeSpecified = true,
            DeviceName = renlanixDeviceInfoService.DefinitionService.DataObjectRepository.Get(DataObjectHelper.GetIdentifier(ParameterId.DeviceNameInformationShort))?.ValueAbstract
                .GetValueAsString(),
            DeviceId = idSetting?.ValueAbstract.GetValueAsString(),
            Name = renlanixDeviceInfoService.DefinitionService.DataObjectRepository.Get(DataObjectHelper.GetIdentifier(ParameterId.DeviceNameConfigurationShort))?.ValueAbstract
                .GetValueAsString(),
            Description = description
        };

        // The variant and the CRC are written together with their Specified flags only when they
        // have a value; otherwise the flags keep their default.
        if (renlanixDeviceInfoService.DefinitionService.ProductVariant.Variant.HasValue)
        {
            fileDatasetRenlanix.DeviceVariant = renlanixDeviceInfoService.DefinitionService.ProductVariant.Variant.Value;
            fileDatasetRenlanix.DeviceVariantSpecified = true;
        }

        if (renlanixDeviceInfoService.DefinitionService.DataDefCrc != null)
        {
            fileDatasetRenlanix.DataDefPrzCrc = renlanixDeviceInfoService.DefinitionService.DataDefCrc.Value;
            fileDatasetRenlanix.DataDefPrzCrcSpecified = true;
        }

        List<FileDataObjectValueRenlanix> userSettingsData = new();
        // Only parameters whose value came from somewhere other than the default or an
        // uninitialized state are saved. They are ordered by object id number so the entries keep
        // a stable order.
        foreach (DataObjectRenlanix dataObject in allDataObjects.Where(x => x.DataObjectType == DataObjectType.Parameter && x.ValueAbstract.OriginOfValue != OriginOfValue.Default && x.ValueAbstract.OriginOfValue != OriginOfValue.NotInitialized)
                     .OrderBy(x => x.ObjectIdNumber))
        {
            // the user settings with an IdSetting have to be a string
            string value = dataObject.ID == DataObjectHelper.GetIdentifier(ParameterId.DCS_COM_ConfigParameterSet)
                ? ((int)renlanixDeviceInfoService.DefinitionService.DeviceIdentType).ToString()
                : dataObject.ValueAbstract.GetValueAsString();
            // For the config parameter set, the stored value is the device ident type's integer,
            // not the object's own value. For example, an enum member with value 3 is stored as
            // "3". Every other parameter stores its own string value.
            userSettingsData.Add(new FileDataObjectValueRenlanix
            {
                Value = value,
                Id = dataObject.ID
            });
        }

        fileDatasetRenlanix.Parameter = userSettingsData;

        // All process data objects are taken regardless of where their value came from; they are
        // filtered only by value below.
        List<DataObjectRenlanix> decimalDataObjects = (from DataObjectRenlanix x in allDataObjects
            where x.DataObjectType == DataObjectType.ProcessData
            orderby x.ObjectIdNumber
            select x).ToList();

        // Objects whose string value is null or empty are skipped. Each entry also keeps the
        // object's read status byte.
        fileDatasetRenlanix.ProcData = (from DataObjectRenlanix item in decimalDataObjects
                where !string.IsNullOrEmpty(item.ValueAbstract.GetValueAsString())
                select new FileDataObjectValueRenlanix
                {
                    Value = item.ValueAbstract.GetValueAsString(),
                    Id = item.ID,
                    Status = item.ReadStatusByte
                }
            ).ToList();

        // Channels are handled the same way as process data: ordered by object id number and later
        // filtered by a non-empty value.
        List<DataObjectRenlanix> stringDataObjects = (from DataObjectRenlanix x in allDataObjects
            where x.DataObjectType == DataObjectType.Channel
            orderby x.ObjectIdNumber
            select x).ToList();

        fileDatasetRenlanix.Channels = (from DataObjectRenlanix item in stringDataObjects
                where !string.IsNullOrEmpty(item.ValueAbstract.GetValueAsString())
                select new FileDataObjectValueRenlanix
                {
                    Value = item.ValueAbstract.GetValueAsString(),
                    Id = item.ID,
                    Status = item.ReadStatusByte
                }
            ).ToList();

        return fileDatasetRenlanix;
    }

    /// <summary>
    ///     Creates the name of the cdf filename according to the known SRS.
    /// </summary>
    /// <param name="serialNumber">The serial number.</param>
    /// <param name="orderNumber">The order number.</param>
    /// <returns>File name.</returns>
    public static string CreateCdfFilename(string serialNumber, string orderNumber)
    {
        // "unknown" is used unless both numbers have content after trimming trailing whitespace.
        string fileName = "unknown";
        // Both arguments must be non-null, since TrimEnd is called on them. For example, order
        // "A12 " and serial "345" give "A12_345", while a serial of "   " gives "unknown".
        if (string.IsNullOrEmpty(serialNumber.TrimEnd()) == false && string.IsNullOrEmpty(orderNumber.TrimEnd()) == false)
            fileName = $"{orderNumber.TrimEnd()}_{serialNumber.TrimEnd()}";
        return fileName;
    }

    /// <summary>
    /// Shows or hides the device status.
    /// </summary>
    public void ShowHideDeviceStatusAsync(bool show)
    {
        // This method only sets the DeviceStatusOpened property.
        DeviceStatusOpened = show;
    }

    #endregion Public methods

    #region Overrides of ViewModelBase

    protected override void OnDispose()
    {
        // Handlers are removed from the static singletons so those instances no longer reference
        // this view model after disposal.
        base.OnDispose();
        ShortcutService.Instance.CtrlFPressed -= OnCtrlFPressed;
        ApplicationWideSettings.Instance.PropertyChanged -= InstanceOnPropertyChanged;
        // Cancels any operation still running on the stored token source; the search window is
        // closed if one is open.
        _cancellationTokenSource?.Cancel();
        _cdt2Settings.SettingsChanged -= OnSettingsChanged;
        _searchWindow?.Close();

        // The service can be null here because closing the panel disposes it and clears the
        // reference.
        if (RotationalSpeedProfilesService != null)
        {
            RotationalSpeedProfilesService.CanUserEnterProfilesChanged -= OnCanUserEnterProfilesChanged;
            RotationalSpeedProfilesService.Dispose();
        }

        DeviceStatusViewModel?.Dispose();
    }

    /// <inheritdoc />
    protected override void OnItemDoubleClicked(object sender, JournalItem item)
    {
        // Only journal items tagged with a DataObjectRenlanix lead to navigation; all other items
        // are ignored.
        if (item?.Tag is not DataObjectRenlanix dataObject) return;
        NavigateToFirstDataObject(dataObject.ID);
    }

    /// <inheritdoc />
    protected override void OnIsClosedChanged()
    {
        base.OnIsClosedChanged();
        if (IsClosed == true)
        {
            // The subscription update is given true when the panel closes and false when it opens
            // or its menus change.
            UpdateDataObjectSubscriptions(true);
            MenuRootFolder?.CollapseAllChildren();
            // Collapsing all children and then expanding the root shows the menu at its top level
            // the next time it is opened.
            MenuRootFolder?.Expand();
            ShowHideConsistencyCheckWindow(false);
            // The service is detached, disposed and cleared here, so the null check on reopen
            // builds a new one.
            if (RotationalSpeedProfilesService != null)
            {
                RotationalSpeedProfilesService.CanUserEnterProfilesChanged -= OnCanUserEnterProfilesChanged;
                RotationalSpeedProfilesService.Dispose();
                RotationalSpeedProfilesService = null;
            }
        }
        else
        {
            // On open, the device status is hidden and the subscriptions are refreshed before the
            // consistency check runs.
            ShowHideDeviceStatusAsync(false);
            UpdateDataObjectSubscriptions(false);
            // The popup and the journal error appear only when the check result is not Ok and the
            // user setting allows the popup.
            if (ConsistencyCheckViewModel.CheckConsistency() != RuleExecutionState.Ok &&
                _cdt2Settings.UserSettings.ShowConsistencyCheckPopup)
            {
                ShowHideConsistencyCheckWindow(true);
                JournalItems.AddError(SoftwareTexts.T_ConsistencyCheckWindow_TheConfigurationIsInconsistent);
            }

            // A new service is built only when none exists, so repeated opens do not attach the
            // change handler twice. The dialog flag is taken from the service's current state and
            // then kept in step by the handler.
            if (RotationalSpeedProfilesService == null)
            {
                RotationalSpeedProfilesService = new RotationalSpeedProfilesService(RenlanixService, RenlanixDeviceInfoService.DefinitionService);
                CanShowRotationalSpeedsDialog = RotationalSpeedProfilesService.CanUserEnterProfiles;
                RotationalSpeedProfilesService.CanUserEnterProfilesChanged += OnCanUserEnterProfilesChanged;
            }
        }
    }

    #endregion Overrides of ViewModelBase

    #region Private methods

    /// <summary>
    ///     Creates the sub menu item view model.
    /// </summary>
    /// <param name="menuItemViewModelFolder">The menu item folder.</param>
    /// <param name="isMain">if set to <c>true</c> [is main].</param>
    /// <returns>Instance of <see cref="SubMenu" />.</returns>
    private SubMenu CreateSubMenu(MenuItemFolder menuItemViewModelFolder, bool isMain)
    {
        // The handlers are local functions, so the same delegates that are attached here can be
        // detached again when the sub menu closes.
        SubMenu vm = new(menuItemViewModelFolder, isMain, this);
        vm.IsClosedChanged += OnSubMenuClosed;
        vm.SelectedItemChanged += SetSelectedDetailMenuItem;
        vm.IsActiveChanged += SetSelectedDetailMenuItem;

        return vm;

        // A closed sub menu is removed from the selected list and all three handlers are detached.
        // The subscriptions are refreshed whether or not the sub menu actually closed.
        void OnSubMenuClosed(object sender, EventArgs e)
        {
            SubMenu subMenuBase = (SubMenu)sender;
            if (subMenuBase.IsClosed == true)
            {
                SelectedSubMenus.Remove(subMenuBase);
                subMenuBase.SelectedItemChanged -= SetSelectedDetailMenuItem;
                subMenuBase.IsActiveChanged -= SetSelectedDetailMenuItem;
                subMenuBase.IsClosedChanged -= OnSubMenuClosed;
            }
            UpdateDataObjectSubscriptions(false);
        }

        // Only the active sub menu sets the selected detail item; inactive ones just trigger a
        // subscription refresh.
        void SetSelectedDetailMenuItem(object sender, EventArgs e)
        {
            SubMenu subMenuBase = (SubMenu)sender;
            if (subMenuBase.IsActive == true)
            {
                SelectedDetailMenuItem = subMenuBase.SelectedItem;
            }
            UpdateDataObjectSubscriptions(false);
        }
    }

    /// <summary>
    ///     Adds the errors to journal.
    /// </summary>
    private void AddErrorsToJournal(FileDatasetRenlanix? fileDatasetRenlanix)
    {
        uint countError = 0;
        uint countWarning = 0;

        // Data objects shown in several menu items are reported once, keeping the first menu item
        // found for each ID.
        List<DataObject> distinctDataObjects =
            GetAllVisibleDataObjectMenuItems().DistinctBy(x => x.DataObject.ID).Select(x => x.DataObject).ToList();
        int countDataObjects = distinctDataObjects.Count;
        List<string?> values = new();
        foreach (DataObject dataObject in distinctDataObjects)
        {
            // The list is reused across iterations, so it is cleared before each object's values
            // are collected.
            values.Clear();
            string? displayValue = dataObject.ValueAbstract.DisplayValue;
            string? wasApplied = dataObject.ValueAbstract.GetValueAsString();
            if (wasApplied != null)
            {
                values.Add(SoftwareTexts.DatasetValue + " = " + wasApplied);
            }

            if (displayValue != null)
            {
                values.Add(SoftwareTexts.Value + " = " + displayValue);
            }

            // With a dataset value 5 and a display value "5.0", the message reads "<ID>:
            // <DatasetValue> = 5 ~ <Value> = 5.0". A value that is null is left out of the
            // message.
            string? message = dataObject.ID + ": " + string.Join(" ~ ", values);

            // An invalid value counts as an error. A valid value with a non-default origin is
            // logged as a message and counted in countWarning. Valid default values are not logged
            // but still count toward countDataObjects.
            if (!dataObject.ValueAbstract.IsValid)
            {
                JournalItems.AddError(message + " - " + SoftwareTexts.T_DeviceConfigViewModel_ValueIsNotValid,
                    dataObject);
                countError++;
            }
            else if (dataObject.ValueAbstract.OriginOfValue != OriginOfValue.Default)
            {
                JournalItems.AddMessage(message, dataObject);
                countWarning++;
            }
        }

        if (fileDatasetRenlanix != null)
        {
            // This reports how many dataset entries have a non-null value; it is skipped when no
            // dataset is given.
            JournalItems.AddMessage(
                $"{SoftwareTexts.DatasetValues} {fileDatasetRenlanix.DataObjects.Count(x => x.Value != null)}");
        }

        // For example, 10 objects with 3 non-default valid values and 2 invalid ones give
        // "<RelevantValues> 10 (<Valid> 3 | <DataObjectStatusInvalid> 2)".
        string? countMessage = SoftwareTexts.RelevantValues + $" {countDataObjects} (" + SoftwareTexts.Valid +
                               $" {countWarning}" +
                               " | " + SoftwareTexts.DataObjectStatusInvalid + $" {countError})";
        JournalItems.AddMessage(countMessage);
    }

    #endregion Private methods
}
