/*
 * Builds the chart layout from the view model's ViewModelViewPairs and rebuilds GridChart from
 * scratch whenever the DataContext or that collection changes. The annotation chart goes into
 * GridChartComplete. Numeric date-time charts are stacked above the class chart with the same
 * class id. Each row gets bordered rectangles plus rotated, localized labels for the class id and
 * the event group. Each label keeps an EventLogIds in its Tag, so UpdateTexts can resolve its text
 * again when the language changes. Expand/collapse buttons widen a label across the remaining
 * columns, filtering hides rows and numeric charts with no matching events, and the screenshot
 * event writes this view to the view model's file name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Chart
{
    public partial class ChartView
    {
        #region Fields

        /// <summary>
        /// View model whose events are currently subscribed; it is kept so the handlers can be
        /// detached when the DataContext changes.
        /// </summary>
        private ChartViewModel _chartViewModel;
        /// <summary>
        /// Annotation chart view currently placed in GridChartComplete; it is removed and replaced
        /// on every rebuild.
        /// </summary>
        private UserControl _annotationChartView;

        /// <summary>
        /// Set only when LanguageChanged fires, so it stays null until a language change has been
        /// seen; until then Loaded never refreshes the texts.
        /// </summary>
        private LanguageType? _lastLanguageType;

        /// <summary>
        /// Every label created by InsertTextBlockToGrid; cleared on each rebuild and relabelled by
        /// UpdateTexts, which expects each Tag to be an EventLogIds.
        /// </summary>
        private readonly List<TextBlock> _allTextBlocks = new List<TextBlock>();

        #endregion // Fields

        #region Constructors

        public ChartView()
        {
            InitializeComponent();
            DataContextChanged += ChartView_DataContextChanged;

            // The static LocalizationService event is subscribed only while loaded, so it does not
            // keep this view alive while off-screen; a change missed while unloaded is caught by
            // comparing with _lastLanguageType.
            Loaded += (_, __) => {
                LocalizationService.Instance.LanguageChanged += LanguageChanged;

                if (_lastLanguageType.HasValue && _lastLanguageType != LocalizationService.Instance.CurrentLanguage) {
                    UpdateTexts();
                }
            };

            Unloaded += (_, __) => {
                LocalizationService.Instance.LanguageChanged -= LanguageChanged;
            };
        }

        #endregion // Constructors

        #region Events

        private void LanguageChanged(object sender, System.EventArgs e)
        {
            _lastLanguageType = LocalizationService.Instance.CurrentLanguage;
            UpdateTexts();
        }

        private void UpdateTexts()
        {
            // Each Tag is cast to EventLogIds, so a label with any other Tag would throw here; the
            // text and tooltip are looked up again in the current language.
            _allTextBlocks.ForEach(x => {
                var id = (EventLogIds)x.Tag;
                x.Text = id.GetIdWithText();
                x.ToolTip = id.GetToolTip();
            });
        }

        private void ChartView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Detach from the previous view model first so an old model no longer drives this
            // view.
            if (_chartViewModel != null) {
                _chartViewModel.ViewModelViewPairs.CollectionChanged -= ViewModelViewPairs_CollectionChanged;
                _chartViewModel.OnDataFiltered -= _chartViewModel_OnDataFiltered;
                _chartViewModel.OnSaveScreenShot -= _chartViewModel_OnSaveScreenShot;
            }

            // The direct cast throws if the DataContext is set to a non-null object of another
            // type; null just leaves the view unsubscribed.
            _chartViewModel = (ChartViewModel)DataContext;
            if (_chartViewModel == null) return;

            _chartViewModel.ViewModelViewPairs.CollectionChanged += ViewModelViewPairs_CollectionChanged;
            _chartViewModel.OnDataFiltered += _chartViewModel_OnDataFiltered;
            _chartViewModel.OnSaveScreenShot += _chartViewModel_OnSaveScreenShot;

            // A forced Reset builds the grid at once for the pairs already present, since
            // CollectionChanged only reports later changes.
            ViewModelViewPairs_CollectionChanged(_chartViewModel.ViewModelViewPairs, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private void ViewModelViewPairs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The whole layout is rebuilt whatever the change action; a sender of any other
            // collection type does nothing.
            var pairs = sender as ObservableCollection<ViewModelViewPair<ClassChartViewModel, UserControl>>;
            if (pairs == null) return;

            _allTextBlocks.Clear();
            GridChart.RowDefinitions.Clear();
            // Inner grids are emptied before GridChart is cleared so the chart views lose their
            // old parent, because a WPF element can be added to a new panel only after it is
            // detached from its previous one.
            foreach (var innerGrid in GridChart.Children.OfType<Grid>()) innerGrid.Children.Clear();
            GridChart.Children.Clear();

            GridChartComplete.Children.Remove(_annotationChartView);
            _annotationChartView = null;

            if (pairs.Count == 0) return;
            // Only the first annotation pair is used; it goes into column 2, row 0 of
            // GridChartComplete.
            _annotationChartView = pairs.FirstOrDefault(x => x.ViewModel.ClassChartType == ClassChartTypes.Annotation)?.View;
            if (_annotationChartView != null) {
                Grid.SetColumn(_annotationChartView, 2);
                Grid.SetRow(_annotationChartView, 0);
                GridChartComplete.Children.Insert(0, _annotationChartView);
            }

            var currentEventGroup = EventGroups.None;
            var startRowIndex = 0;
            // Class charts only, with annotation and numeric charts excluded; each one becomes one
            // GridChart row whose Tag holds the class id used later by filtering.
            var test = pairs.Where(x => x.ViewModel.ClassChartType != ClassChartTypes.Annotation && (!(x.ViewModel is NumericClassChartDateTimeViewModel))).ToList();
            var numericPairs = pairs.Where(x => x.ViewModel is NumericClassChartDateTimeViewModel).ToList();
            for (var i = 0; i < test.Count; i++) {
                var currentPair = test[i];

                GridChart.RowDefinitions.Add(new RowDefinition {
                    Height = GridLength.Auto,
                    Tag = currentPair.ViewModel.EventClassIdToFilter
                });
                
                // Border for the chart cell in column 2.
                InsertRectangleToGrid(i, 1, 2);

                var currentGrid = new Grid();

                // Numeric charts with the same class id are stacked above the class chart in fixed
                // 150-high rows, and the class chart takes the last, star-sized row; with two
                // numeric charts they fill rows 0 and 1 and the class chart row 2.
                var numericPairsForClass = numericPairs.Where(x => x.ViewModel.EventClassIdToFilter == currentPair.ViewModel.EventClassIdToFilter).ToList();
                var rowCountInGrid = 0;
                if (numericPairsForClass.Any()) {
                    foreach (var numericPair in numericPairsForClass) {
                        currentGrid.RowDefinitions.Add(new RowDefinition() {Height = new GridLength(150)});
                        Grid.SetRow(numericPair.View, rowCountInGrid++);
                        currentGrid.Children.Add(numericPair.View);
                    }
                }

                currentGrid.RowDefinitions.Add(new RowDefinition());
                Grid.SetRow(currentPair.View, rowCountInGrid++);
                currentGrid.Children.Add(currentPair.View);
                Grid.SetRow(currentGrid, i);
                Grid.SetColumn(currentGrid, 2);
                GridChart.Children.Add(currentGrid);

                // Column 1 gets the border and the label showing the class id with its text.
                InsertRectangleToGrid(i, 1, 1);
                InsertTextBlockToGrid(GridChart, i, 1, 1, 1, currentPair.ViewModel.EventClassIdToFilter, currentPair.ViewModel.EventClassTextId);

                // Consecutive rows with the same EventGroup share one column-0 label; when the
                // group changes, the label for the finished run is emitted. For groups A, A, B, at
                // i = 2 the label A covers row 0 with span 2 and startRowIndex becomes 2.
                if (currentEventGroup == EventGroups.None) {
                    currentEventGroup = currentPair.ViewModel.EventGroup;
                } else if (currentEventGroup != currentPair.ViewModel.EventGroup) {
                    InsertRectangleToGrid(startRowIndex, i - startRowIndex, 0);
                    InsertTextBlockToGrid(GridChart, startRowIndex, i - startRowIndex, 0, 1, null, currentEventGroup.GetTextId());
                    currentEventGroup = currentPair.ViewModel.EventGroup;
                    startRowIndex = i;
                }
            }

            // Closes the last run; in the A, A, B case, B covers row 2 with span 1.
            if (test.Count > 0) {
                InsertRectangleToGrid(startRowIndex, test.Count - startRowIndex, 0);
                InsertTextBlockToGrid(GridChart, startRowIndex, test.Count - startRowIndex, 0, 1, null, currentEventGroup.GetTextId());
            }
        }

        private void _chartViewModel_OnSaveScreenShot(object sender, System.EventArgs e)
        {
            // The file name's extension is passed on as the image format, and the capture uses 96
            // DPI.
            var extension = System.IO.Path.GetExtension(_chartViewModel.ScreenShotFileName);
            try {
                BitmapHelper.SaveScreenshot(this, 96, 96, _chartViewModel.ScreenShotFileName, extension);
            } catch (Exception exception) {
                // A failed save is shown in an error box instead of propagating out of the event.
                MessageBoxEx.ShowError(Application.Current.MainWindow, exception.Message);
            }
        }

        private void _chartViewModel_OnDataFiltered(object sender, System.EventArgs e)
        {
            // Rows whose Tag is an int class id collapse to height 0 when no filtered event has
            // that class, and are auto-sized otherwise; rows without an int Tag are left alone.
            if (GridChart == null) return;
            foreach (var rowDefinition in GridChart.RowDefinitions) {
                if (rowDefinition.Tag is int) {
                    var firstEvent = _chartViewModel.FilteredList.FirstOrDefault(x => x.EventClassId == (int) rowDefinition.Tag);
                    rowDefinition.Height = firstEvent == null ? new GridLength(0) : new GridLength(1, GridUnitType.Auto);
                }
            }

            // Each numeric chart is visible only if some filtered event has its code id.
            foreach (var viewModelViewPair in _chartViewModel.ViewModelViewPairs) {
                if (viewModelViewPair.ViewModel is NumericClassChartDateTimeViewModel spcwm) {
                    viewModelViewPair.View.Visibility = _chartViewModel.FilteredList.FirstOrDefault(x => x.EventCodeId == spcwm.NumericChartCodeId) != null
                        ? Visibility.Visible
                        : Visibility.Collapsed;
                }
            }
        }

        #endregion // Events

        #region Control helper

        public static readonly GridLength WidthYAxisColumn = new GridLength(200);
        public static readonly GridLength WidthColumn0 = new GridLength(36);
        public static readonly GridLength WidthColumn1 = new GridLength(36);


        /// <summary>
        /// Header captions used to build the EventLogIds tooltip.
        /// </summary>
        public static string ClassIdHeaderText {
            get { return SoftwareTexts.T_LogViewer_ClassID_144; }
        }

        public static string ClassHeaderText {
            get { return SoftwareTexts.T_LogViewer_Classification_145; }
        }

        /// <summary>
        /// Label cell: an inner grid with the expand button in an auto-height row, and rotated text
        /// spanning both rows, placed over the given row and column span. A null classId, as used
        /// for group labels, shows the text alone.
        /// </summary>
        private void InsertTextBlockToGrid(Grid grid, int row, int rowSpan, int column, int columnSpan, int? classId, string textId)
        {
            var eventLogIds = new EventLogIds(classId, textId);

            var g = new Grid();
            g.RowDefinitions.Add(new RowDefinition() {Height = new GridLength(1, GridUnitType.Auto)});
            g.RowDefinitions.Add(new RowDefinition() {Height = new GridLength(1, GridUnitType.Star)});
            var b = new ExpandCollapseButton() {HorizontalAlignment = HorizontalAlignment.Left};
            g.Children.Add(b);

            // The handler finds the label through the button's parent, so the button must stay a
            // direct child of this inner grid.
            b.ButtonStateChanged += Btn_ButtonStateChanged;

            var t = new TextBlock {
                Text = eventLogIds.GetIdWithText(),
                ToolTip = eventLogIds.GetToolTip(),
                Background = Brushes.Transparent,
                Foreground = CommonMedia.ChartFontBrush,
                TextAlignment = TextAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
                FontSize = 16,
                FontWeight = FontWeights.Medium,
                LayoutTransform = new RotateTransform() {Angle = -90},
                Margin = new Thickness() {
                    Bottom = 8,
                    Left = 8,
                    Right = 8,
                    Top = 8
                },
                Tag = eventLogIds
            };

            _allTextBlocks.Add(t);
            Grid.SetRowSpan(t, 2);
            g.Children.Add(t);

            Grid.SetColumn(g, column);
            Grid.SetColumnSpan(g, columnSpan);
            Grid.SetRow(g, row);
            Grid.SetRowSpan(g, rowSpan);

            grid.Children.Add(g);
        }

        /// <summary>
        /// Expand widens the label and any rectangle starting in its cell to the last column,
        /// unrotates the text and collapses everything to its right in the spanned rows. Collapse
        /// restores span 1 and the rotation, shows those elements again, and resets nested labels
        /// to collapsed form. With 3 columns, a group label in column 0 spans 3 and hides the class
        /// labels and charts.
        /// </summary>
        private void Btn_ButtonStateChanged(object sender, EventArgs e)
        {
            var btn = (ExpandCollapseButton)sender;

            var parentGrid = (Grid)btn.Parent;
            var row = Grid.GetRow(parentGrid);
            var col = Grid.GetColumn(parentGrid);
            var rowSpan = Grid.GetRowSpan(parentGrid);
            var columnCount = GridChart.ColumnDefinitions.Count;

            // Matches elements that start in the same row and column as the label's cell.
            foreach (var rect in GridChart.Children.Cast<UIElement>().Where(x => Grid.GetRow(x) == row && Grid.GetColumn(x) == col)) {
                if (rect is Rectangle) {
                    if (btn.ButtonState == ExpandCollapseButton.State.Expand) {
                        Grid.SetColumnSpan(rect, columnCount - col);
                    } else if (btn.ButtonState == ExpandCollapseButton.State.Collapse) {
                        Grid.SetColumnSpan(rect, 1);
                    }
                }
            }

            foreach (var child in parentGrid.Children) {
                // The only non-button child is the TextBlock, which the casts below rely on.
                if (!child.Equals(btn)) {
                    if (btn.ButtonState == ExpandCollapseButton.State.Expand) {
                        ((TextBlock)child).LayoutTransform = new RotateTransform() {Angle = 0};
                        Grid.SetColumnSpan(parentGrid, columnCount - col);
                    } else if (btn.ButtonState == ExpandCollapseButton.State.Collapse) {
                        ((TextBlock)child).LayoutTransform = new RotateTransform() {Angle = -90};
                        Grid.SetColumnSpan(parentGrid, 1);
                    }
                }
            }


            // Walks every spanned row and every column to the right of the label.
            for (var i = 0; i < rowSpan; i++)
            for (var j = col + 1; j < columnCount; j++) {
                foreach (var g in GridChart.Children.Cast<UIElement>().Where(x => Grid.GetRow(x) == row + i && Grid.GetColumn(x) == j)) {
                    if (btn.ButtonState == ExpandCollapseButton.State.Expand) {
                        g.Visibility = Visibility.Collapsed;
                    } else if (btn.ButtonState == ExpandCollapseButton.State.Collapse) {
                        var grid = g as Grid;
                        if (grid != null) {
                            foreach (var child in grid.Children) {
                                var btnExpand = child as ExpandCollapseButton;
                                if (btnExpand != null) {
                                    // Nested labels are reset to their collapsed, rotated form so
                                    // they do not reappear widened.
                                    btnExpand.ButtonState = ExpandCollapseButton.State.Collapse;
                                }
                                var txt = child as TextBlock;
                                if (txt != null) {
                                    txt.LayoutTransform = new RotateTransform() {Angle = -90};
                                    Grid.SetColumnSpan(grid, 1);
                                }
                            }
                        }

                        g.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        private void InsertRectangleToGrid(int row, int rowSpan, int column)
        {
            // Light grey border with a transparent fill, drawn over the given cells of GridChart.
            var r = new Rectangle() {
                Stroke = Brushes.LightGray,
                Fill = Brushes.Transparent,
                StrokeThickness = 1
            };

            Grid.SetColumn(r, column);
            Grid.SetRow(r, row);
            Grid.SetRowSpan(r, rowSpan);
            GridChart.Children.Add(r);
        }

        #endregion // Control helper
    }

    #region EventLogIds

    /// <summary>
    /// Pairs an optional class id with a localization text key; the text is resolved on each call,
    /// so it follows the current language.
    /// </summary>
    public class EventLogIds
    {
        #region Properties

        public int? ClassId { get; set; }

        public string TextId { get; set; }

        #endregion // Properties

        #region Constructor

        public EventLogIds(int? classId, string textId)
        {
            ClassId = classId;
            TextId = textId;
        }

        #endregion // Constructor

        #region Public operations

        /// <summary>
        /// With ClassId 12 and text T the result is "12 T"; with no ClassId it is just T.
        /// </summary>
        public string GetIdWithText()
        {
            var text = GetText();
            if (!ClassId.HasValue) return text;
            return $"{ClassId} {text}";
        }

        public string GetText()
        {
            return LocalizationService.Instance.GetText(TextId);
        }

        /// <summary>
        /// With a class id it is the class-id header and value, then the classification header and
        /// text, separated by " | "; otherwise just the text.
        /// </summary>
        public string GetToolTip()
        {
            var text = GetText();
            if (ClassId.HasValue) {
                return $"{ChartView.ClassIdHeaderText}: {ClassId} | {ChartView.ClassHeaderText}: {text}";
            }

            return text;
        }

        #endregion // Public operations
    }

    #endregion // EventLogIds
}
