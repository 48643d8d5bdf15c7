/*
 * Logs a project or order download from the cloud, recording its number and the ERP source type.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when the user has chosen a project/order and downloaded it from the cloud.]
    /// </summary>
    [DisplayName("Download Configuration From ERP")]
    public class DownloadConfigurationFromERPEvent : EventBase
    {
        [DisplayName("Number")]
        public string Number { get; set; }
        
        [DisplayName("ERP Source Type")]
        public ERPSourcetype ERPSourcetype { get; set; }
        
        /// <summary>
        /// Stores the number unchanged and the source type as given; the base constructor names the
        /// event DownloadConfigurationFromERP.
        /// </summary>
        public DownloadConfigurationFromERPEvent(string number, ERPSourcetype erpSourcetype)
            : base(nameof(DownloadConfigurationFromERPEvent))
        {
            Number = number;
            ERPSourcetype = erpSourcetype;
            
        }
        
        /// <summary>
        /// The enum key is "ERPSourcetype", matching the property name exactly, and the value is
        /// its member name.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(Number), Number},
                {nameof(ERPSourcetype), ERPSourcetype.ToString()}
            };
        }
    }
}
