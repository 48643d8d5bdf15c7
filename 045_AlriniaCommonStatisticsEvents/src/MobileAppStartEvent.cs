/*
 * Describes a mobile app launch with seven strings about the app and device: the platform and its
 * version, the SDK version, the app version, the device model and manufacturer, and the language
 * code. The constructor copies each argument into its property. ToDictionary returns them under
 * their property names without any conversion.
 */
#nullable enable
using System;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Mobile App Start")]
    public class MobileAppStartEvent : EventBase
    {
        [DisplayName("Platform")]
        public string Platform { get; set; }

        [DisplayName("Sdk Version")]
        public string SdkVersion { get; set; }

        [DisplayName("Platform Version")]
        public string PlatformVersion { get; set; }

        [DisplayName("Application Version")]
        public string ApplicationVersion { get; set; }

        [DisplayName("Device Model")]
        public string DeviceModel { get; set; }

        [DisplayName("Device Manufacturer")]
        public string DeviceManufacturer { get; set; }

        [DisplayName("Language Code")]
        public string LanguageCode { get; set; }

        /// <summary>
        /// The parameter appVersion fills ApplicationVersion, so its dictionary key is
        /// "ApplicationVersion". languageCode comes first here even though it is declared last.
        /// </summary>
        public MobileAppStartEvent(string languageCode, string platform, string sdkVersion, string platformVersion, string appVersion, string deviceModel, string deviceManufacturer)
            : base("MobileAppStartEvent")
        {
            LanguageCode = languageCode;
            Platform = platform;
            SdkVersion = sdkVersion;
            PlatformVersion = platformVersion;
            ApplicationVersion = appVersion;
            DeviceModel = deviceModel;
            DeviceManufacturer = deviceManufacturer;
        }

        /// <summary>
        /// Entries are added in constructor order. Because no value is converted, a null argument
        /// stays a null dictionary value.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { nameof(LanguageCode), LanguageCode },
                { nameof(Platform), Platform },
                { nameof(SdkVersion), SdkVersion },
                { nameof(PlatformVersion), PlatformVersion },
                { nameof(ApplicationVersion), ApplicationVersion },
                { nameof(DeviceModel), DeviceModel },
                { nameof(DeviceManufacturer), DeviceManufacturer }
            };
        }
    }
}
