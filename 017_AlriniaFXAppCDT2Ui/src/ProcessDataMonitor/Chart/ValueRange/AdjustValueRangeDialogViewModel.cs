using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using SciChart.Charting.Model.DataSeries;
using Alrinia.FX.App.Common.Ui.Window.Base;
using SciChart.Data.Model;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart.ValueRange
{
    /// <summary>
    /// View model for <see cref="AdjustValueRangeDialog"/> of the process data monitor; the data
    /// object range is the range of the data objects of the series.
    /// </summary>
    public class AdjustValueRangeDialogViewModel : BaseEditorWindowViewModel
    {
        /// <summary>
        /// Exactly two series means two-axis mode: series 0 drives the first axis and series 1 the
        /// second. Any other count shares one axis.
        /// </summary>
        private readonly IList<SeriesPackage> _series;
        private readonly DoubleRange _firstAxisVisibleRange;
        private readonly DoubleRange _secondAxisVisibleRange;

        /// <summary>
        /// Growing factor by which the limit will be increased.
        /// </summary>
        public const double GrowByFactor = 0.05;

        private bool _secondAxisEnabled;
        private double _firstAxisMin;
        private double _firstAxisMax;
        private double _secondAxisMin;
        private double _secondAxisMax;
        private double _firstAxisLimitMin;
        private double _firstAxisLimitMax;
        private double _secondAxisLimitMin;
        private double _secondAxisLimitMax;


        /// <summary>
        /// Constructor for the class.
        /// </summary>
        /// <param name="series"> The current selected series</param>
        /// <param name="firstAxisVisibleRange">The the minimum and maximum value of the first axis</param>
        /// <param name="secondAxisVisibleRange">The the minimum and maximum value of the second axis</param>
        public AdjustValueRangeDialogViewModel(IList<SeriesPackage> series, DoubleRange firstAxisVisibleRange, DoubleRange secondAxisVisibleRange)
        {
            _series = series;
            _firstAxisVisibleRange = firstAxisVisibleRange;
            _secondAxisVisibleRange = secondAxisVisibleRange;

            SetFirstAxisAutoRangeCommand = new RelayCommand(SetFirstAxisAutoRange);
            // The second-axis commands are disabled unless two-axis mode is on, and their methods
            // throw if called with another series count.
            SetSecondAxisAutoRangeCommand = new RelayCommand(SetSecondAxisAutoRange, () => SecondAxisEnabled);
            SetFirstAxisDataObjectRangeCommand = new RelayCommand(SetFirstAxisDataObjectRange);
            SetSecondAxisDataObjectRangeCommand = new RelayCommand(SetSecondAxisDataObjectRange, () => SecondAxisEnabled);

            Init();
        }

        /// <summary>
        /// Command to set the first axis limits to the automatically calculated ones.
        /// </summary>
        public RelayCommand SetFirstAxisAutoRangeCommand { get; private set; }

        /// <summary>
        /// Command to set the second axis limits to the automatically calculated ones.
        /// </summary>
        public RelayCommand SetSecondAxisAutoRangeCommand { get; private set; }

        /// <summary>
        /// Command to set the the minimum and maximum value of the first axis to the limits of the data objects of the first axis.
        /// </summary>
        public RelayCommand SetFirstAxisDataObjectRangeCommand { get; private set; }

        /// <summary>
        /// Command to set the the minimum and maximum value of the second axis to the limits of the data objects of the second axis.
        /// </summary>
        public RelayCommand SetSecondAxisDataObjectRangeCommand { get; private set; }

        // <inheritdoc/>
        protected override bool CheckInput()
        {
            // Min must be strictly below max. Equal values are rejected too, since they give a
            // zero-height axis.
            if (FirstAxisMin >= FirstAxisMax)
            {
                MessageBoxEx.ShowError(SoftwareTexts.T_LangzeitaufzeichnungNeu_EnteredMinimumValueExcee_4169);
                return false;
            }

            // The second axis is checked only when it is enabled. In one-axis mode its values are
            // ignored.
            if (SecondAxisEnabled && SecondAxisMin >= SecondAxisMax)
            {
                MessageBoxEx.ShowError(SoftwareTexts.T_LangzeitaufzeichnungNeu_EnteredMinimumValueExcee_4169);
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Set <see cref="SecondAxisEnabled"/> 
        /// and limit variables.
        /// </summary>
        private void Init()
        {
            FirstAxisMin = _firstAxisVisibleRange.Min;
            FirstAxisMax = _firstAxisVisibleRange.Max;

            // Two axes mode
            if (_series.Count == 2)
            {
                SecondAxisMin = _secondAxisVisibleRange.Min;
                SecondAxisMax = _secondAxisVisibleRange.Max;

                // First axis limits
                double max = _series[0].DataSource.DataObject.MaxValue;
                double min = _series[0].DataSource.DataObject.MinValue;

                double growBy = (max - min) * GrowByFactor;

                FirstAxisLimitMin = min - growBy;
                FirstAxisLimitMax = max + growBy;

                // Second axis limits
                max = _series[1].DataSource.DataObject.MaxValue;
                min = _series[1].DataSource.DataObject.MinValue;

                growBy = (max - min) * GrowByFactor;

                SecondAxisLimitMin = min - growBy;
                SecondAxisLimitMax = max + growBy;

                SecondAxisEnabled = true;
            }
            // Normal mode
            else
            {
                // An empty list makes Max and Min throw, so at least one series is expected.
                double max = _series.Select(s => s.DataSource.DataObject.MaxValue).Max();
                double min = _series.Select(s => s.DataSource.DataObject.MinValue).Min();

                double growBy = (max - min) * GrowByFactor;

                FirstAxisLimitMin = min - growBy;
                FirstAxisLimitMax = max + growBy;
            }
        }
        
        /// <summary>
        /// Sets the the minimum and maximum value of the first axis to the limits of the data objects of the first axis.
        /// <br/>
        /// In other words, it shows all values of all series of the first axis.
        /// </summary>
        private void SetFirstAxisDataObjectRange()
        {
            // Two axes mode
            if (_series.Count == 2)
            {
                FirstAxisMin = _series[0].DataSource.DataObject.MinValue;
                FirstAxisMax = _series[0].DataSource.DataObject.MaxValue;
            }
            // Normal mode
            else
            {
                FirstAxisMin = _series.Select(s => s.DataSource.DataObject.MinValue).Min();
                FirstAxisMax = _series.Select(s => s.DataSource.DataObject.MaxValue).Max();
            }
        }
        
        /// <summary>
        /// Sets the the minimum and maximum value of the second axis to the limits of the data objects of the second axis.
        /// <br/>
        /// In other words, it shows all values of all series of the second axis.
        /// </summary>
        private void SetSecondAxisDataObjectRange()
        {
            // Normal mode
            if (_series.Count != 2)
            {
                throw new InvalidOperationException("SeriesCount of 2 expected");
            }

            SecondAxisMin = _series[1].DataSource.DataObject.MinValue;
            SecondAxisMax = _series[1].DataSource.DataObject.MaxValue;
        }
        
        /// <summary>
        /// Set auto range on the first axis.
        /// </summary>
        private void SetFirstAxisAutoRange()
        {
            List<double> values;

            if (_series.Count == 2)
            {
                if (_series[0].DataSource.SciChartDataSeries is XyDataSeries<DateTime, double> xyDataSeries)
                {
                    values = xyDataSeries.YValues.ToList();
                }
                else
                {
                    // Only XyDataSeries<DateTime, double> is supported. Any other series type
                    // aborts with an exception.
                    throw new InvalidOperationException("No XyDataSeries<DateTime, double>");
                }
            }
            else
            {
                // In one-axis mode the Y values of all series are pooled, so the range covers
                // every series.
                values = _series.SelectMany(s =>
                {
                    if (!(s.DataSource.SciChartDataSeries
                        is XyDataSeries<DateTime, double> xyDataSeries))
                    {
                        throw new InvalidOperationException("No XyDataSeries<DateTime, double>");
                    }
                    return xyDataSeries.YValues;
                }).ToList();
            }

            if (values.Any())
            {
                FirstAxisMin = values.Min();
                FirstAxisMax = values.Max();
            }
        }

        /// <summary>
        /// set auto range on the second axis.
        /// </summary>
        private void SetSecondAxisAutoRange()
        {
            if (_series.Count != 2)
            {
                throw new InvalidOperationException("SeriesCount of 2 expected");
            }

            if (!(_series[1].DataSource.SciChartDataSeries is XyDataSeries<DateTime, double> xyDataSeries))
            {
                throw new InvalidOperationException("No XyDataSeries<DateTime, double>");
            }

            List<double> values = xyDataSeries.YValues.ToList();

            if (values.Any())
            {
                SecondAxisMin = values.Min();
                SecondAxisMax = values.Max();
            }
        }


        #region Properties

        /// <summary>
        /// The second axis will be enabled in two axis mode when we have exactly two series.
        /// </summary>
        public bool SecondAxisEnabled
        {
            // Like the other setters, this raises PropertyChanged only when the value actually
            // changes.
            get { return _secondAxisEnabled; }
            set
            {
                if (value == _secondAxisEnabled)
                {
                    return;
                }

                _secondAxisEnabled = value;
                RaisePropertyChanged(nameof(SecondAxisEnabled));
            }
        }
    
        /// <summary>
        /// The minimum value of the first axis.
        /// </summary>
        public double FirstAxisMin
        {
            get { return _firstAxisMin; }
            set
            {
                if (value == _firstAxisMin)
                {
                    return;
                }

                _firstAxisMin = value;
                RaisePropertyChanged(nameof(FirstAxisMin));
            }
        }

        /// <summary>
        /// The maximum value of the first axis.
        /// </summary>
        public double FirstAxisMax
        {
            get { return _firstAxisMax; }
            set
            {
                if (value == _firstAxisMax)
                {
                    return;
                }

                _firstAxisMax = value;
                RaisePropertyChanged(nameof(FirstAxisMax));
            }
        }

        /// <summary>
        /// The minimum value of the second axis.
        /// </summary>
        public double SecondAxisMin
        {
            get { return _secondAxisMin; }
            set
            {
                if (value == _secondAxisMin)
                {
                    return;
                }

                _secondAxisMin = value;
                RaisePropertyChanged(nameof(SecondAxisMin));
            }
        }

        /// <summary>
        /// The maximum value of the second axis.
        /// </summary>
        public double SecondAxisMax
        {
            get { return _secondAxisMax; }
            set
            {
                if (value == _secondAxisMax)
                {
                    return;
                }

                _secondAxisMax = value;
                RaisePropertyChanged(nameof(SecondAxisMax));
            }
        }

        /// <summary>
        /// The lower limit of the first axis.
        /// </summary>
        public double FirstAxisLimitMin
        {
            get { return _firstAxisLimitMin; }
            set
            {
                if (value == _firstAxisLimitMin)
                {
                    return;
                }

                _firstAxisLimitMin = value;
                RaisePropertyChanged(nameof(FirstAxisLimitMin));
            }
        }

        /// <summary>
        /// The upper limit of the first axis.
        /// </summary>
        public double FirstAxisLimitMax
        {
            get { return _firstAxisLimitMax; }
            set
            {
                if (value == _firstAxisLimitMax)
                {
                    return;
                }

                _firstAxisLimitMax = value;
                RaisePropertyChanged(nameof(FirstAxisLimitMax));
            }
        }

        /// <summary>
        /// The lower limit of the second axis.
        /// </summary>
        public double SecondAxisLimitMin
        {
            get { return _secondAxisLimitMin; }
            set
            {
                if (value == _secondAxisLimitMin)
                {
                    return;
                }

                _secondAxisLimitMin = value;
                RaisePropertyChanged(nameof(SecondAxisLimitMin));
            }
        }

        /// <summary>
        /// The upper limit of the second axis.
        /// </summary>
        public double SecondAxisLimitMax
        {
            get { return _secondAxisLimitMax; }
            set
            {
                if (value == _secondAxisLimitMax)
                {
                    return;
                }

                _secondAxisLimitMax = value;
                RaisePropertyChanged(nameof(SecondAxisLimitMax));
            }
        }

        #endregion
    }
}
