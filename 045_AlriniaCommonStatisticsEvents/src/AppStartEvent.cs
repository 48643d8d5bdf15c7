/*
 * Records the environment an application starts in: version, language, the IsAlriniaInternal flag,
 * display size and resolution, preferred connection medium, OS, device maker and model, and an
 * optional zoom factor. The constructor sets every property, and ToDictionary flattens them into
 * strings for sending.
 */
using System;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;
using Alrinia.Common.Statistics.Events;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Application Start")]
    public class AppStartEvent : EventBase
    {
        [DisplayName("Language")]
        public string LanguageCode { get; set; }
        
        [DisplayName("Is Alrinia Internal")]
        public bool IsAlriniaInternal { get; set; }
        
        /// <summary>
        /// Kept as text, like the resolution and the zoom factor, so the caller decides the number
        /// format.
        /// </summary>
        [DisplayName("Display Size (Inch)")]
        public string DisplaySizeInch { get; set; }
        
        [DisplayName("Display Resolution")]
        public string DisplayResolution { get; set; }
        
        [DisplayName("Preferred Connection Medium")]
        public AlriniaConnectionMedium PreferredConnectionMedium { get; set; }
        
        [DisplayName("OS Version")]
        public string OsVersion { get; set; }
        
        [DisplayName("Device Model")]
        public string DeviceModel { get; set; }
        
        [DisplayName("Device Manufacturer")]
        public string DeviceManufacturer { get; set; }
        
        [DisplayName("Zoom Factor")]
        public string ZoomFactor { get; set; }

        [DisplayName("Application Version")]
        public string ApplicationVersion { get; set; }

        /// <summary>
        /// The parameter order differs from the property order: the version comes first and the
        /// manufacturer comes before the model. zoomFactor is the only optional argument and
        /// defaults to null.
        /// </summary>
        public AppStartEvent(
            string applicationVersion,
            string languageCode,
            bool isAlriniaInternal,
            string displaySizeInch,
            string displayResolution,
            AlriniaConnectionMedium preferredConnectionMedium,
            string osVersion,
            string deviceManufacturer,
            string deviceModel,
            string zoomFactor = null
        ) : base("AppStartEvent")
        {
            ApplicationVersion = applicationVersion;
            LanguageCode = languageCode;
            IsAlriniaInternal = isAlriniaInternal;
            DisplaySizeInch = displaySizeInch;
            DisplayResolution = displayResolution;
            PreferredConnectionMedium = preferredConnectionMedium;
            OsVersion = osVersion;
            DeviceManufacturer = deviceManufacturer;
            DeviceModel = deviceModel;
            ZoomFactor = zoomFactor;
        }
        
        /// <summary>
        /// Always ten entries. The flag is written as True or False by bool.ToString and the medium
        /// by its enum name. A zoom factor left at its default appears as a key with a null value.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "ApplicationVersion", ApplicationVersion },
                { "LanguageCode", LanguageCode },
                { "IsAlriniaInternal", IsAlriniaInternal.ToString() },
                { "DisplaySizeInch", DisplaySizeInch },
                { "DisplayResolution", DisplayResolution },
                { "PreferredConnectionMedium", PreferredConnectionMedium.ToString() },
                { "OsVersion", OsVersion },
                { "DeviceManufacturer", DeviceManufacturer },
                { "DeviceModel", DeviceModel },
                { "ZoomFactor", ZoomFactor }
            };
        }
    }
}
