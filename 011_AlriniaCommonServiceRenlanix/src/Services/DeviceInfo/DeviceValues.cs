/*
 * Holds the identification values read from a device, such as data definition version, tag,
 * firmware, serial and order numbers, product model and Profibus ident. It can reset them, copy
 * them from another instance and format them for logs. AreValid treats the set as usable once a
 * data definition version and a non-negative ident code are present. The two text forms map
 * numeric codes to names through enum and extension lookups, and fall back to Undefined or Unknown
 * when the lookups fail.
 */
using System;
using System.Text;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Common.Service.Renlanix.Services.DeviceInfo
{
    public class DeviceValues
    {
        #region Constructors

        public DeviceValues()
        {

        }

        public DeviceValues(DeviceValues deviceValues)
        {
            // A null source leaves the new instance at its defaults.
            CopyFrom(deviceValues);
        }

        #endregion

        #region Properties

        public string DataDefinitionVersion { get; set; } // DDV

        public string DeviceTag { get; set; }

        public string FirmwareVersion { get; set; }

        /// <summary>
        /// -1 marks the ident code as not read yet, and AreValid relies on it.
        /// </summary>
        public int IdentCode { get; set; } = -1;

        public string OrderNumer { get; set; }

        public int ProductModel { get; set; }

        public string SerialNumber { get; set; }

        public int ProfibusIdentNumber { get; set; }

        public int ProductSpecificValue { get; set; }

        public bool AreValid
        {
            get
            {
                // Both parts are needed: for example, ident 0 with an empty version is invalid,
                // while ident 0 with a version is valid.
                return !String.IsNullOrEmpty(DataDefinitionVersion) && (IdentCode >= 0);
            }
        }

        /// <summary>
        /// Liste mit Bezeichnungen der Messages, die fehlgeschlagen sind.
        /// </summary>
        public string FailedReadingList { get; set; }

        #endregion

        #region Methods

        public void Clear()
        {
            // Strings become empty rather than null, and IdentCode goes back to -1, so AreValid
            // reports false afterwards.
            DataDefinitionVersion = string.Empty;
            DeviceTag = string.Empty;
            FirmwareVersion = string.Empty;
            IdentCode = -1;
            OrderNumer = string.Empty;
            ProductModel = 0;
            ProfibusIdentNumber = 0;
            SerialNumber = string.Empty;
            FailedReadingList = string.Empty;
        }

        public void CopyFrom(DeviceValues deviceValues)
        {
            // A null source changes nothing; otherwise the eight identification values below are
            // copied.
            if(deviceValues == null) { return; }

            DataDefinitionVersion = deviceValues.DataDefinitionVersion;
            DeviceTag = deviceValues.DeviceTag;
            FirmwareVersion = deviceValues.FirmwareVersion;
            IdentCode = deviceValues.IdentCode;
            OrderNumer = deviceValues.OrderNumer;
            ProductModel = deviceValues.ProductModel;
            ProfibusIdentNumber = deviceValues.ProfibusIdentNumber;
            SerialNumber = deviceValues.SerialNumber;
        }

        public override string ToString()
        {
            // The default indent is four spaces.
            return ToString(4);
        }

        public string ToStringLine()
        {
            DeviceValues item = this;
            // Product models not defined in ProductVariantAC2 show as Undefined.
            ProductVariantAC2 productModelType = Enum.IsDefined(typeof(ProductVariantAC2), item.ProductModel)
                                                                     ? (ProductVariantAC2)item.ProductModel
                                                                     : ProductVariantAC2.Undefined ;
            // The X4 format pads to four hex digits, so a Profibus ident of 10 prints as 0x000A.
            return $"Device Values: DIT={item.IdentCode} | DDV={item.DataDefinitionVersion} | TAG={item.DeviceTag} | FWV={item.FirmwareVersion} | SNR={item.SerialNumber} | ONR={item.OrderNumer} | PMO={item.ProductModel}:{productModelType} | PBI=0x{item.ProfibusIdentNumber:X4} | Failed={item.FailedReadingList}";
        }

        public string ToString(int tabIdent)
        {
            var str = new StringBuilder();
            DeviceValues item = this;
            string pre = new string(' ', tabIdent);
            // The ident code is first mapped to a device ident type, then to a product type.
            ProductType productType = item.IdentCode.MapToDeviceIdentType().MapToProductType();
            ProductVariantAC2 productModelType = Enum.IsDefined(typeof(ProductVariantAC2), item.ProductModel)
                                                                ? (ProductVariantAC2)item.ProductModel
                                                                : ProductVariantAC2.Undefined;

            string productTypeStr;
            // If looking up the display name throws, the text falls back to "Unknown" instead of
            // aborting the dump.
            try
            {
                productTypeStr = productType.GetDisplayName();
            }
            catch
            {
                productTypeStr = "Unknown";
            }

            str.AppendLine($"{pre}Ident-Type      = {item.IdentCode}: ({productType})/({productTypeStr})");
            str.AppendLine($"{pre}Datendefinition = {item.DataDefinitionVersion}");
            str.AppendLine($"{pre}Geräte-Tag      = {item.DeviceTag}");
            str.AppendLine($"{pre}FW-Version      = {item.FirmwareVersion}");
            str.AppendLine($"{pre}Seriennummer    = {item.SerialNumber}");
            str.AppendLine($"{pre}Auftragsnummer  = {item.OrderNumer}");
            str.AppendLine($"{pre}Produkt-Model   = {item.ProductModel}: ({productModelType})");
            str.AppendLine($"{pre}Profibus-Ident  = 0x{item.ProfibusIdentNumber:X4}");
            // An empty list means every value was read and is shown as "all read".
            str.AppendLine($"{pre}Failed Reading  = {(string.IsNullOrEmpty(item.FailedReadingList) ? "all read" : item.FailedReadingList)}");
            return str.ToString();
        }

        #endregion
    }
}
