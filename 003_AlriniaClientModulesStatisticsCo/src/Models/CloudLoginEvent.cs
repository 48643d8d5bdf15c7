/*
 * Logs a successful cloud login together with whether auto login was active.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when a user has successfully logged in to cloud services.]
    /// </summary>
    [DisplayName("Cloud Login")]
    public class CloudLoginEvent : EventBase
    {
        [DisplayName("Is Auto Login Active")]
        public bool AutoLoginActive { get; set; }
        
        public CloudLoginEvent(bool autoLoginActive)
            : base(nameof(CloudLoginEvent))
        {
            AutoLoginActive = autoLoginActive;
        }
        
        public override Dictionary<string, string> ToDictionary()
        {
            // The flag is written as "True" or "False" under the key AutoLoginActive, not under
            // its DisplayName.
            return new Dictionary<string, string>
            {
                {nameof(AutoLoginActive), AutoLoginActive.ToString()}
            };
        }
    }
}
