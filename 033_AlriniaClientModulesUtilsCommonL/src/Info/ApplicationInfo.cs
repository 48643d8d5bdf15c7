using System;
using System.Reflection;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Info
{
    public static class ApplicationInfo
    {
        public static bool IsTestVersion
        {
            get
            {
#if TEST_VERSION
				return true;
#else
                return false;
#endif
            }
        }

        public static bool IsReleaseVersion
        {
            get
            {
#if RELEASE_VERSION
				return true;
#else
                return false;
#endif
            }
        }

        public static bool IsDevVersion
        {
            get
            {
#if DEV_VERSION
				return true;
#else
                return false;
#endif
            }
        }

        public static bool IsDebugVersion
        {
            get
            {
#if DEBUG
				return true;
#else
                return false;
#endif
            }
        }

        public static bool IsCrashReportServiceActive
        {
            get
            {
#if CRASH_VIA_SERVICE
				return true;
#else
                return false;
#endif
            }
        }

        public static bool IsDebugDevOrTestVersion => IsDebugVersion || IsDevVersion || IsTestVersion;

        public static bool IsDebugOrDevVersion => IsDebugVersion || IsDevVersion;

        public static bool IsReleaseOrTestVersion => IsReleaseVersion || IsTestVersion;

        public static string GetApplicationName()
        {
            return Assembly.GetEntryAssembly()?.GetName().Name;
        }

        public static string GetApplicationVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString(4);
        }

        public static string GetApplicationInfo()
        {
            string name = GetApplicationName();
            string version = GetApplicationVersion();
            return name + " - " + version;
        }
    }
}
