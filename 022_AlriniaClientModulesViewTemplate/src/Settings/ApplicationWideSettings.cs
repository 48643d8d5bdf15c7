/*
 * Holds process-wide view settings in a lazily created singleton. These are a view scale that
 * notifies through PropertyChanged and a dedicated ScaleChanged event, and a version string read
 * once in the private constructor. Instance uses double-checked locking, so concurrent first reads
 * create only one object.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using GalaSoft.MvvmLight;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Settings
{
	public class ApplicationWideSettings : ViewModelBase
	{
		#region fields

		private double _viewScale;

		#endregion fields

		#region events

		public event EventHandler ScaleChanged;

		#endregion events

		#region methods

		private void InvokeScaleChanged()
		{
			ScaleChanged?.Invoke(this, EventArgs.Empty);
		}

		#endregion methods

		#region properties

		public string ApplicationInfoVersion { get; }

		public double ViewScale
		{
			get => _viewScale;
			set
			{
				// Returning early on an equal value means ScaleChanged fires only on a real
				// change; its handlers run after the field already holds the new value.
				if (_viewScale == value)
				{
					return;
				}

				Set(nameof(ViewScale), ref _viewScale, value);

				InvokeScaleChanged();

				RaisePropertyChanged(nameof(ViewScale));
			}
		}

		#endregion properties

		#region singleton

		private static readonly object LockObject = new object();
		private static ApplicationWideSettings _instance;

		public static ApplicationWideSettings Instance
		{
			get
			{
				if (_instance == null)
				{
					lock (LockObject)
					{
						if (_instance == null)
						{
							_instance = new ApplicationWideSettings();
						}
					}
				}
				return _instance;
			}
		}

		private ApplicationWideSettings()
		{
			// 1 is the neutral starting scale.
			_viewScale = 1;
			// set application version from "Product version" property of assembly,
			// not from assembly version
			var entryAssembly = Assembly.GetEntryAssembly();
			if (entryAssembly != null)
			{
				var fvInfo = FileVersionInfo.GetVersionInfo(entryAssembly.Location);
				ApplicationInfoVersion = fvInfo.ProductVersion;
			}

			// Falls back to the assembly version when the product version is missing or empty;
			// with no entry assembly, the property stays null.
			if (string.IsNullOrEmpty(ApplicationInfoVersion))
			{
				ApplicationInfoVersion = Assembly.GetEntryAssembly()?.GetName().Version.ToString();
			}
		}

		#endregion singleton
	}
}
