/*
 * Derives a localized product name from the structure of a serial number. The number's length
 * decides which characters form the product code, and that code is looked up in a table of texts.
 * Codes not in the table, lengths other than 11 or 15, and SerialNumber objects not in the Valid
 * state all give the undefined product text. The SerialNumber overload only adds the state check
 * before calling the string overload.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;

namespace Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service
{
    public static class SerialNumberToProductNameService
    {
        /// <summary>
        /// Keys are the GetDescription() strings of the Products members below, and values are the
        /// SoftwareTexts read once when the class is first used. Keys must stay distinct, because a
        /// duplicate would make the initializer throw and the type unusable. The two control
        /// entries reuse the actuator texts.
        /// </summary>
        private static readonly Dictionary<string, string> SerialNumberProductKeys =
            new Dictionary<string, string>
            {
                {Products.Undefined.GetDescription(), SoftwareTexts.AppProductUndefined},
                {Products.Control.GetDescription(), SoftwareTexts.AppProductControl },
                {Products.ControlNavy.GetDescription(), SoftwareTexts.AppProductControlNavy },
                {Products.MultiTurnActuator.GetDescription(), SoftwareTexts.AppProductMultiTurnActuator },
                {Products.GearUnit.GetDescription(), SoftwareTexts.AppProductGearUnit},
                {Products.WormGearboxWithBase.GetDescription(), SoftwareTexts.AppProductWormGearboxWithBase},
                {Products.WormGearbox.GetDescription(), SoftwareTexts.AppProductWormGearbox},
                {Products.BevelGearbox.GetDescription(), SoftwareTexts.AppProductBevelGearbox},
                {Products.LinearThrustUnit.GetDescription(), SoftwareTexts.AppProductLinearThrustUnit},
                {Products.Motor.GetDescription(), SoftwareTexts.AppProductMotor},
                {Products.SlewingGearUnit.GetDescription(), SoftwareTexts.AppProductSlewingGearUnit},
                {Products.SemipactControl.GetDescription(), SoftwareTexts.AppProductSemipactControl},
                {Products.AntiBackdriveDevice.GetDescription(), SoftwareTexts.AppProductAntiBackdriveDevice},
                {Products.PartTurnActuator.GetDescription(), SoftwareTexts.AppProductPartTurnActuator},
                {Products.SpurGearbox.GetDescription(), SoftwareTexts.AppProductSpurGearbox},
                {Products.Milan.GetDescription(), SoftwareTexts.AppProductMilan},
                {Products.Variomatic.GetDescription(), SoftwareTexts.AppProductVariomatic},
                {Products.SpecialGearbox.GetDescription(), SoftwareTexts.AppProductSpecialGearbox},
                {Products.PrimaryReductionGearing.GetDescription(), SoftwareTexts.AppProductPrimaryReductionGearing},
                {Products.MultiTurnActuatorControl.GetDescription(), SoftwareTexts.AppProductMultiTurnActuator},
                {Products.PartTurnActuatorControl.GetDescription(), SoftwareTexts.AppProductPartTurnActuator}
            };

        /// <summary>
        ///     Gibt den Produktnamen aus der Seriennummer zurück
        /// </summary>
        public static string GetProductName(string serialNumber)
        {
            // Null and empty input give string.Empty, not the undefined text.
            if (string.IsNullOrEmpty(serialNumber)) return string.Empty;

            var length = serialNumber.Length;
            switch (length)
            {
                // An 11-character number uses only its sixth character, so only single-letter
                // codes can match; with keys from the Description attributes, a sixth character K
                // gives the bevel gearbox text.
                case 11:
                    return ValueOf(serialNumber.Substring(5, 1));
                // A 15-character number uses its first two characters, so only the two-letter
                // codes AD and AS can match; for example, a number starting with AS gives the
                // part-turn actuator text.
                case 15:
                    return ValueOf(serialNumber.Substring(0, 2));
                // Every other length, such as 12, gives the undefined text.
                default:
                    return ReturnUndefined();
            }
        }

        /// <summary>
        ///     Returns the Product Name, but only if it has a valid serial number
        /// </summary>
        public static string GetProductName(SerialNumber serialNumber)
        {
            // ValidateSerialNumber sets Valid only after the server answers OK; a number in any
            // other state gives the undefined text.
            if (serialNumber.State == SerialNumberStates.Valid)
            {
                return GetProductName(serialNumber.Number);
            }

            return ReturnUndefined();
        }

        private static string ValueOf(string value)
        {
            if (value == null)
            {
                return ReturnUndefined();
            }

            // The lookup is case-sensitive, so a lowercase code is not found and gives the
            // undefined text.
            return !SerialNumberProductKeys.TryGetValue(value, out var result) ? ReturnUndefined() : result;
        }

        private static string ReturnUndefined()
        {
            // This looks up the Undefined entry of the table; the bare description string would be
            // returned only if that entry were absent.
            return !SerialNumberProductKeys.TryGetValue(Products.Undefined.GetDescription(), out var result)
                ? Products.Undefined.GetDescription()
                : result;
        }

        /// <summary>
        /// Each Description value is a product code as it appears in a serial number; Undefined's
        /// description is the table key for the fallback text.
        /// </summary>
        private enum Products
        {
            [Description("Undefined")] Undefined,
            [Description("A")] Control,
            [Description("C")] ControlNavy,
            [Description("D")] MultiTurnActuator,
            [Description("E")] GearUnit,
            [Description("F")] WormGearboxWithBase,
            [Description("G")] WormGearbox,
            [Description("K")] BevelGearbox,
            [Description("L")] LinearThrustUnit,
            [Description("M")] Motor,
            [Description("O")] SlewingGearUnit,
            [Description("P")] SemipactControl,
            [Description("Q")] AntiBackdriveDevice,
            [Description("S")] PartTurnActuator,
            [Description("T")] SpurGearbox,
            [Description("U")] Milan,
            [Description("V")] Variomatic,
            [Description("W")] SpecialGearbox,
            [Description("Z")] PrimaryReductionGearing,
            [Description("AD")] MultiTurnActuatorControl,
            [Description("AS")] PartTurnActuatorControl
        }
    }
}
