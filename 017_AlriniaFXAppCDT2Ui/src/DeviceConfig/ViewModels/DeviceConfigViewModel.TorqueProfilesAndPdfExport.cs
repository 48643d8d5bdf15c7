/*
 * Two actions of the device configuration panel: opening a torque profiles window fed with chart
 * files from a matching chart viewer, and exporting the parameter menu tree to a PDF.
 * ShowTorqueProfiles keys its window by this panel's Guid, so a repeated request only brings the
 * open window forward. ExportToPdf asks for a target path and sets the busy state. It then builds
 * HTML and a header file on a worker thread, renders the PDF and offers to open it.
 * TorqueProfilesCanShow matches the same file path as the chart viewer lookup.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.Core.Common.Logic.PDF.PDF;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.FX.App.CDT2.Ui.ChartViewer.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Common.DockLayout;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Models;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Services;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views;
using Alrinia.FX.App.CDT2.Ui.TorqueProfiles.ViewModels;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;

public partial class DeviceConfigViewModel : DeviceDocumentPanelViewModel, ICancelableProgressBusy, ICancelableBusy, IBusy, IProgressBusy
{
    private void ShowTorqueProfiles()
    {
        // The key joins this panel's Guid with the window type name, so each configuration panel
        // owns at most one torque profiles window.
        var key = Guid + nameof(TorqueProfilesWindow);
        if (WindowHelper.BringToFrontIfOpen(key))
        {
            return;
        }

        // Looks for a sibling chart viewer open on the same absolute file path; chartViewer is
        // null when there is none.
        var chartViewer =
            Parent.Children.FirstOrDefault(x => x is ChartViewerViewModel cV && cV.FileNameAbs == FileNameAbs) as
                ChartViewerViewModel;


        // Keeps only TRQx and POS3 torque/position files; without a chart viewer the
        // null-conditional chain yields null, and that null is passed to the view model.
        var chartFiles = chartViewer
            ?.AllChartFiles
            .Where(x => x.ChartFile is ChartFileTorquePosition { FileType: TorquePositionFileType.TRQx or TorquePositionFileType.POS3 })
            .Select(x => x.ChartFile).Cast<ChartFileTorquePosition>().ToList();

        var viewModel = new TorqueProfilesViewModel(RenlanixService, RenlanixDeviceInfoService, chartFiles);

        WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView, new TorqueProfilesWindow(), viewModel, key);
    }

    /// <summary>
    /// Uses the same match as the lookup in ShowTorqueProfiles: a chart viewer panel whose file
    /// path equals this panel's.
    /// </summary>
    private bool TorqueProfilesCanShow(PanelViewModel x)
    {
        return x is ChartViewerViewModel cViewer && cViewer.FileNameAbs == FileNameAbs;
    }

    private async void ExportToPdf()
    {
        // The default name is the serial number, "_Parameterisation_", the current time down to
        // the minute, and ".pdf". The dialog takes it by ref and can replace it with the chosen
        // path, which later steps use.
        var filename = string.Format("{0}_Parameterisation_{1:yyyy_MM_dd_HH_mm}{2}", SerialNumber, DateTime.Now, ".pdf");
        if (!SaveFileDialogEx.ShowDialog(ref filename,
                new FileDialogSettings(Environment.SpecialFolder.Desktop, null, FileExtensionType.Pdf, null, true)))
        {
            return;
        }

        // Indeterminate because the generator reports no progress to this view model.
        IsBusy = true;
        IsIndeterminate = true;
        BusyMessage = SoftwareTexts.T_PdfFileIsBeeingGeneratedPleaseWait;

        try
        {
            await Task.Run(() =>
            {
                // Runs on the worker thread and reads MenuRootFolder there, wrapped in a
                // one-element list for the converter.
                var folders = ConvertMenuToPdfStructure(new List<MenuItemFolder> { MenuRootFolder });
                var converter = new MenuToHtmlDocConverter();
                var html = converter.Convert(folders);
                var serialNumber = SerialNumber;
                var version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;
                // The "as" cast leaves logo null if the resource is not a string.
                var logo = Application.Current.FindResource("AlriniaLogoAsBase64Code") as string;
                var headerFile = converter.GenerateHeaderFile(SoftwareTexts.T_Ribbon_Parameterization, serialNumber,
                    "CDT 2020: " + SoftwareTexts.AboutVersion + " " + version, logo, null);

                // A4 portrait in colour; the generator writes to the path chosen in the dialog.
                PdfGeneratorSingleton.Instance.Generate(html, filename, headerFile,
                    WkHtmlToPdfDotNet.PaperKind.A4, WkHtmlToPdfDotNet.Orientation.Portrait,
                    WkHtmlToPdfDotNet.ColorMode.Color, 25d, 20d, 20d, 20d, true);

                // The header file is only needed while rendering, so it is removed afterwards; if
                // Generate throws, this step is skipped.
                if (System.IO.File.Exists(headerFile))
                {
                    System.IO.File.Delete(headerFile);
                }
            });

            // Busy is cleared before the question so the overlay does not stay up while the user
            // decides.
            IsBusy = false;

            if (MessageBoxEx.ShowQuestion(Application.Current.MainWindow, SoftwareTexts.T_QuestionOpenGeneratedPdfFile,
                    SoftwareTexts.T_QuestionOpenGeneratedPdfFileTitle, MessageBoxResult.No, MessageBoxImage.Question,
                    MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // UseShellExecute is needed so the operating system opens the PDF with its
                // associated application instead of treating it as an executable.
                Process.Start(new ProcessStartInfo(filename) { UseShellExecute = true });
            }
        }
        catch (Exception e)
        {
            // Failures from generation or from opening the file land here; busy is cleared again
            // because the success path was not reached.
            IsBusy = false;
            MessageBoxEx.ShowError(Application.Current.MainWindow, e);
        }
    }
}
