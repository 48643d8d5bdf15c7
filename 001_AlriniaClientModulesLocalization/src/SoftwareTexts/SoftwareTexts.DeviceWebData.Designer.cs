namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts {
    
    /// <summary>
    ///   Texts of the device web data service (serial number lists and product names).
    /// </summary>
    public partial class SoftwareTexts {
        
        /// <summary>
        ///   Looks up a localized string similar to Please sign in first..
        /// </summary>
        public static string AppSignInFirst {
            get {
                return ResourceManager.GetString("AppSignInFirst", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TAG / KKS.
        /// </summary>
        public static string EditSerialNumberListTagKks {
            get {
                return ResourceManager.GetString("EditSerialNumberListTagKks", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Serial no..
        /// </summary>
        public static string AppSerialNoShort {
            get {
                return ResourceManager.GetString("AppSerialNoShort", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string AppLabelName {
            get {
                return ResourceManager.GetString("AppLabelName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order no..
        /// </summary>
        public static string AppODOrderNo {
            get {
                return ResourceManager.GetString("AppODOrderNo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Notes.
        /// </summary>
        public static string AppLabelNotes {
            get {
                return ResourceManager.GetString("AppLabelNotes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Latitude.
        /// </summary>
        public static string AppLatitude {
            get {
                return ResourceManager.GetString("AppLatitude", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Longitude.
        /// </summary>
        public static string AppLongitude {
            get {
                return ResourceManager.GetString("AppLongitude", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Undefined.
        /// </summary>
        public static string AppProductUndefined {
            get {
                return ResourceManager.GetString("AppProductUndefined", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Control.
        /// </summary>
        public static string AppProductControl {
            get {
                return ResourceManager.GetString("AppProductControl", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Control Navy.
        /// </summary>
        public static string AppProductControlNavy {
            get {
                return ResourceManager.GetString("AppProductControlNavy", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Multi-turn actuator.
        /// </summary>
        public static string AppProductMultiTurnActuator {
            get {
                return ResourceManager.GetString("AppProductMultiTurnActuator", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Gear unit.
        /// </summary>
        public static string AppProductGearUnit {
            get {
                return ResourceManager.GetString("AppProductGearUnit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Worm gearbox with base.
        /// </summary>
        public static string AppProductWormGearboxWithBase {
            get {
                return ResourceManager.GetString("AppProductWormGearboxWithBase", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Worm gearbox.
        /// </summary>
        public static string AppProductWormGearbox {
            get {
                return ResourceManager.GetString("AppProductWormGearbox", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bevel gearbox.
        /// </summary>
        public static string AppProductBevelGearbox {
            get {
                return ResourceManager.GetString("AppProductBevelGearbox", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Linear thrust unit.
        /// </summary>
        public static string AppProductLinearThrustUnit {
            get {
                return ResourceManager.GetString("AppProductLinearThrustUnit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Motor.
        /// </summary>
        public static string AppProductMotor {
            get {
                return ResourceManager.GetString("AppProductMotor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Slewing gear unit.
        /// </summary>
        public static string AppProductSlewingGearUnit {
            get {
                return ResourceManager.GetString("AppProductSlewingGearUnit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Semipact control.
        /// </summary>
        public static string AppProductSemipactControl {
            get {
                return ResourceManager.GetString("AppProductSemipactControl", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Anti-backdrive device.
        /// </summary>
        public static string AppProductAntiBackdriveDevice {
            get {
                return ResourceManager.GetString("AppProductAntiBackdriveDevice", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Part-turn actuator.
        /// </summary>
        public static string AppProductPartTurnActuator {
            get {
                return ResourceManager.GetString("AppProductPartTurnActuator", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Spur gearbox.
        /// </summary>
        public static string AppProductSpurGearbox {
            get {
                return ResourceManager.GetString("AppProductSpurGearbox", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Milan.
        /// </summary>
        public static string AppProductMilan {
            get {
                return ResourceManager.GetString("AppProductMilan", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Variomatic.
        /// </summary>
        public static string AppProductVariomatic {
            get {
                return ResourceManager.GetString("AppProductVariomatic", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Special gearbox.
        /// </summary>
        public static string AppProductSpecialGearbox {
            get {
                return ResourceManager.GetString("AppProductSpecialGearbox", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Primary reduction gearing.
        /// </summary>
        public static string AppProductPrimaryReductionGearing {
            get {
                return ResourceManager.GetString("AppProductPrimaryReductionGearing", resourceCulture);
            }
        }
    }
}
