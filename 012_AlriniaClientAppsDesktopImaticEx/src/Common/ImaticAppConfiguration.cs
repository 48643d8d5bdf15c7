/*
 * Application-wide configuration singleton for this build, with the service flag on and the
 * customer and manufacture flags off.
 */
using Alrinia.Client.Modules.ViewTemplates.FX.View.Settings;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Common
{
    public class ImaticAppConfiguration : AppConfigurationBase
    {
        public static ImaticAppConfiguration Instance
        {
            get
            {
                // The outer check skips locking once the instance exists. The inner check stops
                // two threads that both saw null from each creating an instance.
                if (_instance == null)
                {
                    lock (LockObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new ImaticAppConfiguration();
                        }
                    }
                }
                return (ImaticAppConfiguration)_instance;
            }
        }

        public bool IsCustomerVersion => false;

        public bool IsManufactureVersion => false;

        public bool IsServiceVersion => true;
    }
}
