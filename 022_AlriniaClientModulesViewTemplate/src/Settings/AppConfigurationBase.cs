/*
 * Provides a lazily created singleton base: Instance builds the object on its first read, and the
 * protected constructor refuses to run once _instance has been assigned.
 */
using System;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Settings
{
    public class AppConfigurationBase
    {
        /// <summary>
        /// Only checks _instance and does not set it; Instance assigns it after construction, so a
        /// derived object constructed after the first Instance read throws
        /// InvalidOperationException.
        /// </summary>
        protected AppConfigurationBase()
        {
            if (_instance != null)
            {
                throw new InvalidOperationException("Already initialized");
            }
        }

        protected static readonly object LockObject = new object();
        protected static AppConfigurationBase _instance;

        public static AppConfigurationBase Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AppConfigurationBase();
                }
                return _instance;
            }
        }
    }
}
