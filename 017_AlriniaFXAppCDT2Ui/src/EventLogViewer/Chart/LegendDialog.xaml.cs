/*
 * Builds a legend window with one small sample chart for each way the event log viewer draws
 * events: boolean values, enumeration values, a fuzzy range, invalid status and selection. Each
 * row gets its own ClassChartDateTimeViewModel fed by GetEvents, which makes two synthetic events
 * one minute apart, and a ClassChartView; Update runs over the same one-minute window, and
 * GetGridAndText pairs the chart with a header and tooltip before it is stacked into
 * ChartStackPanel. Afterwards every chart's X axis, grid lines and scrollbar are hidden, and on
 * load each view's Y axis column shrinks to zero and the window loses its minimize and maximize
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Chart
{
    /// <summary>
    ///     Interaction logic for LegendDialog.xaml
    /// </summary>
    public partial class LegendDialog : BaseWindow
    {
        /// <summary>
        /// View model and view pairs, one per legend row, each assigned once in the constructor.
        /// </summary>
        private readonly ClassChartDateTimeViewModel _realDateTimeViewModel;
        private readonly ClassChartView _realView;

        private readonly ClassChartDateTimeViewModel _fuzyDateTimeViewModel;
        private readonly ClassChartView _fuzyView;

        private readonly ClassChartDateTimeViewModel _badStatusDateTimeViewModel;
        private readonly ClassChartView _badStatusView;

        private readonly ClassChartDateTimeViewModel _selectionDateTimeViewModel;
        private readonly ClassChartView _selectionView;

        private readonly ClassChartDateTimeViewModel _enumDateTimeViewModel;
        private readonly ClassChartView _enumView;
        /// <summary>
        /// Gathers all five views so axis hiding and the Loaded hookup happen in one loop.
        /// </summary>
        private readonly List<ClassChartView> _allViews;

        /// <summary>
        /// Class id shared by every synthetic event.
        /// </summary>
        private readonly int _legendClassId = 1;

        /// <summary>
        /// Origin of the sample time line: events sit at this instant and one minute later, and
        /// every chart is updated for the range from here to one minute on.
        /// </summary>
        private readonly DateTime _startTime = new DateTime(2000, 1, 1);

        /// <summary>
        /// Third argument of every Update call, 10 seconds.
        /// </summary>
        private readonly TimeSpan _limitSpan = new TimeSpan(0, 0, 10);

        /// <summary>
        /// Chart width in pixels, equal to the fixed 100-pixel first column in GetGridAndText.
        /// </summary>
        private readonly double _chartWidth = 100;


        public LegendDialog()
        {
            // Must run first because ChartStackPanel comes from the XAML.
            this.InitializeComponent();

            this._allViews = new List<ClassChartView>();

            ///////////////////////////////////////////////
            // Real
            ///////////////////////////////////////////////
            this._realDateTimeViewModel = new ClassChartDateTimeViewModel(this.GetEvents(ChartValues.Real), null, null, true);
            this._realView = new ClassChartView
            {
                DataContext = this._realDateTimeViewModel,
                Width = this._chartWidth,
                HorizontalAlignment = HorizontalAlignment.Left
            };
            this._realDateTimeViewModel.Update(this._startTime, this._startTime.AddMinutes(1), this._limitSpan);
            this.ChartStackPanel.Children.Add(GetGridAndText(this._realView, this.BoolValueHeaderText, this.BoolValueToolTipText));
            this._allViews.Add(this._realView);

            ///////////////////////////////////////////////
            // Enum
            ///////////////////////////////////////////////
            this._enumDateTimeViewModel = new ClassChartDateTimeViewModel(this.GetEvents(ChartValues.Enum), null, null, true);
            this._enumView = new ClassChartView
            {
                DataContext = this._enumDateTimeViewModel,
                Width = this._chartWidth,
                HorizontalAlignment = HorizontalAlignment.Left
            };
            this._enumDateTimeViewModel.Update(this._startTime, this._startTime.AddMinutes(1), this._limitSpan);
            this.ChartStackPanel.Children.Add(GetGridAndText(this._enumView, this.EnumValueHeaderText, this.EnumValueToolTipText));
            this._allViews.Add(this._enumView);

            ///////////////////////////////////////////////
            // Fuzzy
            ///////////////////////////////////////////////
            var collection = this.GetEvents(ChartValues.Fuzy);
            // The fuzzy row reuses its own two events: the first also serves as LastEvents and the
            // second as PowerOnList, both set before the view is built and Update runs.
            var lastEventListFuzy = new List<UiEventBase> {collection[0]};
            var powerOnListFuzy = new List<UiEventBase> {collection[1]};
            this._fuzyDateTimeViewModel = new ClassChartDateTimeViewModel(collection, null, null, true){PowerOnList = powerOnListFuzy, LastEvents = lastEventListFuzy};
            this._fuzyView = new ClassChartView
            {
                DataContext = this._fuzyDateTimeViewModel,
                Width = this._chartWidth,
                HorizontalAlignment = HorizontalAlignment.Left
            };
            this._fuzyDateTimeViewModel.Update(this._startTime, this._startTime.AddMinutes(1), this._limitSpan);
            this.ChartStackPanel.Children.Add(GetGridAndText(this._fuzyView, this.FuzzyHeaderText, this.FuzzyToolTipText));
            this._allViews.Add(this._fuzyView);

            ///////////////////////////////////////////////
            // BadStatus
            ///////////////////////////////////////////////
            this._badStatusDateTimeViewModel = new ClassChartDateTimeViewModel(this.GetEvents(ChartValues.BadStatus), null, null, true);
            this._badStatusView = new ClassChartView
            {
                DataContext = this._badStatusDateTimeViewModel,
                Width = this._chartWidth,
                HorizontalAlignment = HorizontalAlignment.Left
            };
            this._badStatusDateTimeViewModel.Update(this._startTime, this._startTime.AddMinutes(1), this._limitSpan);
            this.ChartStackPanel.Children.Add(GetGridAndText(this._badStatusView, this.BadStatusHeaderText, this.BadStatusToolTipText));
            this._allViews.Add(this._badStatusView);

            ///////////////////////////////////////////////
            // Selection
            ///////////////////////////////////////////////
            var eventLogList = this.GetEvents(ChartValues.Selection);
            this._selectionDateTimeViewModel = new ClassChartDateTimeViewModel(eventLogList, null, null, true);
            this._selectionView = new ClassChartView
            {
                DataContext = this._selectionDateTimeViewModel,
                Width = this._chartWidth,
                HorizontalAlignment = HorizontalAlignment.Left
            };
            this._selectionDateTimeViewModel.Update(this._startTime, this._startTime.AddMinutes(1), this._limitSpan);
            // Runs after Update and passes every item of the selection row to
            // UpdateSelectedSeries; ToList hands over a separate list rather than EventLogItems
            // itself.
            this._selectionDateTimeViewModel.UpdateSelectedSeries(
                this._selectionDateTimeViewModel.EventLogItems.ToList());
            this.ChartStackPanel.Children.Add(GetGridAndText(this._selectionView, this.SelectionHeaderText, this.SelectionToolTipText));
            this._allViews.Add(this._selectionView);

            // Reduces each chart to its plotted series by hiding X axis grid lines, the X axis and
            // the scrollbar; the Y axis column is handled once the view has loaded.
            foreach (var classChartView in this._allViews)
            {
                classChartView.sciChart.XAxes.First().DrawMajorGridLines = false;
                classChartView.sciChart.XAxes.First().DrawMinorGridLines = false;
                classChartView.sciChart.XAxes.First().Visibility = Visibility.Collapsed;
                classChartView.scrollbar.Visibility = Visibility.Collapsed;
                classChartView.Loaded += this.ClassChartView_Loaded;
            }

            this.Loaded += this.OnLoaded;
        }

        private void OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Unsubscribes first so the buttons are hidden only on the first Loaded.
            this.Loaded -= this.OnLoaded;
            WindowHelper.HideMinimizeAndMaximizeButtons(this);
        }

        /// <summary>
        /// Localized header and tooltip strings for the five rows, read as each row is built.
        /// </summary>
        private string BoolValueHeaderText => SoftwareTexts.T_EventLogViewerNeu_BooleanValues_4331;
        private string BoolValueToolTipText => SoftwareTexts.T_EventLogViewerNeu_RepresentationOfAllEventsWithT_4332;

        private string EnumValueHeaderText => SoftwareTexts.T_EventLogViewerNeu_EnumerationValues_4333;
        private string EnumValueToolTipText => SoftwareTexts.T_EventLogViewerNeu_RepresentationOfAllEventsWhich_4334;

        private string FuzzyHeaderText => SoftwareTexts.T_EventLogViewerNeu_FuzzyRange_4335;
        private string FuzzyToolTipText => SoftwareTexts.T_EventLogViewerNeu_RepresentationOfAllEventsWhich_4336;

        private string BadStatusHeaderText => SoftwareTexts.T_EventLogViewerNeu_InvalidValue_4337;
        private string BadStatusToolTipText => SoftwareTexts.T_EventLogViewerNeu_RepresentationIfTheEventStatus_4338;

        private string SelectionHeaderText => SoftwareTexts.T_EventLogViewerNeu_Selection_4339;
        private string SelectionToolTipText => SoftwareTexts.T_EventLogViewerNeu_RepresentationIfAnEventWasSele_4340;

        /// <summary>
        /// Places a chart and its header side by side: the chart stays in column 0 of fixed width
        /// 100, and the wrapped, demibold header goes to column 1, capped at 200 pixels. The
        /// description tooltip sits on the whole grid, so hovering either part shows it.
        /// </summary>
        private static Grid GetGridAndText(UIElement ui, string headerText, string toolTip)
        {
            var tb = new TextBlock
            {
                Text = toolTip,
                MaxWidth = 200,
                TextWrapping = TextWrapping.Wrap
            };

            var g = new Grid()
            {
                ToolTip = tb,
                Margin = new Thickness(4)
            };
            g.ColumnDefinitions.Add((new ColumnDefinition
            {
                Width = new GridLength(100)
            }));

            g.ColumnDefinitions.Add((new ColumnDefinition
            {
                MaxWidth = 200
            }));

            // Keeps the tooltip open for 10000 ms, that is 10 seconds.
            ToolTipService.SetShowDuration(g, 10000);
            g.Children.Add(ui);
            var textBlock = new TextBlock
            {
                Text = headerText,
                TextWrapping = TextWrapping.Wrap,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Left,
                FontWeight = FontWeights.DemiBold,
                Margin = new Thickness(4),
            };
            Grid.SetColumn(textBlock, 1);

            g.Children.Add(textBlock);
            return g;
        }

        /// <summary>
        /// Gives the first Y axis column zero width when the view exposes YaxisGrid, then detaches
        /// in either case so this runs once per view.
        /// </summary>
        private void ClassChartView_Loaded(object sender, RoutedEventArgs e)
        {
            if (((ClassChartView) sender).YaxisGrid != null)
            {
                ((ClassChartView) sender).YaxisGrid.ColumnDefinitions[0].Width = new GridLength(0);
            }
            ((ClassChartView) sender).Loaded -= this.ClassChartView_Loaded;
        }

        private enum ChartValues
        {
            Real,
            Fuzy,
            BadStatus,
            Selection,
            Enum
        }


        /// <summary>
        /// Creates two events for the requested row: index 0 at _startTime, index 1 one minute
        /// later. BadStatus makes only the first event Bad, Selection selects only the first, and
        /// Enum switches both to PlotType Enum with "xyz" as enum text; Real and Fuzy keep the
        /// defaults of Good, unselected and Bool.
        /// </summary>
        private ObservableCollectionEx<UiEventBase> GetEvents(ChartValues val)
        {
            var eventCollection = new ObservableCollectionEx<UiEventBase>();
            for (var index = 0; index < 2; index++)
            {
                var status = EventStatus.Good;
                var sel = false;
                var enumData = string.Empty;
                var type = PlotTypes.Bool;

                switch (val)
                {
                    case ChartValues.BadStatus:
                        status = index == 0 ? EventStatus.Bad : EventStatus.Good;
                        break;
                    case ChartValues.Selection:
                        sel = index == 0;
                        break;
                    case ChartValues.Enum:
                        type = PlotTypes.Enum;
                        enumData = "xyz";
                        break;
                    default:
                        // Reached only for a value outside the five listed cases.
                        throw new ArgumentOutOfRangeException(nameof(val), val, null);
                    case ChartValues.Real:
                    case ChartValues.Fuzy:
                        break;
                }

                // EventDataValue = 1 - index gives 1 for the first event and 0 for the second.
                var baseEvent = new UiEventBase(null)
                {
                    EventClassId = this._legendClassId, EventCodeId = 1, EventCodeText = string.Empty,
                    EventDataValue = 1 - index, EventStatus = status,
                    TimeStamp = this._startTime.AddMinutes(index), PlotType = type, IsSelected = sel, EventEnumText = enumData
                };

                eventCollection.Add(baseEvent);
            }

            return eventCollection;
        }
    }
}
