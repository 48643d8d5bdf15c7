/*
 * Code-behind for the maintenance view. On load it hands the chart's diagram to the
 * MaintenanceViewModel and calls Init. Afterwards it answers MaintenanceMessage broadcasts by
 * printing ContentBorder or saving a screenshot of Border1. Both output paths set the view model's
 * PrintingMode to true first and back to false afterwards: for printing in the PrintoutRendered
 * handler, and for screenshots at the end of SaveScreenshot. The print path also hides the scroll
 * bars while rendering.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Printing;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using DevExpress.Xpf.Charts;
using GalaSoft.MvvmLight.Messaging;

namespace Alrinia.FX.App.CDT2.Ui.MaintenanceInfo
{
    /// <summary>
    /// Interaction logic for MaintenanceUserControl.xaml
    /// </summary>
    public partial class MaintenanceUserControl : DockDocumentControlBase
    {
        #region Construction

        public MaintenanceUserControl()
        {
            InitializeComponent();

            // The handler is registered on the default messenger with this control as recipient.
            // Message strings other than the two constants are ignored in the handler.
            Messenger.Default.Register<MaintenanceMessage>(this, HandleMaintenanceMessage);

            Loaded += OnLoaded;
        }

        private void HandleMaintenanceMessage(MaintenanceMessage maintenanceMessage)
        {
            if (maintenanceMessage.Message == MaintenanceMessages.PrintPreview)
            {
                ShowPrintPreview();
            }
            else if (maintenanceMessage.Message == MaintenanceMessages.Screenshot)
            {
                SaveScreenshot();
            }
        }

        #endregion Construction

        /// <summary>
        /// Set diagram in view model when loaded
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs
        e)
        {
            // Expects DataContext to be a MaintenanceViewModel by the time Loaded fires. The chart
            // diagram is handed over before Init runs.
            var viewModel = DataContext as MaintenanceViewModel;
            viewModel.Diagram = ChartControl1.Diagram as XYDiagram2D;
            viewModel.Init();
        }

        #region Private methods

        private void ShowPrintPreview()
        {
            var viewModel = DataContext as MaintenanceViewModel;

            // Hidden while the page is rendered. OnPrintoutRendered later sets both to Disabled,
            // not back to whatever they were before.
            ContentScrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
            ContentScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;

            const int pageWidth = 1000;
            // we do not know the maximum pageheight, so we take a constant page height for the content
            const int pageHeight = 600;
            // print in landscape mode
            const bool isLandscape = true;
            // use this resolution for printing
            const int dpi = 300;

            // ContentBorder is laid out at a fixed 1000 x 600 size, in landscape, at 300 dpi, with
            // the main window as owner.
            var printOutNarrow = new PrintOut(ContentBorder, new Size(pageWidth, pageHeight), isLandscape, dpi, Application.Current.MainWindow);
            // Subscribed before Print so that clearing PrintingMode and the scroll bar reset run
            // once rendering finishes.
            printOutNarrow.PrintoutRendered += OnPrintoutRendered;
            printOutNarrow.DialogTitle = SoftwareTexts.T_Toolbar_PrintPreview_1011;
            printOutNarrow.DocumentName = $"ALRINIA {SoftwareTexts.T_MaintenanceInfo_MaintenanceStatus_1114}";
            // Each field is a localized label, ": ", and the view model's value. The header uses
            // the same text as the document name.
            printOutNarrow.DataContext = new PrintReportDataContext
            {
                Header = $"ALRINIA {SoftwareTexts.T_MaintenanceInfo_MaintenanceStatus_1114}",
                OrderNumber = $"{SoftwareTexts.T_LogViewer_OrderNumber_182}: {viewModel.OrderNumber}",
                SerialNumber = $"{SoftwareTexts.T_LogViewer_SerialNo_181}: {viewModel.SerialNumber}",
                DeviceType = $"{SoftwareTexts.T_DeviceType_DeviceType_657}: {viewModel.DeviceType}",
            };
            // Set just before Print and cleared only in OnPrintoutRendered.
            viewModel.PrintingMode = true;
            printOutNarrow.Print();
        }

        private void OnPrintoutRendered(object sender, EventArgs eventArgs)
        {
            (DataContext as MaintenanceViewModel).PrintingMode = false;
            ContentScrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
            ContentScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
        }

        private void SaveScreenshot()
        {
            var viewModel = DataContext as MaintenanceViewModel;
            // Set before the dialog opens, so the flag is already on when the capture happens.
            // Both the cancel path and the path after saving clear it.
            viewModel.PrintingMode = true;
            string fileName = SoftwareTexts.T_MaintenanceInfo_MaintenanceStatus_1114;

            // The dialog starts on the desktop, uses the localized status title as the file name
            // and offers PNG, JPG and BMP. On success fileName holds the chosen path.
            if (SaveFileDialogEx.ShowDialog(ref fileName,
                    new FileDialogSettings(
                        Environment.SpecialFolder.Desktop,
                        "MaintenanceSaveScreenshot",
                        new List<FileExtensionType>
                    {
                        FileExtensionType.Png,
                        FileExtensionType.Jpg,
                        FileExtensionType.Bmp,
                    })) == false)
            {
                viewModel.PrintingMode = false;
                return;
            }

            try
            {
                // The extension of the chosen path is passed alongside it, e.g. ".png" for
                // "status.png".
                BitmapHelper.SaveScreenshot(Border1, 300, 300, fileName, Path.GetExtension(fileName));
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of propagating, so PrintingMode is still
                // reset below.
                MessageBoxEx.ShowError(Application.Current.MainWindow, ex.Message);
            }

            viewModel.PrintingMode = false;
        }

        #endregion
    }
}
