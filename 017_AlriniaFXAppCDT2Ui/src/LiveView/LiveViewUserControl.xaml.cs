/*
 * Connects a live chart's toolbar actions to its view model and tears the chart down when the
 * control unloads. When a LiveViewViewModel arrives through the DataContext, either at
 * construction or later, the control subscribes to its reset-zoom, screenshot and print-preview
 * events. Reset zoom asks the view model to reset X and sets both Y axes back to the view model's
 * limits. Print preview and screenshot set the view model's PrintingMode flag while MainGrid is
 * rendered, and clear it when the printout reports it has rendered, when the save dialog is
 * cancelled, or after saving. The cached view model field is the shared state, and it must be the
 * instance the handlers were attached to.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Printing;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using SciChart.Charting.Visuals.Annotations;
using Environment = System.Environment;
using Path = System.IO.Path;

namespace Alrinia.FX.App.CDT2.Ui.LiveView;

public partial class LiveViewUserControl : DockDocumentControlBase
{
    /// <summary>
    /// The view model whose events are currently subscribed, kept so the handlers can be removed
    /// from that same instance later.
    /// </summary>
    private LiveViewViewModel _liveViewViewModel;

    public LiveViewUserControl()
    {
        InitializeComponent();

        // With no DataContext yet, the view model is picked up on DataContextChanged. The handler
        // stays attached, so every later change runs the restore again.
        if (DataContext == null)
        {
            DataContextChanged += (sender, args) =>
                                  {
                                      RestoreLiveViewViewModelFromDataContext();
                                  };
        }
        else
        {
            RestoreLiveViewViewModelFromDataContext();
        }
    }

    private void RestoreLiveViewViewModelFromDataContext()
    {
        // Detaches from the previous view model before replacing it, so a swapped DataContext
        // leaves no old instance firing into this control.
        if (_liveViewViewModel != null)
        {
            _liveViewViewModel.ResetZoomPressed -= ResetZoomPressed;
            _liveViewViewModel.SaveScreenshotPressed -= SaveScreenshotPressed;
            _liveViewViewModel.PrintPreviewPressed -= PrintPreviewPressed;
        }

        _liveViewViewModel = this.DataContext as LiveViewViewModel;

        // A DataContext that is null or of another type leaves the control with no subscriptions.
        if (_liveViewViewModel == null)
        {
            return;
        }

        RegisterEvents();
        // A single Unloaded handler is kept, however often a view model is attached.
        Unloaded -= OnUnloaded;
        Unloaded += OnUnloaded;
    }

    private void OnUnloaded(object sender, RoutedEventArgs args)
    {
        // Skipped when no view model was ever attached, because UnregisterEvents dereferences the
        // field.
        if (_liveViewViewModel != null)
        {
            UnregisterEvents();
        }
    }

    private void RegisterEvents()
    {
        _liveViewViewModel.ResetZoomPressed += ResetZoomPressed;
        _liveViewViewModel.SaveScreenshotPressed += SaveScreenshotPressed;
        _liveViewViewModel.PrintPreviewPressed += PrintPreviewPressed;
    }

    /// <summary>
    /// Besides removing the three handlers, this releases the chart: axis ranges are set to null,
    /// annotations are cleared, then the chart is disposed.
    /// </summary>
    private void UnregisterEvents()
    {
        _liveViewViewModel.ResetZoomPressed -= ResetZoomPressed;
        _liveViewViewModel.SaveScreenshotPressed -= SaveScreenshotPressed;
        _liveViewViewModel.PrintPreviewPressed -= PrintPreviewPressed;

        MainChart.XAxis.VisibleRange = null;
        MainChart.XAxis.VisibleRangeLimit = null;

        MainChart.XAxis.VisibleRange = null;
        MainChart.XAxis.VisibleRangeLimit = null;

        // Each horizontal line annotation has its YAxisId set to null before the collection is
        // cleared.
        foreach (var annotation in MainChart.Annotations)
        {
            if (annotation is HorizontalLineAnnotation hla)
            {
                hla.YAxisId = null;
            }
        }

        MainChart.Annotations.Clear();

        // Unload
        using (MainChart.SuspendUpdates())
        {
        }

        MainChart.Dispose();
    }

    private void PrintPreviewPressed(object sender, EventArgs e)
    {
        ShowPrintPreview();
    }

    private void SaveScreenshotPressed(object sender, EventArgs e)
    {
        SaveScreenshot();
    }

    private void ResetZoomPressed(object sender, EventArgs e)
    {
        ResetZoom();
    }

    /// <summary>
    /// Reads the DataContext rather than the cached field and throws if it is not a
    /// LiveViewViewModel.
    /// </summary>
    private void ResetZoom()
    {
        LiveViewViewModel viewModel = this.DataContext as LiveViewViewModel;

        if (viewModel == null)
        {
            throw new InvalidOperationException("No LiveViewViewModel");
        }

        viewModel.ResetXZoom();

        // Only X is reset inside the view model; the Y axes are set here from its limit ranges.
        // For example, a Y limit of 0 to 100 makes the primary axis show 0 to 100 again.
        PrimaryAxis.VisibleRange = new SciChart.Data.Model.DoubleRange(viewModel.YVisibleRangeLimit.Min, viewModel.YVisibleRangeLimit.Max);
        SecondaryAxis.VisibleRange = new SciChart.Data.Model.DoubleRange(viewModel.Y2VisibleRangeLimit.Min, viewModel.Y2VisibleRangeLimit.Max);
    }

    private void ShowPrintPreview()
    {
        LiveViewViewModel viewModel = this.DataContext as LiveViewViewModel;

        // Queued at ContextIdle priority, so the print window is built only after higher-priority
        // dispatcher work such as pending layout and rendering.
        this.Dispatcher.BeginInvoke(new Action(() =>
                                               {
                                                   // Renders MainGrid into a print window sized 1040 by
                                                   // 610, owned by the application's main window.
                                                   var printOutWindow = new PrintOut(MainGrid, new Size(1040.0, 610.0), true, 300, Application.Current.MainWindow);
                                                   printOutWindow.PrintoutRendered += OnPrintoutRendered;
                                                   printOutWindow.DialogTitle      = SoftwareTexts.T_Toolbar_PrintPreview_1011;
                                                   printOutWindow.DocumentName     = SoftwareTexts.T_LiveView_LiveView_1148;

                                                   // Each field pairs a localized label with a
                                                   // view-model value, for example the order-number
                                                   // label + ": " + OrderNumber.
                                                   printOutWindow.DataContext = new PrintReportDataContext()
                                                                                {
                                                                                    Header           = SoftwareTexts.T_LiveView_LiveView_1148,
                                                                                    CommissioningNumber =SoftwareTexts.T_LogViewer_OrderNumber_182 + ": " + viewModel.OrderNumber,
                                                                                    SerialNumber        = SoftwareTexts.T_LogViewer_SerialNo_181 + ": " + viewModel.SerialNumber,
                                                                                    DeviceType       = SoftwareTexts.T_DeviceType_DeviceType_657 + ": " + viewModel.DeviceType
                                                                                };

                                                    // PrintingMode stays true from here until
                                                    // PrintoutRendered fires and OnPrintoutRendered
                                                    // clears it.
                                                    viewModel.PrintingMode = true;
                                                    printOutWindow.Print();
                                               }), System.Windows.Threading.DispatcherPriority.ContextIdle);
    }

    /// <summary>
    /// Counterpart of the flag set in ShowPrintPreview; reads the DataContext directly.
    /// </summary>
    private void OnPrintoutRendered(object sender, EventArgs eventArgs)
    {
        (this.DataContext as LiveViewViewModel).PrintingMode = false;
    }

    private void SaveScreenshot()
    {
        LiveViewViewModel viewModel = this.DataContext as LiveViewViewModel;

        // PrintingMode stays on through the dialog and the save, and is turned off on each exit
        // path: cancel, success or a caught failure.
        viewModel.PrintingMode = true;

        // Create a file picker
        var defaultFilename = $"LiveView.jpg";
        // defaultFilename is passed by ref, so after a confirmed dialog it holds the chosen path,
        // offered as JPG, EMF or PDF.
        var fileDialogResult = SaveFileDialogEx.ShowDialog(ref defaultFilename,
                                                           new FileDialogSettings(Environment.SpecialFolder.Personal, pathKey: "LiveViewSaveScreenshot",
                                                                                  fileExtensionType: new List<FileExtensionType>
                                                                                                  {
                                                                                                      FileExtensionType.Jpg,
                                                                                                      FileExtensionType.Emf,
                                                                                                      FileExtensionType.Pdf
                                                                                                  }));
        if (!fileDialogResult)
        {
            viewModel.PrintingMode = false;
            return;
        }

        try
        {
            // The format follows the chosen file's extension, which Path.GetExtension returns with
            // its leading dot: a name ending in ".pdf" gives ".pdf".
            BitmapHelper.SaveScreenshot(MainGrid,
                                        dpiX: 300,
                                        dpiY: 300,
                                        fileName: defaultFilename,
                                        extension: Path.GetExtension(defaultFilename));
        }
        catch (Exception ex)
        {
            // A failed save shows the exception message over the main window instead of
            // propagating, so the flag below is still cleared.
            MessageBoxEx.ShowError(Application.Current.MainWindow, ex.Message);
        }

        viewModel.PrintingMode = false;
    }
}
