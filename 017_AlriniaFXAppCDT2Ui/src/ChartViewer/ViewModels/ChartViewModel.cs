/*
 * Backs a SciChart chart view that plots one or more chart files of the same file type as line
 * curves or histogram columns, over either a date-time or a numeric x axis.
 * CreateChartFileContainer turns each added file into a ChartFileContainer holding its main
 * renderable series, optional threshold-level series and per-series annotations. AddFile and
 * ClearAndRedrawSeries push these series into RenderableSeriesChart and then call Update, which
 * takes the y range, axis titles and chart-wide annotations from one representative file. Changing
 * SelectedUnitItemY rebuilds every container, because values are converted to the unit when a
 * series is created. Tree items dragged onto the chart add further files whose type matches the
 * first loaded file.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using GalaSoft.MvvmLight;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Data.Model;
using Alrinia.FX.App.CDT2.Ui.ChartViewer.Models;
using Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Models;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using GongSolutions.Wpf.DragDrop;
using Alrinia.FX.App.CDT2.Ui;
using DynamicData;

namespace Alrinia.FX.App.CDT2.Ui.ChartViewer.ViewModels
{
	public class ChartViewModel : ViewModelBase, IDropTarget
	{
		/// <summary>
		/// Ten-colour palette cycled across files, so the eleventh file's series reuses the first
		/// colour.
		/// </summary>
		private readonly List<Color> _strokeColors;

		/// <summary>
		/// Index of the colour the next created file takes; CreateChartFileContainer advances and
		/// wraps it, and ClearAndRedrawSeries resets it to 0 so redrawn files keep their colours in
		/// load order.
		/// </summary>
		private int _strokeColorIdx;

		/// <summary>
		/// Open/close lines created by the last Update for torque open/close file types; the
		/// VisibleRangeY setter moves their Y1 to the visible minimum. Null until such a file has
		/// been shown.
		/// </summary>
		private HorizontalLineAnnotation _horizontalLineAnnoOpen;
		private HorizontalLineAnnotation _horizontalLineAnnoClose;

		/// <summary>
		/// Axis ids that tie series and annotations to an axis; CurrentAxisId holds the x id in
		/// use.
		/// </summary>
		public const string DateXAxisId = "DateXAxis";
		public const string NumericXAxisId = "NumericXAxis";
		public const string NumericYAxisId = "NumericYAxis";
		public static readonly string TOOL_TIP_LINE_STYLE_KEY = "ChartTooltipStyleLine";
		public static readonly string TOOL_TIP_HISTOGRAM_STYLE_KEY = "ChartTooltipStyleHistogram";
		private string OpenText => SoftwareTexts.T_RemoteControlDialog_OPEN_310;
		private string CloseText => SoftwareTexts.T_RemoteControlDialog_CLOSE_312;

		private string BreakText => SoftwareTexts.T_ChartViewerNeu_Disruption_4446;
		/// <summary>
		/// Removes the "[Nm]" text and surrounding whitespace from the localized label, so the
		/// annotation label carries no fixed unit.
		/// </summary>
		private string MinDisconTorqueText => SoftwareTexts.T_ChartViewerNeu_MinimumTrippingTorqueNm_4404.Replace("[Nm]", "").Trim();
		private string DisconTorqueText => SoftwareTexts.T_ChartViewerNeu_TrippingTorqueN_4403.Replace("[Nm]", "").Trim();

		public ObservableCollection<UnitCalculation> UnitItems { get; }

		/// <summary>
		/// Builds a new list on each read, in the order the files were added.
		/// </summary>
		public List<UiChartFile> UiChartFiles => ChartFileContainers.Select(x => x.UiChartFile).ToList();

		public ObservableCollection<IRenderableSeriesViewModel> RenderableSeriesChart { get; }

		public AnnotationCollection AnnotationsChart { get; }

		public bool ShowSerialNumberInLegend { get; }

		public bool ShowLimitsInLegend { get; }

		private LabelProviderXAxis _labelProviderXAxis;

		public LabelProviderXAxis LabelProviderXAxis
		{
			get => _labelProviderXAxis;
			set
			{
				if (ReferenceEquals(value, _labelProviderXAxis))
				{
					return;
				}

				_labelProviderXAxis = value;
				RaisePropertyChanged(nameof(LabelProviderXAxis));
			}
		}

		private UnitCalculation _selectedUnitItemY;

		public UnitCalculation SelectedUnitItemY
		{
			get => _selectedUnitItemY;
			set
			{
				if (ReferenceEquals(value, _selectedUnitItemY))
				{
					return;
				}

				_selectedUnitItemY = value;
				// Values are converted to this unit when series are created, so every container is
				// rebuilt; during construction the list is still empty and no redraw happens.
				if (ChartFileContainers.Any())
				{
					ClearAndRedrawSeries();
				}

				RaisePropertyChanged(nameof(SelectedUnitItemY));
			}
		}

		private DiagramType _diagramType;

		public DiagramType DiagramType
		{
			get => _diagramType;
			set
			{
				if (value == _diagramType)
				{
					return;
				}

				_diagramType = value;
				RaisePropertyChanged(nameof(DiagramType));
			}
		}

		private DoubleRange _growByX;

		public DoubleRange GrowByX
		{
			get => _growByX;
			set
			{
				if (value.Equals(_growByX))
				{
					return;
				}

				_growByX = value;
				RaisePropertyChanged(nameof(GrowByX));
			}
		}

		private DateRange _visibleDateRangeX;

		public DateRange VisibleDateRangeX
		{
			get => _visibleDateRangeX;
			set
			{
				if (value.Equals(_visibleDateRangeX))
				{
					return;
				}

				_visibleDateRangeX = value;
				RaisePropertyChanged(nameof(VisibleDateRangeX));
			}
		}
		private DateRange _visibleDateRangeXLimit;

		public DateRange VisibleDateRangeXLimit
		{
			get => _visibleDateRangeXLimit;
			set
			{
				if (value.Equals(_visibleDateRangeXLimit))
				{
					return;
				}

				_visibleDateRangeXLimit = value;
				RaisePropertyChanged(nameof(VisibleDateRangeXLimit));
			}
		}

		private DoubleRange _visibleDoubleRangeX;

		public DoubleRange VisibleDoubleRangeX
		{
			get => _visibleDoubleRangeX;
			set
			{
				if (value.Equals(_visibleDoubleRangeX))
				{
					return;
				}

				_visibleDoubleRangeX = value;
				RaisePropertyChanged(nameof(VisibleDoubleRangeX));
			}
		}
		private DoubleRange _visibleDoubleRangeXLimit;

		public DoubleRange VisibleDoubleRangeXLimit
		{
			get => _visibleDoubleRangeXLimit;
			set
			{
				if (value.Equals(_visibleDoubleRangeXLimit))
				{
					return;
				}

				_visibleDoubleRangeXLimit = value;
				RaisePropertyChanged(nameof(VisibleDoubleRangeXLimit));
			}
		}

		private DoubleRange _growByY;

		public DoubleRange GrowByY
		{
			get => _growByY;
			set
			{
				if (value.Equals(_growByY))
				{
					return;
				}

				_growByY = value;
				RaisePropertyChanged(nameof(GrowByY));
			}
		}

		private IRange _visibleRangeY;

		public IRange VisibleRangeY
		{
			get => _visibleRangeY;
			set
			{

				if (Equals(value, _visibleRangeY))
				{
					return;
				}

				_visibleRangeY = value;
				// Keeps the open/close line labels at the bottom of the visible y range: a range
				// of -5..55 puts both lines at y = -5. This is skipped when the range is set to
				// null, as ClearAndRedrawSeries does.
				if (_horizontalLineAnnoOpen != null && _visibleRangeY != null)
				{
					_horizontalLineAnnoOpen.Y1 = _visibleRangeY.Min;
				}
				if (_horizontalLineAnnoClose != null && _visibleRangeY != null)
				{
					_horizontalLineAnnoClose.Y1 = _visibleRangeY.Min;
				}
				RaisePropertyChanged(nameof(VisibleRangeY));
			}
		}

		private IRange _visibleRangeYLimit;

		public IRange VisibleRangeYLimit
		{
			get => _visibleRangeYLimit;
			set
			{
				if (Equals(value, _visibleRangeYLimit))
				{
					return;
				}

				_visibleRangeYLimit = value;

				RaisePropertyChanged(nameof(VisibleRangeYLimit));
			}
		}

		private string _currentAxisId;

		public string CurrentAxisId
		{
			get => _currentAxisId;
			set
			{
				if (value == _currentAxisId)
				{
					return;
				}

				_currentAxisId = value;
				RaisePropertyChanged(nameof(CurrentAxisId));
			}
		}

		private string _mouseEventGroup;

		public string MouseEventGroup
		{
			get => _mouseEventGroup;
			set
			{
				if (value == _mouseEventGroup)
				{
					return;
				}

				_mouseEventGroup = value;
				RaisePropertyChanged(nameof(MouseEventGroup));
			}
		}

		private bool _isDateTimeXAxis;

		public bool IsDateTimeXAxis
		{
			get => _isDateTimeXAxis;
			set
			{
				// The finally block runs even on the early return, so CurrentAxisId is set on the
				// first assignment although false equals the field's default; only the change
				// notification is skipped then.
				try
				{
					if (value == _isDateTimeXAxis)
					{
						return;
					}

					_isDateTimeXAxis = value;
				}
				finally
				{
					CurrentAxisId = _isDateTimeXAxis ? DateXAxisId : NumericXAxisId;
				}

				RaisePropertyChanged(nameof(IsDateTimeXAxis));
			}
		}

		private string _axisTitleX;

		public string AxisTitleX
		{
			get => _axisTitleX;
			set
			{
				if (value == _axisTitleX)
				{
					return;
				}

				_axisTitleX = value;
				RaisePropertyChanged(nameof(AxisTitleX));
			}
		}

		private string _axisTitleY;

		public string AxisTitleY
		{
			get => _axisTitleY;
			set
			{
				if (value == _axisTitleY)
				{
					return;
				}

				_axisTitleY = value;
				RaisePropertyChanged(nameof(AxisTitleY));
			}
		}

		private bool _areAnnotationsVisible;

		public bool AreAnnotationsVisible
		{
			get => _areAnnotationsVisible;
			set
			{
				if (value == _areAnnotationsVisible)
				{
					return;
				}

				_areAnnotationsVisible = value;
				RaisePropertyChanged(nameof(AreAnnotationsVisible));

				if (AnnotationsChart != null)
				{
					// loop through a separate list because the visibility of an annotation might get changed by another annotation
					foreach (var annotation in AnnotationsChart.ToList())
					{
						if (value)
						{
							annotation.Show();
						}
						else
						{
							annotation.Hide();
						}
					}
				}
			}
		}

		public bool ShowAnnotationCheckBox { get; set; }

		/// <summary>
		/// One container per added file, in add order; the first entry decides which file type may
		/// be dropped.
		/// </summary>
		private List<ChartFileContainer> ChartFileContainers { get; } = new List<ChartFileContainer>();

		/// <summary>
		/// Order matters: the unit and IsDateTimeXAxis must be set before AddFile, because
		/// CreateChartFileContainer branches on the axis kind, converts with the selected unit and
		/// tags series with CurrentAxisId. UnitItems[0] requires ValidUnitsY to hold at least one
		/// entry.
		/// </summary>
		public ChartViewModel(UiChartFile uiChartFile, bool showLimitsInLegend = true, bool showSerialNumberInLegend = true, bool showAnnotationCheckBox = true)
		{
			ShowLimitsInLegend = showLimitsInLegend;
			ShowSerialNumberInLegend = showSerialNumberInLegend;
			ShowAnnotationCheckBox = showAnnotationCheckBox;

			RenderableSeriesChart = new ObservableCollectionEx<IRenderableSeriesViewModel>();
			AnnotationsChart = new AnnotationCollection();
			_strokeColors = new List<Color>
							{
								Colors.Blue,
								Colors.Green,
								Colors.DarkRed,
								Colors.DarkViolet,
								Colors.SaddleBrown,
								Colors.Black,
								Colors.Orange,
								Colors.LightSeaGreen,
								Colors.HotPink,
								Colors.DarkSlateBlue
							};

			UnitItems = new ObservableCollection<UnitCalculation>(uiChartFile.ValidUnitsY);
			LabelProviderXAxis = new LabelProviderXAxis(uiChartFile.FileType.GetXAxisUnit());
			// Set while ChartFileContainers is still empty, so the setter triggers no redraw.
			SelectedUnitItemY = UnitItems[0];
			GrowByY = new DoubleRange(0.1, 0.1);
			GrowByX = new DoubleRange(0.01, 0.01);
			IsDateTimeXAxis = uiChartFile.FileType.IsXAxisTimeAxis();
			MouseEventGroup = uiChartFile.FileType.ToString();
			DiagramType = uiChartFile.DiagramType;
			AddFile(uiChartFile);
			// Set after the file is added so the setter can show or hide the annotations Update
			// just created; false equals the default and returns early, but Update has already
			// hidden them in that case.
			AreAnnotationsVisible = showAnnotationCheckBox;
		}

		public void AddFile(UiChartFile uiChartFile)
		{
			// Ignores null, files already loaded (compared by reference) and files without values;
			// only a new file triggers Update.
			if (uiChartFile == null)
			{
				return;
			}
			if (ChartFileContainers.Any(x => ReferenceEquals(x.UiChartFile, uiChartFile)))
			{
				return;
			}

			if (!uiChartFile.Values.Any())
			{
				return;
			}

			var container = CreateChartFileContainer(uiChartFile);

			ChartFileContainers.Add(container);

			// Adds the file's main series and any threshold series.
			RenderableSeriesChart.AddRange(container.RenderableSeriesAnnotationsContainers.Select(x => x.RenderableSeriesViewModel));

			Update();
		}

		public void DragOver(IDropInfo dropInfo)
		{
			var uiChartFileTreeViewItem = dropInfo.Data as TreeViewItemChartFile;
			if (uiChartFileTreeViewItem == null)
			{
				dropInfo.Effects = System.Windows.DragDropEffects.None;
				return;
			}

			// With no file loaded, the effects are left as dropInfo already holds them.
			if (!ChartFileContainers.Any())
			{
				return;
			}

			var firstUiChartFile = ChartFileContainers.First().UiChartFile;
			// Only files of the first loaded file's FileType are accepted, since all series share
			// one set of axes.
			if (uiChartFileTreeViewItem.UiChartFile.FileType != firstUiChartFile.FileType)
			{
				dropInfo.Effects = System.Windows.DragDropEffects.None;
				return;
			}

			dropInfo.Effects = DragDropEffects.Copy;
		}

		public void DragLeave(IDropInfo dropInfo)
		{
		}

		public void DragEnter(IDropInfo dropInfo)
		{
		}

		public void Drop(IDropInfo dropInfo)
		{
			var uiChartFileTreeViewItem = dropInfo.Data as TreeViewItemChartFile;
			if (uiChartFileTreeViewItem == null)
			{
				return;
			}

			if (!ChartFileContainers.Any())
			{
				return;
			}

			var firstUiChartFile = ChartFileContainers.First().UiChartFile;
			if (uiChartFileTreeViewItem.UiChartFile.FileType != firstUiChartFile.FileType)
			{
				return;
			}

			// The first file is rejected here; AddFile rejects any other file that is already
			// loaded.
			if (ReferenceEquals(uiChartFileTreeViewItem.UiChartFile, firstUiChartFile))
			{
				return;
			}

			AddFile(uiChartFileTreeViewItem.UiChartFile);
		}

		public void ClearAndRedrawSeries()
		{
			// Clearing first lets colours and StackedGroupId values be assigned from zero again
			// while rebuilding.
			RenderableSeriesChart.Clear();
			AnnotationsChart.Clear();
			_strokeColorIdx = 0;
			// Null skips the open/close line update in the setter until Update sets a fresh range.
			VisibleRangeY = null;
			// Reset lets the first rebuilt date-time file record axis time stamps and break times
			// again, through the IsReset check in GetDataSeriesDateTime.
			LabelProviderXAxis.Reset();

			var containers = new List<ChartFileContainer>();

			foreach (var oldContainer in ChartFileContainers)
			{
				var newContainer = CreateChartFileContainer(oldContainer.UiChartFile);
				// Carries the visibility the user set on the old container over to the rebuilt
				// series.
				newContainer.IsVisible = ChartFileContainers.First(x => ReferenceEquals(x.UiChartFile, newContainer.UiChartFile)).IsVisible;
				containers.Add(newContainer);

				RenderableSeriesChart.AddRange(newContainer.RenderableSeriesAnnotationsContainers.Select(x => x.RenderableSeriesViewModel));
			}

			ChartFileContainers.Clear();
			ChartFileContainers.AddRange(containers);

			Update();
		}

		private void UpdateAxisTitleY(UiChartFile uiChartFile)
		{
			if (!ChartFileContainers.Any())
			{
				return;
			}

			// Combines the file's y label with the selected unit's bracketed label.
			AxisTitleY = $"{uiChartFile.AxisLabelY} {_selectedUnitItemY.AxisUnit.GetUnitLabelWithBrakets()}";
		}

		private void UpdateAxisTitleX(UiChartFile uiChartFile)
		{
			AxisTitleX = $"{uiChartFile.AxisLabelX} {uiChartFile.FileType.GetXAxisUnitWithBrackets()}";
		}

		private void UpdateHorizontalAnnotations(UiChartFile uiChartFile)
		{
			// Open/close lines apply only to these four torque open/close file types.
			if (uiChartFile.FileType != ChartFileType.Template_Torque_OpenClose &&
				uiChartFile.FileType != ChartFileType.Template_Torque_OpenCloseHysterese &&
				uiChartFile.FileType != ChartFileType.Fax_Torque_OpenClose &&
				uiChartFile.FileType != ChartFileType.Fax_Torque_OpenCloseHysterese)
			{
				return;
			}

			// For Fax types the open line is right-aligned from X1 = 0 in lime green and the close
			// line is left-aligned up to X2 = 0 in orange. Both start at Y1 = 0 and move to the
			// visible minimum only when VisibleRangeY changes after this call.
			_horizontalLineAnnoOpen = new HorizontalLineAnnotation
										{
											HorizontalAlignment = HorizontalAlignment.Right,
											FontSize = 12,
											FontWeight = FontWeights.Bold,
											LabelPlacement = LabelPlacement.TopRight,
											LabelValue = OpenText,
											ShowLabel = true,
											Stroke = Brushes.LimeGreen,
											StrokeThickness = 1,
											X1 = 0,
											Y1 = 0,
											XAxisId = CurrentAxisId,
											YAxisId = NumericYAxisId
										};
			_horizontalLineAnnoClose = new HorizontalLineAnnotation
										{
											HorizontalAlignment = HorizontalAlignment.Left,
											FontSize = 12,
											FontWeight = FontWeights.Bold,
											LabelPlacement = LabelPlacement.TopLeft,
											LabelValue = CloseText,
											ShowLabel = true,
											Stroke = Brushes.Orange,
											StrokeThickness = 1,
											X2 = 0,
											Y1 = 0,
											XAxisId = CurrentAxisId,
											YAxisId = NumericYAxisId
										};
			// Template types draw both lines across the full width in dim gray.
			if (uiChartFile.FileType == ChartFileType.Template_Torque_OpenClose ||
				uiChartFile.FileType == ChartFileType.Template_Torque_OpenCloseHysterese)
			{
				_horizontalLineAnnoClose.HorizontalAlignment = HorizontalAlignment.Stretch;
				_horizontalLineAnnoClose.Stroke = Brushes.DimGray;
				_horizontalLineAnnoOpen.HorizontalAlignment = HorizontalAlignment.Stretch;
				_horizontalLineAnnoOpen.Stroke = Brushes.DimGray;
			}
			AnnotationsChart.Add(_horizontalLineAnnoOpen);
			AnnotationsChart.Add(_horizontalLineAnnoClose);
		}

		private void UpdateVerticalAnnotations(UiChartFile uiChartFile)
		{
			// Only torque-position files with threshold settings get area-limit lines.
			if (uiChartFile is not UiChartFileTorquePosition chartFileTorquePosition ||
				chartFileTorquePosition.ThresholdSettings == null)
			{
				return;
			}

			// Factor from the first area limit's unit to the x-axis unit, applied to every limit;
			// First requires at least one area limit.
			var conversionFactor = chartFileTorquePosition
				.ThresholdSettings
				.AreaLimits
				.First()
				.ValueSettingScaled.Unit.GetUnitFactor(uiChartFile.FileType.GetXAxisUnit().MapToUnitType());

			foreach (var areaLimit in chartFileTorquePosition.ThresholdSettings.AreaLimits)
			{
				// One full-height black line per area limit at its converted position, labelled
				// bottom-left with the limit's alternative name.
				AnnotationsChart.Add(new VerticalLineAnnotation
				{
					Stroke = new SolidColorBrush(Colors.Black),
					StrokeThickness = 1,
					VerticalAlignment = VerticalAlignment.Stretch,
					X1 = areaLimit.ValueSettingScaled.Value * conversionFactor,
					ShowLabel = false,
					XAxisId = CurrentAxisId,
					YAxisId = NumericYAxisId,
					FontSize = 12,
					FontWeight = FontWeights.Bold,
					AnnotationLabels = new ObservableCollection<AnnotationLabel>
										{
											new AnnotationLabel
											{
												LabelPlacement = LabelPlacement.BottomLeft,
												Text = areaLimit.AlternativeName,
											},
										},
				});
			}
		}

		/// <summary>
		/// Rebuilds chart-wide state from one file: a torque-position file if one is loaded,
		/// otherwise the first. Steps run in this order: y ranges, titles, open/close lines,
		/// area-limit lines, then each series' own annotations.
		/// </summary>
		private void Update()
		{
			if (!ChartFileContainers.Any())
			{
				return;
			}

			// Cleared first so that repeated calls do not duplicate annotations.
			AnnotationsChart.Clear();

			var chartFileContainer = ChartFileContainers.FirstOrDefault(x => x.UiChartFile is UiChartFileTorquePosition) ?? ChartFileContainers.First();
			var uiChartFile = chartFileContainer.UiChartFile;

			SetRangesY(uiChartFile);
			UpdateAxisTitleY(uiChartFile);
			UpdateAxisTitleX(uiChartFile);
			UpdateHorizontalAnnotations(uiChartFile);
			UpdateVerticalAnnotations(uiChartFile);

			var annotations = ChartFileContainers
				.SelectMany(container => container.RenderableSeriesAnnotationsContainers)
				.Where(x => x.Annotations != null)
				.ToList();

			// Per-series annotations, such as torque thresholds and break markers, are added and
			// then shown or hidden to match AreAnnotationsVisible. The setter only acts on a
			// change, so new annotations are aligned here.
			annotations.ForEach(x =>
			{
				if (x.Annotations is null)
				{
					return;
				}
				AnnotationsChart.Add(x.Annotations);
				foreach (var annotation in x.Annotations)
				{
					if (AreAnnotationsVisible)
					{
						annotation.Show();
					}
					else
					{
						annotation.Hide();
					}
				}
			});
		}

		/// <summary>
		/// Builds the data series in the selected unit and wraps it in a line or column series. For
		/// torque-position files with thresholds it also adds two threshold-level series. Side
		/// effects: it advances the colour index and overwrites the visible x ranges with this
		/// file's extent.
		/// </summary>
		private ChartFileContainer CreateChartFileContainer(UiChartFile uiChartFile)
		{
			IDataSeries dataSeries;
			var annoList = new List<IAnnotation>();
			var strokeColors = _strokeColors;
			// Post-increment: the file takes the current colour and the index moves on; the wrap
			// back to 0 happens further down.
			var strokeColor = strokeColors[_strokeColorIdx++];
			// 30 % black brush shared by this file's threshold lines and break markers.
			var brush = new SolidColorBrush(Colors.Black) { Opacity = 0.3 };
			var hasValues = false;

			if (IsDateTimeXAxis)
			{
				dataSeries = GetDataSeriesDateTime(uiChartFile, annoList, brush, ref hasValues);
			}
			else
			{
				// On the numeric axis, torque threshold annotations come from
				// CreateChartAnnotations; on the date axis, GetDataSeriesDateTime fills annoList
				// with break markers instead.
				annoList = CreateChartAnnotations(uiChartFile, brush);

				double xVal = uiChartFile.StartingValueXAxis;
				double stepping = uiChartFile.SteppingXAxis;

				if (uiChartFile.FileType.GetDiagramType() == DiagramType.Histogram)
				{
					// Example: start 0 and stepping 10 give x = 5, 15, 25, …
					xVal += stepping / 2;	// Offset diagram to center on value axis (see #45546)
				}

				dataSeries = new XyDataSeries<double, double>();
				// x advances by one step per value: start 0, stepping 2 and three values give x =
				// 0, 2, 4.
				foreach (var yVal in uiChartFile.ChartFile.GetValuesInUnit(_selectedUnitItemY.AxisUnit))
				{
					((XyDataSeries<double, double>)dataSeries).Append(xVal, yVal);
					xVal += stepping;
					hasValues = true;
				}

				// Pads by one step on each side, so x 0..100 with stepping 10 gives -10..110. Each
				// created file overwrites both ranges, so the last one created decides them.
				VisibleDoubleRangeXLimit = new DoubleRange((double)dataSeries.XMin - stepping, (double)dataSeries.XMax + stepping);
				VisibleDoubleRangeX = new DoubleRange((double)dataSeries.XMin - stepping, (double)dataSeries.XMax + stepping);
			}

			if (!hasValues)
			{
				dataSeries.Clear(false);
			}

			// Legend text: the serial-number label or the sub-type label, a line break, then the
			// save time in the general date/time format.
			dataSeries.SeriesName =
				$"{(ShowSerialNumberInLegend ? uiChartFile.LegendLabel : uiChartFile.SubTypeLabel)}{Environment.NewLine}{uiChartFile.SaveTime:G}";
			IRenderableSeriesViewModel renderableSeries;
			// Chosen by the file's DiagramType; any other value throws.
			switch (uiChartFile.DiagramType)
			{
				case DiagramType.Histogram:
					// StackedGroupId is the number of series already in the chart, so each file's
					// columns form their own group and are not stacked on another file's.
					var histogramRs = new StackedColumnRenderableSeriesViewModel
											{
												DataSeries = dataSeries,
												Fill = new SolidColorBrush(strokeColor),
												StackedGroupId = RenderableSeriesChart.Count.ToString(),
												DataPointWidth = 0.95,
												SpacingMode = SpacingMode.Relative,
												Spacing = 0.01,
												StyleKey = TOOL_TIP_HISTOGRAM_STYLE_KEY
											};
					renderableSeries = histogramRs;
					break;
				case DiagramType.DiagramCurve:
					var lineRs = new LineRenderableSeriesViewModel()
									{
										DataSeries = dataSeries,
										StrokeThickness = 3,
										StyleKey = TOOL_TIP_LINE_STYLE_KEY
									};
					renderableSeries = lineRs;
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			// Wraps after the tenth colour, so the index stays inside the palette for the next
			// file.
			if (_strokeColorIdx >= _strokeColors.Count)
			{
				_strokeColorIdx = 0;
			}

			renderableSeries.Stroke = strokeColor;
			renderableSeries.XAxisId = _currentAxisId;
			renderableSeries.YAxisId = NumericYAxisId;

			// The first entry is always the main series with its annotations; threshold series
			// follow at positions 1 and 2.
			var rsListWithStandardAnnos = new List<RenderableSeriesAnnotationsContainer> { new RenderableSeriesAnnotationsContainer(renderableSeries, annoList) };
			var chartFileContainer = new ChartFileContainer(uiChartFile, rsListWithStandardAnnos);

			// set up threshold RenderableSeries
			if (!(uiChartFile is UiChartFileTorquePosition chartFileTorquePosition) ||
				chartFileTorquePosition.ThresholdSettings == null)
			{
				return chartFileContainer;
			}

			// add threshold level 1 and 2 as RenderableSeries
			CreateThresholdSeries(chartFileTorquePosition, renderableSeries, out var level1RS, out var level2RS);
			rsListWithStandardAnnos.Add(level1RS);
			rsListWithStandardAnnos.Add(level2RS);

			return chartFileContainer;
		}

		/// <summary>
		/// Derives two warning lines from the main series point by point. At each x it applies the
		/// level-1 and level-2 settings of the area that x falls in, either as a percentage factor
		/// or as an added torque. WarnLevels2 is read at the same index as WarnLevels1, so it needs
		/// at least as many entries.
		/// </summary>
		private void CreateThresholdSeries(
			UiChartFileTorquePosition uiChartFile,
			IRenderableSeriesViewModel mainRS,
			out RenderableSeriesAnnotationsContainer level1RS,
			out RenderableSeriesAnnotationsContainer level2RS)
		{
			var level1DS = new XyDataSeries<double, double> { SeriesName = SoftwareTexts.T_TorqueProfilesSettingsControl_Level1 };
			var level2DS = new XyDataSeries<double, double> { SeriesName = SoftwareTexts.T_TorqueProfilesSettingsControl_Level2 };

			var thresholdSettings = uiChartFile.ThresholdSettings;
			var conversionFactor = thresholdSettings.AreaLimits.First().ValueSettingScaled.Unit.GetUnitFactor(uiChartFile.FileType.GetXAxisUnit().MapToUnitType());
			// Null means no setting has been loaded for the level; its points are then appended as
			// NaN.
			double? l1Factor = default;
			double? l2Factor = default;
			double? l1Summand = default;
			double? l2Summand = default;

			uint areaLimit = 0;
			int areaLimitIndex = 0;

			// x values are read into a variable named y; walking the main series' own points gives
			// the threshold lines the same x positions.
			for (int indexY = 0; indexY < mainRS.DataSeries.XValues.Count; indexY++)
			{
				var y = (double)mainRS.DataSeries.XValues[indexY];
				var value = (double)mainRS.DataSeries.YValues[indexY];

				// Moves to the next area once x reaches the current limit. Example: with limits 30
				// and 60 and three warn-level entries, x=0 loads entry 0 (limit 30), x>=30 loads
				// entry 1 (limit 60), and x>=60 loads entry 2 with the limit left at 60. After
				// that the settings stay fixed.
				if (areaLimitIndex == 0 || y >= areaLimit)
				{
					if (areaLimitIndex < thresholdSettings.WarnLevels1.Count)
					{
						if (areaLimitIndex < thresholdSettings.AreaLimits.Count)
						{
							// The cast to uint truncates the converted limit, so 29.7 becomes 29.
							areaLimit = (uint)(thresholdSettings.AreaLimits[areaLimitIndex].ValueSettingScaled.Value.Value * conversionFactor);
						}

						SetSummandAndFactor(thresholdSettings.WarnLevels1[areaLimitIndex], ref l1Factor, ref l1Summand, uiChartFile);

						SetSummandAndFactor(thresholdSettings.WarnLevels2[areaLimitIndex], ref l2Factor, ref l2Summand, uiChartFile);

						areaLimitIndex++;
					}
				}

				// A factor takes precedence over a summand; with neither set, NaN leaves a gap in
				// the line.
				if (l1Factor.HasValue)
				{
					level1DS.Append(y, value * l1Factor.Value);
				}
				else if (l1Summand.HasValue)
				{
					level1DS.Append(y, value + l1Summand.Value);
				}
				else
				{
					level1DS.Append(y, double.NaN);
				}

				if (l2Factor.HasValue)
				{
					level2DS.Append(y, value * l2Factor.Value);
				}
				else if (l2Summand.HasValue)
				{
					level2DS.Append(y, value + l2Summand.Value);
				}
				else
				{
					level2DS.Append(y, double.NaN);
				}
			}
			var level1LineRs = new LineRenderableSeriesViewModel
			{
				DataSeries = level1DS,
				Stroke = Color.FromArgb(150, 200, 120, 0),
				XAxisId = _currentAxisId,
				YAxisId = NumericYAxisId,
			};
			// Threshold containers carry null annotations, which Update filters out.
			level1RS = new RenderableSeriesAnnotationsContainer(level1LineRs, null);

			var level2LineRs = new LineRenderableSeriesViewModel
							   {
								   DataSeries = level2DS,
								   Stroke = Color.FromArgb(150, 200, 0, 0),
								   XAxisId = _currentAxisId,
								   YAxisId = NumericYAxisId,
							   };

			level2RS = new RenderableSeriesAnnotationsContainer(level2LineRs, null);
		}

		/// <summary>
		/// Resets both outputs so that at most one is set per call. A Newtonmeter setting becomes a
		/// summand from GetTorqueSettingValue for the selected y unit. Any other unit is read as a
		/// percentage: 20 gives factor 1.2 and -10 gives 0.9. The value is truncated to int first,
		/// so 12.7 counts as 12.
		/// </summary>
		private void SetSummandAndFactor(TorqueProfilesThresholdSetting setting, ref double? factor, ref double? summand, UiChartFileTorquePosition uiChartFile)
		{
			factor = default;
			summand = default;
			if (setting.CurrentValue.ValueSettingScaled.Unit == UnitTypeBase.Newtonmeter)
			{
				summand = uiChartFile.ChartFileTorquePosition.GetTorqueSettingValue((int)setting.CurrentValue.ValueSettingScaled.Value.Value, SelectedUnitItemY.AxisUnit);
				return;
			}

			factor = 1 + ((int)setting.CurrentValue.ValueSettingScaled.Value.Value / 100.0);
		}

		/// <summary>
		/// Only ChartFileTorquePosition files get the two lines; Setting2 and Setting3 are
		/// truncated to int and resolved in the selected y unit.
		/// </summary>
		private List<IAnnotation> CreateChartAnnotations(UiChartFile uiChartFile, SolidColorBrush brush)
		{
			// create annotation for rated and min tripping torque
			// currently only supported for torque open close charts
			if (uiChartFile.ChartFile is not ChartFileTorquePosition chartFileTorquePosition)
			{
				return new List<IAnnotation>();
			}

			var ratedTorque = chartFileTorquePosition.GetTorqueSettingValue((int)uiChartFile.Setting2, _selectedUnitItemY.AxisUnit);
			var minTorque = chartFileTorquePosition.GetTorqueSettingValue((int)uiChartFile.Setting3, _selectedUnitItemY.AxisUnit);

			return new List<IAnnotation>
					{
						CreateHorizontalThresholdAnnotation(ratedTorque, DisconTorqueText, brush),
						CreateHorizontalThresholdAnnotation(minTorque, MinDisconTorqueText, brush)
					};
		}

		/// <summary>
		/// Places values at fixed steps ending one step before SaveTime: 60 values at one-minute
		/// steps with SaveTime 12:00 give points from 11:00 to 11:59. Break values become NaN plus
		/// a marker, empty values become NaN, and the rest are scaled by the unit's Factor and
		/// Offset. Both visible date ranges are then set from the series extent.
		/// </summary>
		private IDataSeries GetDataSeriesDateTime(UiChartFile uiChartFile, List<IAnnotation> annoList, SolidColorBrush brush, ref bool hasValues)
		{
			IDataSeries dataSeries = new XyDataSeries<DateTime, double>();
			var time = uiChartFile.SaveTime - GetTimeSpan(uiChartFile, uiChartFile.Values.Count);
			var timeSpan = GetTimeSpan(uiChartFile, 1);
			bool isLastValueBreak = false;	// used to not duplicate break marker in chart

			// Axis time stamps and break times are recorded only when the label provider reports
			// IsReset at this point.
			bool warningsAdded = LabelProviderXAxis.IsReset;
			if (warningsAdded)
			{
				LabelProviderXAxis.FirstTimeStamp = time;
				LabelProviderXAxis.LastTimeStamp = uiChartFile.SaveTime;
			}

			for (int i = 0; i < uiChartFile.Values.Count; i++)
			{
				var value = uiChartFile.Values[i];
				// Compared after truncating to int, so 7.9 matches a break value of 7.
				if (uiChartFile.BreakValue == (int)value)
				{
					// A run of consecutive break values gets a single marker at its first time
					// stamp; the later ones only become NaN.
					if (!isLastValueBreak)
					{
						annoList.Add(CreateBreakAnnotation(time, brush));
					}
					value = double.NaN;
					isLastValueBreak = true;
					if (warningsAdded)
					{
						LabelProviderXAxis.BreakValues.Add(time);
					}
				}
				else if (uiChartFile.EmptyValue == (int)value)
				{
					value = double.NaN;
					isLastValueBreak = false;
				}
				else
				{
					isLastValueBreak = false;
					value = value * _selectedUnitItemY.Factor + _selectedUnitItemY.Offset;
					hasValues = true;
				}
				((XyDataSeries<DateTime, double>)dataSeries).Append(time, value);
				time = time.Add(timeSpan);
			}

			// Pads each side by GrowByX (1 % of the span).
			VisibleDateRangeXLimit = GetDateRange((DateTime)dataSeries.XMin, (DateTime)dataSeries.XMax, GrowByX.Min, GrowByX.Max);
			VisibleDateRangeX = GetDateRange((DateTime)dataSeries.XMin, (DateTime)dataSeries.XMax, GrowByX.Min, GrowByX.Max);
			return dataSeries;
		}

		/// <summary>
		/// Treats the stepping as seconds or minutes according to the x-axis unit, truncating
		/// SteppingXAxis to int: stepping 5 in minutes with a count of 3 gives 15 minutes. Any
		/// other unit gives zero, which puts every point at one time stamp.
		/// </summary>
		private TimeSpan GetTimeSpan(UiChartFile uiChartFile, int steppingCount)
		{
			if (uiChartFile.FileType.GetXAxisUnit() == AxisUnit.Seconds)
			{
				return new TimeSpan(0, 0, (int)uiChartFile.SteppingXAxis * steppingCount);
			}

			if (uiChartFile.FileType.GetXAxisUnit() == AxisUnit.Minutes)
			{
				return new TimeSpan(0, (int)uiChartFile.SteppingXAxis * steppingCount, 0);
			}

			return TimeSpan.Zero;
		}

		// create threshold torque annos
		private IAnnotation CreateHorizontalThresholdAnnotation(double yVal, string label, Brush brush)
		{
			// Full-width line at yVal drawn above the chart, labelled top-left, on the current x
			// axis.
			return new HorizontalLineAnnotation
			{
				HorizontalAlignment = HorizontalAlignment.Stretch,
				LabelPlacement = LabelPlacement.TopLeft,
				ShowLabel = true,
				LabelValue = label,
				Stroke = brush,
				AnnotationCanvas = AnnotationCanvas.AboveChart,
				StrokeThickness = 2,
				Y1 = yVal,
				YAxisId = NumericYAxisId,
				XAxisId = CurrentAxisId
			};
		}

		private IAnnotation CreateBreakAnnotation(DateTime date, Brush brush)
		{
			// Full-height vertical line at the break time, drawn above the chart, with the
			// localized break text top-right and no value label.
			return new VerticalLineAnnotation
			{
				VerticalAlignment = VerticalAlignment.Stretch,
				LabelsOrientation = Orientation.Vertical,
				ShowLabel = false,
				Stroke = brush,
				AnnotationCanvas = AnnotationCanvas.AboveChart,
				StrokeThickness = 2,
				X1 = date,
				XAxisId = CurrentAxisId,
				YAxisId = NumericYAxisId,
				AnnotationLabels = new ObservableCollection<AnnotationLabel>
								   {
									   new AnnotationLabel
									   {
										   LabelPlacement = LabelPlacement.TopRight,
										   Text = BreakText
									   },
									  },
			};
		}

		/// <summary>
		/// Top of the range: the rated torque for torque-position files, otherwise the largest YMax
		/// of all series. Bottom: the smallest YMin if it is negative, else 0. Only the top gets
		/// GrowByY.Max (10 %) padding: rated 50 with min 3 gives 0..55, and with min -5 gives
		/// -5..55.5.
		/// </summary>
		private void SetRangesY(UiChartFile uiChartFile)
		{
			var ratedTorque = uiChartFile.ChartFile is ChartFileTorquePosition chartFileTorquePosition
				? chartFileTorquePosition.GetTorqueSettingValue((int)uiChartFile.Setting2, _selectedUnitItemY.AxisUnit)
				: RenderableSeriesChart.Select(x => x.DataSeries).OrderBy(x => x.YMax).Last().YMax;
			var minTorque = RenderableSeriesChart.Select(x => x.DataSeries).OrderBy(x => x.YMin).First().YMin;
			VisibleRangeYLimit = GetDoubleRange((double)minTorque < 0 ? (double)minTorque : 0, (double)ratedTorque, 0, GrowByY.Max);
			VisibleRangeY = GetDoubleRange((double)minTorque < 0 ? (double)minTorque : 0, (double)ratedTorque, 0, GrowByY.Max);
		}

		/// <summary>
		/// Pads each end by its factor times the span: 0..50 with 0 and 0.1 gives 0..55. If both
		/// ends stay below 0.0001, as for a flat zero curve, the top is set to 10 so the axis is
		/// not collapsed.
		/// </summary>
		private DoubleRange GetDoubleRange(double min, double max, double growByMin, double growByMax)
		{
			var minRange = min - growByMin * (max - min);
			var maxRange = max + growByMax * (max - min);
			if (minRange < 0.0001 && maxRange < 0.0001)
			{
				maxRange = 10;
			}
			return new DoubleRange(minRange, maxRange);
		}

		/// <summary>
		/// Pads by a fraction of the span in ticks: 10:00 to 11:40 with 0.01 on each side gives
		/// 09:59 to 11:41. Any exception, such as leaving the DateTime range, returns a default
		/// DateRange.
		/// </summary>
		private DateRange GetDateRange(DateTime min, DateTime max, double growByMin, double growByMax)
		{
			try
			{
				var minSpan = new TimeSpan((long)(growByMin * (max.Ticks - min.Ticks)));
				var maxSpan = new TimeSpan((long)(growByMax * (max.Ticks - min.Ticks)));
				var minRange = min - minSpan;
				var maxRange = max + maxSpan;
				return new DateRange(minRange, maxRange);
			}
			catch
			{
				return new DateRange();
			}
		}

		/// <summary>
		/// Groups everything created for one chart file: the main series first, then any threshold
		/// series, each with its own annotation list.
		/// </summary>
		private class ChartFileContainer
		{
			public UiChartFile UiChartFile { get; }

			public List<RenderableSeriesAnnotationsContainer> RenderableSeriesAnnotationsContainers { get; }

			public bool IsVisible
			{
				// True only when every series of the file is visible; setting it shows or hides
				// the main and threshold series together.
				get => RenderableSeriesAnnotationsContainers.All(x => x.RenderableSeriesViewModel.IsVisible);
				set => RenderableSeriesAnnotationsContainers.ForEach(x => x.RenderableSeriesViewModel.IsVisible = value);
			}

			public List<IRenderableSeriesViewModel> RenderableSeries => RenderableSeriesAnnotationsContainers.Select(x => x.RenderableSeriesViewModel).ToList();

			public ChartFileContainer(UiChartFile uiChartFile, List<RenderableSeriesAnnotationsContainer> rsAnnoCont)
			{
				UiChartFile = uiChartFile;
				RenderableSeriesAnnotationsContainers = rsAnnoCont;
			}

			/// <summary>
			/// Returns null when the series does not belong to this file or carries no annotations,
			/// as with threshold series.
			/// </summary>
			public List<IAnnotation> GetAnnotations(IRenderableSeriesViewModel rs)
			{
				return RenderableSeriesAnnotationsContainers.FirstOrDefault(x => x.RenderableSeriesViewModel == rs)?.Annotations;
			}
		}

		/// <summary>
		/// Pairs one renderable series with the annotations drawn for it; Annotations is null for
		/// threshold series.
		/// </summary>
		private class RenderableSeriesAnnotationsContainer
		{
			public IRenderableSeriesViewModel RenderableSeriesViewModel { get; }

			public List<IAnnotation> Annotations { get; }

			public RenderableSeriesAnnotationsContainer(IRenderableSeriesViewModel renderableSeriesViewModel, List<IAnnotation> annotations)
			{
				RenderableSeriesViewModel = renderableSeriesViewModel;
				Annotations = annotations;
			}
		}
	}
}
