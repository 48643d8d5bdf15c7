/*
 * Drives a device panel that charts live receive and send data rates and times test-file
 * transfers. The constructor subscribes to three streams from the device's rate info. One gives
 * rate text for the labels, one gives a numeric rate pair that feeds the two mountain series at
 * least once a second, and one gives peak rates that only ever raise RdMax and WrMax. Each numeric
 * sample may slide the X window and widen the Y range, and the X range, its limit and
 * StartDate/EndDate keep each other in step through their setters. The read and write commands
 * stamp a start time, let the device move the test file, then derive the duration and average rate
 * from the file size.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Media;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection.Measurement;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using GalaSoft.MvvmLight.CommandWpf;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Model.DataSeries;
using SciChart.Data.Model;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInterfaceInfo;

public class DeviceInterfaceInfoViewModel : DeviceDocumentPanelViewModel
{
    private readonly CDT2Settings _instanceSettings;
    private readonly PhysicalDeviceViewModel _physicalDevice;
    private readonly RecentFilesService _instanceRecentFilesService;
    private readonly PermissionService _userPermissionService;
    private string _dataRateWr;
    private string _dataRateRd;
    private double _dataRateRdRaw;
    private double _dataRateWrRaw;
    private double _rdMax;
    private double _wrMax;
    /// <summary>
    /// Seconds between rate measurements, taken from MeasurementIntervalList and written through to
    /// the rate info on every set.
    /// </summary>
    private uint _currentMeasurementInterval;

    /// <summary>
    /// Source of all rate streams, the axis unit text and value formatting, obtained once from the
    /// device's IO service.
    /// </summary>
    private readonly IDataTransferRateInfo _dataTransferInfo;

    private string _chartTitle;

    private string _xAxisTitle;

    private string _yAxisTitle;

    private ObservableCollectionEx<IRenderableSeriesViewModel> _renderableSeries;

    /// <summary>
    /// Receive series; its X values also decide when the X window slides.
    /// </summary>
    private readonly XyDataSeries<DateTime, double> _lineData;

    /// <summary>
    /// Scratch holder rebuilt by both update methods on every sample; it carries a single point per
    /// append.
    /// </summary>
    private XyValues _values;

    private readonly CompositeDisposable _compositeDisposable;

    /// <summary>
    /// DateTime.MinValue means not yet measured; the EndTimeTestfile setter only computes a
    /// duration for other values.
    /// </summary>
    private DateTime _startTimeTestfile = DateTime.MinValue;

    private DateTime _endTimeTestfile = DateTime.MinValue;

    private long _testFileSize;

    private double _averageBitsPerSecond;

    /// <summary>
    /// Elapsed time of the last test-file operation, held as a DateTime whose ticks equal the
    /// TimeSpan, so a 2.5 s transfer reads as 00:00:02.5 on the first day of year 1.
    /// </summary>
    private DateTime _testfileOpDiff = DateTime.MinValue;

    private bool _isWriting;

    private DoubleRange _yVisibleRange;

    private DoubleRange _yVisibleRangeLimit;

    private bool _enablePan;

    /// <summary>
    /// Zoom starts on and pan off; the two setters keep at most one of them true.
    /// </summary>
    private bool _enableZoom = true;

    private string _selectedTheme;

    private DateRange _xVisibleRangeLimit;

    private DateTime _minDate;

    private DateTime _startDate;

    private DateTime _endDate;

    private DateTime _maxDate;

    private DateRange _xVisibleRange;

    /// <summary>
    /// Send series, drawn in blue next to the receive series.
    /// </summary>
    private XyDataSeries<DateTime, double> _lineDataWr;

    private string _formattedWrMax;

    private string _formattedRdMax;

    public DeviceInterfaceInfoViewModel(CDT2Settings instanceSettings,
                                        PhysicalDeviceViewModel physicalDevice,
                                        RecentFilesService instanceRecentFilesService,
                                        PermissionService userPermissionService) : base(physicalDevice.ProductType, true)
    {
        _instanceSettings             = instanceSettings;
        _physicalDevice               = physicalDevice;
        _instanceRecentFilesService   = instanceRecentFilesService;
        _userPermissionService        = userPermissionService;

        var ioService = _physicalDevice.IOService;
        _compositeDisposable          = new CompositeDisposable();

        SelectedTheme                 = "Chrome";
        // Must exist before CurrentMeasurementInterval is set below, because that setter writes to
        // it.
        _dataTransferInfo             = ioService.StartDataTransferRateInfo();

        // Offered intervals in seconds; index 1 makes 3 s the default.
        MeasurementIntervalList       = new List<uint> { 2, 3, 4, 5, 6, 7, 8 };
        CurrentMeasurementInterval    = MeasurementIntervalList[1];

        // Item1 goes to the receive label and Item2 to the send label; both are applied on the
        // dispatcher because they are bound properties.
        _compositeDisposable.Add(
                                 _dataTransferInfo.ReadWriteBytesPerSecondText.SubscribeOn(ThreadPoolScheduler.Instance)
                                                  .ObserveOnDispatcher()
                                                  .Subscribe(
                                                             x =>
                                                             {
                                                                 DataRateRd = x.Item1;
                                                                 DataRateWr = x.Item2;
                                                             }));

        // Once both sources have produced a value, CombineLatest re-emits the latest rate pair on
        // every one-second tick, and also whenever the pair changes. The chart therefore keeps
        // gaining points even when the rate stream is quiet. Samples are dropped while the device
        // is disconnected. Receive is appended first, so UpdateRdLine sees the send series one
        // point behind.
        _compositeDisposable.Add(
                                 Observable.Interval(TimeSpan.FromSeconds(1))
                                           .CombineLatest(_dataTransferInfo.ReadWriteBytesPerSecond,
                                                          (x, y) =>
                                                          {
                                                              return y;
                                                          })
                                           .SubscribeOn(ThreadPoolScheduler.Instance)
                                           .ObserveOnDispatcher()
                                           .Where(x => _physicalDevice.IsConnected)
                                           .Subscribe(
                                                      x =>
                                                      {
                                                          UpdateRdLine(x.Item1);
                                                          UpdateWrLine(x.Item2);
                                                      }));

        // Peak pairs only raise the stored maxima; see UpdateRdMax and UpdateWrMax.
        _compositeDisposable.Add(
                                 _dataTransferInfo.ReadWriteBytesPerSecondMax.SubscribeOn(ThreadPoolScheduler.Instance)
                                                  .ObserveOnDispatcher()
                                                  .Subscribe(
                                                             x =>
                                                             {
                                                                 UpdateRdMax(x.Item1);
                                                                 UpdateWrMax(x.Item2);
                                                             }));

        // The initial X window covers the 60 seconds after construction.
        var dt            = DateTime.Now;
        var end           = dt.AddSeconds(60);

        // The limit is set wide first because the XVisibleRange setter clamps against the current
        // limit, which is still null here. Only after the range is set is the limit narrowed to
        // the same 60 s window.
        XVisibleRangeLimit = new DateRange(DateTime.MinValue, DateTime.MaxValue);
        XVisibleRange      = new DateRange(dt, end);
        XVisibleRangeLimit = new DateRange(dt, end);

        // Y starts at 0 to 300 in the rate info's unit and is only ever widened, in UpdateRdLine.
        YVisibleRangeLimit = new DoubleRange(0, 300);
        YVisibleRange      = new DoubleRange(0, 300);

        DisplayNameTextId = nameof(SoftwareTexts.T_Ribbon_DeviceInterfaceInfo);
        XAxisTitle        = SoftwareTexts.T_DeviceInterfaceInfoUserControl_XAxisTitle;
        // The unit text comes from the same rate info as the plotted values, so the axis matches
        // them.
        YAxisTitle        = _dataTransferInfo.GetDataUnitText();

        _lineData = new XyDataSeries<DateTime, double>
                    {
                        SeriesName = SoftwareTexts.T_DeviceInterfaceInfoUserControl_Receive
                    };


        _lineDataWr = new XyDataSeries<DateTime, double>
                      {
                          SeriesName = SoftwareTexts.T_DeviceInterfaceInfoUserControl_Send
                      };

        _renderableSeries = new ObservableCollectionEx<IRenderableSeriesViewModel>();

#pragma warning disable CS0618
        // Each fill uses its stroke colour at alpha 30 of 255, so the area under a line stays
        // faint while the line itself is opaque.
        var line = new MountainRenderableSeriesViewModel
                   {
                       DataSeries       = _lineData,
                       Stroke           = Colors.OrangeRed,
                       Fill             = new SolidColorBrush(Color.FromArgb(30, 255, 69, 0)),
                       StrokeThickness  = 2,
                       AntiAliasing     = true,
                       ZeroLineY        = 0,
                       IsDigitalLine    = false
                   };
        var line2 = new MountainRenderableSeriesViewModel
                    {
                        DataSeries       = _lineDataWr,
                        Stroke           = Colors.DodgerBlue,
                        Fill             = new SolidColorBrush(Color.FromArgb(30, 30, 144, 255)),
                        StrokeThickness  = 2,
                        AntiAliasing     = true,
                        ZeroLineY        = 0,
                        IsDigitalLine    = false
                    };
#pragma warning restore CS0618

        RenderableSeries.Add(line);
        RenderableSeries.Add(line2);

        // Writing needs a connected, idle device with a test file and no write in progress from
        // here. IsWriting raises CanExecuteChanged for this command only.
        WriteTestfileCommand = new RelayCommand(WriteTestfileCmd,
                                                () => _physicalDevice.IsConnected &&
                                                      _physicalDevice.IsTestfileAvailable &&
                                                      !_physicalDevice.IsBusy &&
                                                      !_physicalDevice.IsCommunicationActive &&
                                                      !IsWriting);

        // Reading checks IsEventLogFileAvailable instead of IsTestfileAvailable, and IsWriting
        // changes do not re-query this predicate.
        ReadTestfileCommand = new RelayCommand(ReadTestfileCmd,
                                               () => _physicalDevice.IsConnected &&
                                                     _physicalDevice.IsEventLogFileAvailable &&
                                                     !_physicalDevice.IsBusy &&
                                                     !_physicalDevice.IsCommunicationActive &&
                                                     !IsWriting);
    }

    /// <summary>
    /// Clears the last run's results. Setting EndTimeTestfile back to MinValue makes its setter
    /// skip the duration update.
    /// </summary>
    private void ResetTimeProperties()
    {
        EndTimeTestfile        = DateTime.MinValue;
        AverageBitsPerSecond   = 0;
        TestFileSize           = 0;
        TestfileOpDiff         = DateTime.MinValue;
    }

    private void ReadTestfileCmd()
    {
        // The start time is stamped before the reset and the device call, so the measured span
        // covers the whole read.
        StartTimeTestfile = DateTime.Now;
        ResetTimeProperties();
        _physicalDevice.ReadTestfileCommand();

        var filePath      = _physicalDevice.TestfilePath;
        // Without a test-file path the results stay cleared and EndTimeTestfile stays unset.
        if (string.IsNullOrEmpty(filePath)) return;
        var fileInfo      = new FileInfo(filePath);
        var bits          = fileInfo.Length * 8;
        TestFileSize      = fileInfo.Length;
        // Setting the end time computes TestfileOpDiff first, and the next line uses it.
        EndTimeTestfile   = DateTime.Now;
        // Bits over elapsed seconds, divided by 1024. For example, a 1,048,576-byte file read in 4
        // s gives 8,388,608 / 4 / 1024 = 2048.
        AverageBitsPerSecond =  bits / new TimeSpan(TestfileOpDiff.Ticks).TotalSeconds / 1024d;
    }

    public DateTime StartTimeTestfile
    {
        get => _startTimeTestfile;
        set
        {
            _startTimeTestfile = value;
            RaisePropertiesChanged();
        }
    }

    public DateTime EndTimeTestfile
    {
        get => _endTimeTestfile;
        set
        {
            _endTimeTestfile = value;
            // default equals DateTime.MinValue, so resets leave TestfileOpDiff alone while any
            // real end time recomputes it from the current StartTimeTestfile.
            if (value != default) UpdateDiff();
            RaisePropertiesChanged();
        }
    }

    public DateTime TestfileOpDiff
    {
        get => _testfileOpDiff;
        set
        {
            _testfileOpDiff = value;
            RaisePropertiesChanged();
        }
    }

    private void UpdateDiff()
    {
        var diff = EndTimeTestfile - StartTimeTestfile;
        // StartTimeTestfile must not be later than EndTimeTestfile, because the DateTime
        // constructor rejects negative ticks.
        TestfileOpDiff = new DateTime(diff.Ticks);
    }

    public double AverageBitsPerSecond
    {
        get => _averageBitsPerSecond;
        set
        {
            _averageBitsPerSecond = value;
            RaisePropertiesChanged();
        }
    }

    public long TestFileSize
    {
        get => _testFileSize;
        set
        {
            _testFileSize = value;
            RaisePropertiesChanged();
        }
    }

    public bool IsWriting
    {
        get => _isWriting;
        set
        {
            _isWriting = value;
            WriteTestfileCommand.RaiseCanExecuteChanged();
            RaisePropertiesChanged();
        }
    }

    /// <summary>
    /// The size is read before the transfer, and the handler on WriteTestfileFinished captures
    /// those bits. When the handler runs, setting EndTimeTestfile computes TestfileOpDiff, and the
    /// average then uses it. IsWriting is true only while the device call runs, which disables the
    /// command during that time.
    /// </summary>
    private void WriteTestfileCmd()
    {
        string filePath = _physicalDevice.TestfilePath;
        // Without a path, nothing is reset and no timing starts.
        if (string.IsNullOrEmpty(filePath)) return;
        FileInfo fileInfo = new(filePath);
        long bits = fileInfo.Length * 8;
        StartTimeTestfile = DateTime.Now;
        ResetTimeProperties();
        TestFileSize = fileInfo.Length;
        IsWriting = true;
        _physicalDevice.WriteTestfileFinished += (sender, args) =>
                                                 {
                                                     EndTimeTestfile        = DateTime.Now;
                                                     AverageBitsPerSecond   = bits / new TimeSpan(TestfileOpDiff.Ticks).TotalSeconds / 1024d;
                                                 };
        _physicalDevice.WriteTestfileCommand();
        IsWriting = false;
    }

    public DoubleRange YVisibleRange
    {
        get => _yVisibleRange;
        set
        {
            // The equality check avoids re-notifying the chart when a binding writes back the same
            // range.
            if (Equals(value, _yVisibleRange))
            {
                return;
            }

            _yVisibleRange = value;
            RaisePropertyChanged(nameof(YVisibleRange));
        }
    }

    public RelayCommand WriteTestfileCommand { get; }

    public RelayCommand ReadTestfileCommand { get; }

    public DoubleRange YVisibleRangeLimit
    {
        get => _yVisibleRangeLimit;
        set
        {
            if (Equals(value, _yVisibleRangeLimit))
            {
                return;
            }

            _yVisibleRangeLimit = value;
            RaisePropertyChanged(nameof(YVisibleRangeLimit));
        }
    }

    public bool EnableZoom
    {
        get => _enableZoom;
        set
        {
            // The inequality check ends the mutual calls between zoom and pan after one round, so
            // turning zoom on switches pan off without recursing further.
            if (_enableZoom != value)
            {
                _enableZoom = value;
                RaisePropertiesChanged();
                
                if (_enableZoom)
                {
                    EnablePan = false;
                }
            }
        }
    }

    public bool EnablePan
    {
        get => _enablePan;
        set
        {
            if (_enablePan != value)
            {
                _enablePan = value;
                RaisePropertiesChanged();
                
                // Turning pan on switches zoom off. Turning pan off leaves zoom as it is, so both
                // can end up false.
                if (_enablePan)
                {
                    EnableZoom = false;
                }
            }
        }
    }

    /// <summary>
    /// Appends one receive point stamped with the current time, then adjusts both axes.
    /// </summary>
    private async void UpdateRdLine(double yValue)
    {
        _values = new XyValues
                  {
                      XValues = new List<DateTime>(),
                      YValues = new List<double>()
                  };
        _values.XValues.Add(DateTime.Now);
        _values.YValues.Add(yValue);

        _lineData.Append(_values.XValues,
                         _values.YValues);

        // The X window only moves when the newest point plus 5 s passes the current limit. It then
        // ends 5 s after the newest point and spans at most 120 s. For example, points from 0 s to
        // 130 s give a max of 135 s, so the min becomes 15 s.
        var min = _lineData.XValues.Min();
        var max = _lineData.XValues.Max().AddSeconds(5);
        if (max > XVisibleRangeLimit.Max)
        {
            var range = TimeSpan.FromSeconds(120);
            if (max - min > range)
            {
                min = max - range;
            }
            
            XVisibleRangeLimit = new DateRange(min, max);
            XVisibleRange      = new DateRange(min, max);
        }

        // Y scaling waits until both series hold at least one point.
        if (!_lineDataWr.YValues.Any() || !_lineData.YValues.Any()) return;
        
        // Takes the peak over both series and adds 100 of headroom. The range is only enlarged: a
        // peak of 350 sets 0 to 450, and a later drop leaves it there.
        var maxOnWrite      = _lineData.YValues.Max();
        var maxOnRead       = _lineDataWr.YValues.Max();

        var maxValue        = maxOnWrite > maxOnRead ? maxOnWrite : maxOnRead;
        maxValue            += 100;

        if (maxValue > YVisibleRangeLimit.Max)
        {
            YVisibleRangeLimit = new DoubleRange(0, maxValue);
            YVisibleRange      = new DoubleRange(0, maxValue);
        }
    }

    public string SelectedTheme
    {
        get => _selectedTheme;
        set
        {
            if (value == _selectedTheme) return;

            _selectedTheme = value;
            RaisePropertyChanged(nameof(SelectedTheme));
        }
    }

    /// <summary>
    /// Appends one send point at the current time. Unlike UpdateRdLine it never adjusts the axes,
    /// which follow the receive series.
    /// </summary>
    private async void UpdateWrLine(double xValue)
    {
        _values = new XyValues
                  {
                      XValues = new List<DateTime>(),
                      YValues = new List<double>()
                  };
        _values.XValues.Add(DateTime.Now);
        _values.YValues.Add(xValue);

        _lineDataWr.Append(_values.XValues,
                            _values.YValues);
    }

    public DateRange XVisibleRangeLimit
    {
        get => _xVisibleRangeLimit;
        set
        {
            if (Equals(value, _xVisibleRangeLimit))
            {
                return;
            }

            // Changing the limit also republishes its ends as MinDate and MaxDate.
            _xVisibleRangeLimit = value;
            RaisePropertyChanged(nameof(XVisibleRangeLimit));
            MinDate = _xVisibleRangeLimit.Min;
            MaxDate = _xVisibleRangeLimit.Max;
        }
    }

    public DateTime MinDate
    {
        get => _minDate;
        set
        {
            if (value == _minDate) return;

            _minDate = value;
            RaisePropertyChanged(nameof(MinDate));
        }
    }

    /// <summary>
    /// Builds XVisibleRange from StartDate and EndDate, pulling the end up to the start when they
    /// cross. It assigns only when an end differs, which breaks the cycle XVisibleRange to
    /// UpdateStartEndDate to StartDate/EndDate to ApplyDate.
    /// </summary>
    private void ApplyDate()
    {
        var min = StartDate;
        var max = EndDate;

        if (min > max)
            max = min;

        if (XVisibleRange == null || min != XVisibleRange.Min || max != XVisibleRange.Max)
        {
            var newRange = new DateRange(min, max);
            XVisibleRange = newRange;
        }
    }

    public DateTime StartDate
    {
        get => _startDate;
        set
        {
            if (value == _startDate)
                return;
            
            _startDate = value;
            RaisePropertyChanged(nameof(StartDate));
            ApplyDate();
        }
    }

    public DateTime EndDate
    {
        get => _endDate;
        set
        {
            if (value == _endDate)
                return;

            _endDate = value;
            RaisePropertyChanged(nameof(EndDate));
            ApplyDate();
        }
    }

    public DateTime MaxDate
    {
        get => _maxDate;
        set
        {
            if (value == _maxDate) return;

            _maxDate = value;
            RaisePropertyChanged(nameof(MaxDate));
        }
    }

    /// <summary>
    /// Clamps both ends of the visible range into the limit. For example, limit 10:00:00 to
    /// 10:01:00 and range 09:59:50 to 10:01:10 give StartDate 10:00:00 and EndDate 10:01:00.
    /// </summary>
    private void UpdateStartEndDate(DateRange visibleRange, DateRange visibleRangeLimit)
    {
        // Only the range is checked for null; the limit is dereferenced directly and must already
        // be set.
        if (visibleRange == null)
            throw new ArgumentNullException(nameof(visibleRange));

        var starDate = visibleRange.Min;
        var endDate  = visibleRange.Max;

        if (starDate < visibleRangeLimit.Min)
            starDate = visibleRangeLimit.Min;

        if (starDate > visibleRangeLimit.Max)
            starDate = visibleRangeLimit.Max;

        if (endDate < visibleRangeLimit.Min)
            endDate = visibleRangeLimit.Min;

        if (endDate > visibleRangeLimit.Max)
            endDate = visibleRangeLimit.Max;

        // Start is assigned before end, and each assignment re-runs ApplyDate.
        StartDate = starDate;
        EndDate = endDate;
    }
    
    public DateRange XVisibleRange
    {
        get => _xVisibleRange;
        set
        {
            if (Equals(value, _xVisibleRange)) return;

            _xVisibleRange = value;
            RaisePropertyChanged(nameof(XVisibleRange));
            UpdateStartEndDate(_xVisibleRange, XVisibleRangeLimit);
        }
    }
    
    private void UpdateWrMax(double dataRateInfo)
    {
        // Keeps the highest send rate seen; lower or equal values are ignored, so the peak never
        // falls while the panel lives.
        if (WrMax < dataRateInfo)
        {
            WrMax = dataRateInfo;
        }
    }

    public double WrMax
    {
        get => _wrMax;
        set
        {
            _wrMax = value;
            // The text form is regenerated on every set through the rate info's formatting.
            FormattedWrMax = _dataTransferInfo.ConvertToTextValue(value);
            RaisePropertyChanged();
        }
    }

    public string FormattedWrMax
    {
        get => _formattedWrMax;
        set
        {
            _formattedWrMax = value;
            RaisePropertyChanged();
        }
    }

    private void UpdateRdMax(double dataRateInfo)
    {
        // Keeps the highest receive rate seen, with the same rule as UpdateWrMax.
        if (RdMax < dataRateInfo)
        {
            RdMax = dataRateInfo;
        }
    }

    public double RdMax
    {
        get => _rdMax;
        set
        {
            _rdMax = value;
            FormattedRdMax = _dataTransferInfo.ConvertToTextValue(value);
            RaisePropertyChanged();
        }
    }

    public string FormattedRdMax
    {
        get => _formattedRdMax;
        set
        {
            _formattedRdMax = value;
            RaisePropertyChanged();
        }
    }

    public double DataRateRdRaw
    {
        get => _dataRateRdRaw;
        set
        {
            _dataRateRdRaw = value;
            RaisePropertyChanged();
        }
    }

    public double DataRateWrRaw
    {
        get => _dataRateWrRaw;
        set
        {
            _dataRateWrRaw = value;
            RaisePropertyChanged();
        }
    }

    public string DataRateRd
    {
        get => _dataRateRd;
        set
        {
            _dataRateRd = value;
            RaisePropertyChanged();
        }
    }

    public string DataRateWr
    {
        get => _dataRateWr;
        set
        {
            _dataRateWr = value;
            RaisePropertyChanged();
        }
    }

    public uint CurrentMeasurementInterval
    {
        get => _currentMeasurementInterval;
        set
        {
            _currentMeasurementInterval = value;
            // Every set writes through to the rate info, including the constructor's initial 3 s.
            SetMeasurementInterval(value);
            RaisePropertiesChanged();
        }
    }

    public List<uint> MeasurementIntervalList { get; }

    public string ChartTitle
    {
        get => _chartTitle;
        set
        {
            _chartTitle = value;
            RaisePropertiesChanged();
        }
    }

    public string XAxisTitle
    {
        get => _xAxisTitle;
        set
        {
            _xAxisTitle = value;
            RaisePropertiesChanged();
        }
    }

    public string YAxisTitle
    {
        get => _yAxisTitle;
        set
        {
            _yAxisTitle = value;
            RaisePropertiesChanged();
        }
    }

    public ObservableCollectionEx<IRenderableSeriesViewModel> RenderableSeries
    {
        get => _renderableSeries;
        set
        {
            _renderableSeries = value;
            RaisePropertiesChanged();
        }
    }

    private void SetMeasurementInterval(uint value)
    {
        _dataTransferInfo.MeasurementTimeIntervalInSeconds = value;
    }

    protected override void OnDispose()
    {
        // Disposing the subscriptions stops dispatcher updates before the base cleanup runs.
        _compositeDisposable.Dispose();
        base.OnDispose();
    }
}
