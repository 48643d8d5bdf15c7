/*
 * Code-behind for the main layout. It lets a drag show a drop effect only when at least one file
 * belongs to the CDT extension group, and it passes dropped paths to the main view model. It also
 * gives device caption text blocks the device serial number as their UI Automation id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;

namespace Alrinia.FX.App.CDT2.Ui
{
	public partial class MainLayoutControl : UserControl
	{
		public MainLayoutControl()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// No extension filtering happens here; OnDragOver refuses drags that contain no matching
		/// file.
		/// </summary>
		public async void OnDrop(object sender, DragEventArgs e)
		{
			if (!e.Data.GetDataPresent(DataFormats.FileDrop, autoConvert: true))
			{
				return;
			}
			if (e.Data.GetData(DataFormats.FileDrop, true) is string[] files)
			{
				await ViewModelLocator.Instance.MainViewModel.OpenFiles(files);
			}
		}

		private void OnDragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop, autoConvert: true) && e.Data.GetData(DataFormats.FileDrop, true) is string[] files)
			{
				List<string> validExtensions = (from x in FileExtensions.GetFileExtensionType(FileGroupExtensionType.CDT_Files)
				select FileExtensions.GetDotExtension(x).ToLower()).ToList();
				// Both sides are lowercased, so "Plan.CDT" matches ".cdt"; one matching file is
				// enough to keep the default drop effect.
				if (files.Any((string x) => validExtensions.Contains(System.IO.Path.GetExtension(x).ToLower())))
				{
					return;
				}
			}
			// Marking the event handled keeps the None effect, so the cursor shows the drop as
			// refused.
			e.Effects = DragDropEffects.None;
			e.Handled = true;
		}

		private void DeviceCaptionTextBlockOnLoaded(object sender, RoutedEventArgs e)
		{
			TextBlock textBlock = sender as TextBlock;
			if (textBlock != null && textBlock.DataContext is DeviceLayoutViewModel deviceLayoutViewModel && !string.IsNullOrEmpty(deviceLayoutViewModel.SerialNumber))
			{
				// Lets UI Automation tools find a device caption by its serial number; captions
				// with no serial keep their default id.
				textBlock.SetValue(AutomationProperties.AutomationIdProperty, deviceLayoutViewModel.SerialNumber);
			}
		}
	}
}
