/*
 * Gives the whole application one lazily created settings object. It raises MVVM Light
 * property-change notifications for display scale, the object-id toggle and the Ctrl-key state. It
 * also records the entry assembly's product version once, at construction.
 */
using System.Diagnostics;
using System.Reflection;

using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.Common.Ui.Settings
{
    public class ApplicationWideSettings : ViewModelBase
    {
        private static readonly object LockObject = new();
        private static ApplicationWideSettings _instance;

        public static ApplicationWideSettings Instance
        {
            get
            {
                // Double-checked locking: the lock is only taken while no instance exists, and the
                // inner ??= stops two threads that both saw null from creating two instances.
                if (_instance is null)
                {
                    lock (LockObject)
                    {
                        _instance ??= new ApplicationWideSettings();
                    }
                }

                return _instance;
            }
        }

        private ApplicationWideSettings()
        {
            // Scale starts at 1.0 so that bound layouts begin unscaled; the two flags keep their
            // default false.
            Scale = 1.0;

            // GetEntryAssembly can return null, for example when managed code is hosted from
            // unmanaged code, so the version then falls through to the second attempt.
            var assembly = Assembly.GetEntryAssembly();
            if (assembly != null)
            {
                ApplicationInfoVersion = FileVersionInfo.GetVersionInfo(assembly.Location).ProductVersion;
            }
            if (string.IsNullOrEmpty(ApplicationInfoVersion))
            {
                // Falls back to the assembly version when the file has no product version; with no
                // entry assembly the ?. leaves the property null.
                ApplicationInfoVersion = Assembly.GetEntryAssembly()?.GetName().Version.ToString();
            }
        }

        public string ApplicationInfoVersion { get; }

        private double _scale;
        public double Scale
        {
            get => _scale;
            set => Set(() => Scale, ref _scale, value);
        }

        private bool _showObjectIds;

        public bool ShowObjectIds
        {
            get => _showObjectIds;
            set => Set(() => ShowObjectIds, ref _showObjectIds, value);
        }

        private bool _isCtrlPressed;

        public bool IsCtrlPressed
        {
            get => _isCtrlPressed;
            set => Set(() => IsCtrlPressed, ref _isCtrlPressed, value);
        }
    }
}
