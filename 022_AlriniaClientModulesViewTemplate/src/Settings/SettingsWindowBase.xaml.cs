/*
 * Backs a settings window. The code-behind runs a setting's extra-button action, and the view
 * model shows the settings held by the shared SettingsManager instance. The two log settings are
 * pulled out as their own properties and kept consistent: turning the communication log on turns
 * the application log on, and turning the application log off turns the communication log off.
 * Closing with OK saves through the manager, while cancelling restores the initial values.
 */
using System.Threading.Tasks;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.CopyableMessageBox;
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reactive;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Settings
{
	public partial class SettingsWindowBase
	{
		public SettingsWindowBase()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A setting's extra button runs the action the application gave that setting.
		/// </summary>
		private void AdditionalButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
		{
			((IApplicationSetting)((System.Windows.FrameworkElement)sender).DataContext).AdditionalButtonAction?.Invoke();
		}
	}

	public class SettingsWindowViewModelBase : BaseWindowViewModel
	{
		#region fields

		private readonly List<IApplicationSetting> _settings;

		#endregion fields

		#region commands

		public ReactiveCommand<RxVoid, RxVoid> ResetToDefaultCommand { get; }
		public ReactiveCommand<RxVoid, RxVoid> OpenLogDirectoryCommand { get; }

		#endregion commands

		#region properties

		public ObservableCollection<IApplicationSetting> Settings { get; }
		public BooleanUiSetting ApplicationLogSetting { get; }
		public BooleanUiSetting CommunicationLogSetting { get; }

		#endregion properties

		#region constructors

		public SettingsWindowViewModelBase()
		{
			// This holds the manager's own list, so edits, resets and saves all act on the same
			// setting objects the window binds to.
			_settings = SettingsManager.Instance.Settings;
			// The two log toggles are left out of the general list because they are exposed as
			// dedicated properties. The application log is the setting the application's
			// definitions name Logging, the communication log the one they name LogCommunication.
			Settings = new ObservableCollection<IApplicationSetting>(_settings.Where(x => x.SettingType != Common.Logic.Settings.Base.SettingType.Logging && x.SettingType != Common.Logic.Settings.Base.SettingType.LogCommunication));

			// Exactly one setting of each log type must exist, or Single throws; if it is not a
			// BooleanUiSetting, the cast yields null and the subscription below throws.
			ApplicationLogSetting = _settings.Single(x => x.SettingType == Common.Logic.Settings.Base.SettingType.Logging) as BooleanUiSetting;
			CommunicationLogSetting = _settings.Single(x => x.SettingType == Common.Logic.Settings.Base.SettingType.LogCommunication) as BooleanUiSetting;

			ResetToDefaultCommand = ReactiveCommand.Create(ResetToDefault);
			OpenLogDirectoryCommand = ReactiveCommand.Create(OpenLogDirectory);

			ApplicationLogSetting.PropertyChanged += ApplicationLogSettingOnPropertyChanged;
			CommunicationLogSetting.PropertyChanged += CommunicationLogSettingOnPropertyChanged;
		}

		#endregion constructors

		#region eventhandling

		private void CommunicationLogSettingOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Changes fire only in one direction, so the two handlers cannot loop: setting the
			// communication log to true sets the application log to true, whose handler ignores
			// true values.
			if (e.PropertyName == nameof(CommunicationLogSetting.Value))
			{
				if (CommunicationLogSetting.Value)
				{
					ApplicationLogSetting.Value = true;
				}
			}
		}

		private void ApplicationLogSettingOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ApplicationLogSetting.Value))
			{
				// Setting the application log to false sets the communication log to false, whose
				// handler ignores false values, so the chain stops there.
				if (!ApplicationLogSetting.Value)
				{
					CommunicationLogSetting.Value = false;
				}
			}
		}

		#endregion eventhandling

		#region methods

		private void ResetToDefault()
		{
			SettingsManager.Instance.ResetToDefault();
		}

		private void OpenLogDirectory()
		{
			try
			{
				// UseShellExecute lets the shell open the folder path, usually in the file
				// browser, instead of starting it as a program.
				Process.Start(new ProcessStartInfo(SpecialFolders.RoamingLogsPath) { UseShellExecute = true });
			}
			catch (Exception exception)
			{
				// Any failure to open the folder is shown in a message box owned by this window
				// rather than thrown from the command.
				CopyableMessageBox.Show(View, exception);
			}
		}

		protected override void DisposeImpl()
		{
			// Detaches the handlers from the shared setting objects, which otherwise keep
			// referencing this view model.
			ApplicationLogSetting.PropertyChanged -= ApplicationLogSettingOnPropertyChanged;
			CommunicationLogSetting.PropertyChanged -= ApplicationLogSettingOnPropertyChanged;
			CommunicationLogSetting.PropertyChanged -= CommunicationLogSettingOnPropertyChanged;
		}

		protected override Task<bool> OnClosingCancel()
		{
			// Undoes unsaved edits made in this window before the base class handles the cancel.
			SettingsManager.Instance.ResetToInitialValues();
			return base.OnClosingCancel();
		}

		protected override Task<bool> OnClosingOK()
		{
			SettingsManager.Instance.Save();
			return base.OnClosingOK();
		}

		#endregion methods
	}
}
