/*
 * Captures device, display, language and connection preferences when the client app starts,
 * flattened into ten string entries for the statistics log. Most values arrive as preformatted
 * strings and are passed through without parsing.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when the client app is started.]
    /// </summary>
    [DisplayName("Application Start")]
    public class AppStartEvent : EventBase
    {
        [DisplayName("Language")]
        public string LanguageCode { get; set; }
        
        [DisplayName("Is Alrinia Internal")]
        public bool IsAlriniaInternal { get; set; }
        
        /// <summary>
        /// Kept as text, so the caller decides the formatting; no numeric conversion happens here.
        /// </summary>
        [DisplayName("Display Size (Inch)")]
        public string DisplaySizeInch { get; set; }
        
        [DisplayName("Display Resolution")]
        public string DisplayResolution { get; set; }
        
        /// <summary>
        /// Written as its enum member name in ToDictionary.
        /// </summary>
        [DisplayName("Preferred Connection Medium")]
        public AlriniaConnectionMedium PreferredConnectionMedium { get; set; }
        
        /// <summary>
        /// Gets or sets the name of the operating system (e.g android).
        /// </summary>
        [DisplayName("OS Version")]
        public string OsVersion { get; set; }
        
        /// <summary>
        /// Gets or sets the name of the device model e.g Samsung Galaxy Tab S2 LTE, iPad Pro.
        /// </summary>
        [DisplayName("Device Model")]
        public string DeviceModel { get; set; }
        
        /// <summary>
        /// Gets or sets the name of the device manufacturer.
        /// </summary>
        [DisplayName("Device Manufacturer")]
        public string DeviceManufacturer { get; set; }
        
        /// <summary>
        /// Optional; null unless supplied to the constructor.
        /// </summary>
        [DisplayName("Zoom Factor")]
        public string ZoomFactor { get; set; }
        
        /// <summary>
        /// Listed last among the properties but set first in the constructor and emitted first in
        /// ToDictionary.
        /// </summary>
        [DisplayName("Application Version")]
        public string ApplicationVersion { get; set; }
        
        /// <summary>
        /// zoomFactor defaults to null, yet the ZoomFactor key is still emitted with a null value,
        /// so the dictionary always has ten keys.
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
            string zoomFactor = null)
            : base(nameof(AppStartEvent))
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
        
        public override Dictionary<string, string> ToDictionary()
        {
            // IsAlriniaInternal goes through bool.ToString, giving "True" or "False"; the other
            // strings are copied unchanged.
            return new Dictionary<string, string>
            {
                {nameof(ApplicationVersion), ApplicationVersion},
                {nameof(LanguageCode), LanguageCode},
                {nameof(IsAlriniaInternal), IsAlriniaInternal.ToString()},
                {nameof(DisplaySizeInch), DisplaySizeInch},
                {nameof(DisplayResolution), DisplayResolution},
                {nameof(PreferredConnectionMedium), PreferredConnectionMedium.ToString()},
                {nameof(OsVersion), OsVersion},
                {nameof(DeviceManufacturer), DeviceManufacturer},
                {nameof(DeviceModel), DeviceModel},
                {nameof(ZoomFactor), ZoomFactor}
            };
        }
    }
}
