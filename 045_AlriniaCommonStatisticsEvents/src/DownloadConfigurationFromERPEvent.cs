/*
 * Logs a configuration download, giving the number used and the ERPSourcetype it came from.
 */
using System;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;
namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Download Configuration From ERP")]
    public class DownloadConfigurationFromERPEvent : EventBase
    {
        [DisplayName("Number")]
        public string Number { get; set; }

        [DisplayName("ERP Source Type")]
        public ERPSourcetype ERPSourcetype { get; set; }
        
        public DownloadConfigurationFromERPEvent(string number, ERPSourcetype erpSourcetype) 
            : base("DownloadConfigurationFromERPEvent")
        {
            Number = number;
            ERPSourcetype = erpSourcetype;
        }
        
        /// <summary>
        /// The number is passed through as text. The source type goes out by name, for example
        /// "Bluetooth", so renaming an enum member changes the recorded value.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "Number", Number },
                { "ERPSourcetype", ERPSourcetype.ToString() }
            };
        }
    }
}
