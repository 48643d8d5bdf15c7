/*
 * Import wizard window that listens on the default messenger for notifications from an
 * ImportViewModel; the folder-selection notification moves the wizard to the folder page.
 */
using System.ComponentModel;
using System.Windows;
using GalaSoft.MvvmLight.Messaging;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Import.Default
{
	public partial class ImportDialog
	{
		public ImportDialog()
		{
			InitializeComponent();

			Messenger.Default.Register<NotificationMessage>(this, HandleNotificationMessage);
			Closing += OnClosing;
		}

		private void HandleNotificationMessage(NotificationMessage obj)
		{
			if (obj.Sender is ImportViewModel == false)
			{
				return;
			}

			if (obj.Notification == "SelectFolderSelectionMessage")
			{
				ImportWizard.CurrentPage = SelectFolderPage;
			}
		}

		private void OnClosing(object sender, CancelEventArgs cancelEventArgs)
		{
			// Both subscriptions are dropped on close, so a closed dialog stops reacting to
			// messages.
			Closing -= OnClosing;
			Messenger.Default.Unregister<NotificationMessage>(this, HandleNotificationMessage);
		}
	}
}
