/*
 * Lazily created process-wide singleton that exposes the entry application's version string, which
 * is computed on first read and then cached. Instance uses double-checked locking so that
 * concurrent first callers share one object. The version prefers the product version from the
 * entry assembly's file and falls back to a "???" placeholder.
 */
using System;
using GalaSoft.MvvmLight;
using System.Reflection;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.About;

public class ApplicationMetaData : ViewModelBase
    {
        private static ApplicationMetaData _instance;
        private static readonly object LockObject = new object();
        private string _applicationInfoVersion;

        private ApplicationMetaData()
        {

        }

        public static ApplicationMetaData Instance
        {
            get
            {
                // The outer check skips the lock once the object exists, and the inner check under
                // the lock stops two threads that both saw null from creating two instances.
                if (_instance == null)
                {
                    lock (LockObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new ApplicationMetaData();
                        }
                    }
                }
                return _instance;
            }
        }

        public string ApplicationInfoVersion => _applicationInfoVersion ??= GetApplicationVersion();

        private static string GetApplicationVersion()
        {
            var assembly = Assembly.GetEntryAssembly();
            if (assembly != null)
                return System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location).ProductVersion;            
            return Assembly.GetEntryAssembly()?.GetName().Version.ToString() ?? "???";
        }
    }
