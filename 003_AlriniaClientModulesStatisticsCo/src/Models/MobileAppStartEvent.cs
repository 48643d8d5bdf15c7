/*
 * Captures the state of a mobile app at startup: platform, app version, device model, device
 * manufacturer and language code, all as strings. ToDictionary copies each string unchanged under
 * its property name, so null inputs appear as null values.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Mobile App Start")]
    public class MobileAppStartEvent : EventBase
    {
        [DisplayName("Platform")]
        public string Platform { get; set; }

        [DisplayName("App Version")]
        public string AppVersion { get; set; }

        [DisplayName("Device Model")]
        public string DeviceModel { get; set; }

        [DisplayName("Device Manufacturer")]
        public string DeviceManufacturer { get; set; }

        [DisplayName("Language Code")]
        public string LanguageCode { get; set; }

        /// <summary>
        /// languageCode comes first in the parameter list although it is declared last among the
        /// properties. All five parameters are strings, so swapped arguments still compile and are
        /// stored in the wrong properties.
        /// </summary>
        public MobileAppStartEvent(string languageCode,
                                   string platform,
                                   string appVersion,
                                   string deviceModel,
                                   string deviceManufacturer) : base(nameof(MobileAppStartEvent))
        {
            LanguageCode = languageCode;
            Platform = platform;
            AppVersion = appVersion;
            DeviceModel = deviceModel;
            DeviceManufacturer = deviceManufacturer;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>
        {
            { nameof(LanguageCode), LanguageCode },
            { nameof(Platform), Platform },
            { nameof(AppVersion), AppVersion },
            { nameof(DeviceModel), DeviceModel },
            { nameof(DeviceManufacturer), DeviceManufacturer }
        };
    }
}
