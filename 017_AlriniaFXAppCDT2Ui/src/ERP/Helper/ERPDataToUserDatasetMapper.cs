/*
 * Builds a FileDatasetRenlanix from ERP configuration values, the device serial and order numbers
 * and a firmware version string. Values are gathered in a SortedList keyed by parameter
 * identifier, so the dataset's Parameter list comes out in key order. When more than one value has
 * the same identifier, only the first is kept. The firmware string gives a data definition version
 * and variant. Those two pick a firmware version, whose data definition version string becomes the
 * dataset Version. The project name comes from the ASN_Comment entry, if there is one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Services;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using System.Globalization;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.ERP.Helper;

[SuppressMessage("Maintainability", "CA1508:Avoid dead conditional code", Justification = "False positive")]
internal class ERPDataToUserDatasetMapper
{
    public static FileDatasetRenlanix GetUserDataset(IEnumerable<ERPConfigParamValue> configParameters,
        string serialNumber, string orderNumber, ProductType productType, string firmwareVersionString)
    {            
        var paramList = new SortedList<string, FileDataObjectValueRenlanix>();

        // new data
        foreach (var item in configParameters)
        {
            // SortedList.Add throws on a duplicate key, and GetIdentifier or the cast may also
            // throw. The catch skips only the failing item and keeps everything gathered so far.
            try
            {
                // Items without a ParameterID are dropped here. Items with a null or empty value
                // are dropped inside AddToList.
                if (item.ParameterID != null)
                    AddToList(DataObjectHelper.GetIdentifier(DataObjectType.Parameter, (int)item.ParameterID), item.Value, paramList);
            }
            catch (Exception)
            {
                // ignored
                continue;
            }
        }

        // The serial number entries are added only when at least one ERP value was kept, so an
        // all-empty ERP answer yields an empty parameter list. An ERP value already stored for
        // either identifier is not overwritten.
        if (!string.IsNullOrEmpty(serialNumber) && paramList.Count > 0)
        {
            if (!paramList.ContainsKey(DataObjectHelper.GetIdentifier(ParameterId.SerialNumber)))
                paramList.Add(DataObjectHelper.GetIdentifier(ParameterId.SerialNumber), new FileDataObjectValueRenlanix
                { Id = DataObjectHelper.GetIdentifier(ParameterId.SerialNumber), Value = serialNumber });

            if (!paramList.ContainsKey(DataObjectHelper.GetIdentifier(ParameterId.ASN_AS_ttSNo)))
                paramList.Add(DataObjectHelper.GetIdentifier(ParameterId.ASN_AS_ttSNo), new FileDataObjectValueRenlanix
                { Id = DataObjectHelper.GetIdentifier(ParameterId.ASN_AS_ttSNo), Value = serialNumber });
        }

        var projectName = GetProjectName(paramList);

        Version dataDefVersion;
        int? variant;
        EmbeddedVersion.GetVersionAndVariantFromFirmware(firmwareVersionString, out dataDefVersion, out variant);

        // A missing variant or 99 becomes 1 only for product types with per-variant data
        // definitions. For other types, null stays null and is written as 0 through
        // GetValueOrDefault.
        if (productType.HasSeparateDataDefsPerVariant() && variant is null or 99)
            variant = 1;

        GenerationVersion firmwareVersion = null;
        // For Worcester products, or when no version could be read from the firmware string,
        // firmwareVersion stays null and so does the dataset Version.
        if (productType != ProductType.Worcester && dataDefVersion != null)
        {
            var generation = new ProductVariant(productType, variant).GetGeneration(dataDefVersion);
            // The lookup first tries major, minor and build. If that returns null, it falls back
            // to major and minor only.
            firmwareVersion = FirmwareVersionsResourceService.TryGetVersion(productType, dataDefVersion.Major, dataDefVersion.Minor, dataDefVersion.Build, generation) ?? FirmwareVersionsResourceService.TryGetVersion(productType, dataDefVersion.Major, dataDefVersion.Minor, generation);
        }

        return new FileDatasetRenlanix
        {
            Parameter = paramList.Values.ToList(),
            DeviceId = orderNumber,
            DeviceName = serialNumber,
            DeviceType = (ushort)productType,
            DeviceTypeSpecified = true,
            DeviceVariant = variant.GetValueOrDefault(),
            DeviceVariantSpecified = productType.HasSeparateDataDefsPerVariant(),
            Description = $"Loaded from ERP",
            Timestamp = DateTime.Now.ToString(CultureInfo.InvariantCulture),
            Name = projectName != null ? projectName.Value : string.Empty,
            Version = firmwareVersion?.EmbeddedVersion.DataDefinitionVersionString
        };
    }

    private static void AddToList(string name, string value, SortedList<string, FileDataObjectValueRenlanix> parameterList)
    {
        if (String.IsNullOrEmpty(value))
            return;

        var parameter = new FileDataObjectValueRenlanix
        {
            Id = name,
            Value = value
        };

        parameterList.Add(name, parameter);
    }

    /// <summary>
    /// Returns null when there is no ASN_Comment entry, and the caller then uses an empty name.
    /// </summary>
    private static FileDataObjectValueRenlanix GetProjectName(SortedList<string, FileDataObjectValueRenlanix> parameterList)
    {
        parameterList.TryGetValue(DataObjectHelper.GetIdentifier(ParameterId.ASN_Comment), out var value);
        return value;
    }
}
