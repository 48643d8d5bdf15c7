/*
 * Wraps one DataObjectRenlanix for the monitor, exposing display labels, color, plot type and the
 * time-ordered series of received data points. AddDataPoint only queues points; a periodic Update
 * drains the queue, sorts the points and merges them into DataPoints. Update then moves the dummy
 * and grow-by points to the supplied timestamps and raises DataPointsUpdated with what changed.
 * The first queued point creates the dummy and initial proxy points, and Update does nothing until
 * the dummy exists. ClearDataPoints removes the dummy so the next point recreates it, Suspend and
 * Resume gate Update, and Dispose detaches the language and collection handlers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main
{
	public class UiDataObject : ViewModelBase
	{
		public event EventHandler<DataPointEventArgs>? DataPointsUpdated;
		public event EventHandler? ColorChanged;
		/// <summary>
		/// Holds points between AddDataPoint and the next Update or ResetQueue, both of which empty
		/// it with Take.
		/// </summary>
		private readonly BlockingCollection<DataPoint> _newDataPoints;

		public UiDataObject(DataObjectRenlanix dataObject)
		{
			_newDataPoints = new BlockingCollection<DataPoint>();
			DataPoints = new ObservableCollection<DataPoint>();
			DataObject = dataObject;
			PlotType = PlotTypeHelper.GetPlotType(DataObject.ValueAbstract);

			LocalizationService.Instance.LanguageChanged += TextProviderOnLangIdChanged;
			DataPoints.CollectionChanged += DataPointsOnCollectionChanged;

			// Null rather than an empty list when the value is not a value list or has no
			// selectable items.
			ValueListElements = DataObject.ValueAbstract is DataObjectValueList dataObjectValueList && dataObjectValueList.SelectableValueList.SelectableItems.Any() ? dataObjectValueList.SelectableValueList.SelectableItems.ToList() : null;

			if (DataObject.ValueAbstract is DataObjectValueScaled valueScaled)
			{
				// A missing UI bound falls back to 0, so a scaled value with neither bound gets
				// the range 0 to 0.
				MinValue = (double)(valueScaled.UiValueMin ?? 0);
				MaxValue = (double)(valueScaled.UiValueMax ?? 0);
			}

			UpdateSoftwareText();
		}

		private void DataPointsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
		{
			// DataPointsCount is recomputed only when DataPoints changes; adding to the queue
			// alone does not trigger it.
			UpdateDataPointsCount();
		}

		public List<SelectableValueListItem> ValueListElements { get; }

		public void Dispose()
		{
			DataObject = null;
			// Clear fires CollectionChanged while the handler is still attached, so
			// DataPointsCount drops to the queued count before unsubscribing.
			DataPoints.Clear();
			LocalizationService.Instance.LanguageChanged -= TextProviderOnLangIdChanged;

			DataPoints.CollectionChanged -= DataPointsOnCollectionChanged;
		}

		private void TextProviderOnLangIdChanged(object? sender, EventArgs eventArgs)
		{
			UpdateSoftwareText();
		}

		private void UpdateSoftwareText()
		{
			// Re-read on each LanguageChanged event; the Name setter then notifies every label
			// built from Name.
			Name = DataObject.DisplayName;
		}

		public Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType DataObjectType => DataObject.DataObjectType;

		public ushort DataObjectId => DataObjectHelper.GetDataObjectId(DataObject.ID);
		public DataObjectRenlanix DataObject { get; private set; }

		private string _name;

		public string Name
		{
			get => _name;
			set
			{
				if (value == _name) return;
				_name = value;
				RaisePropertyChanged();
				RaisePropertyChanged(nameof(NameRangeUnit));
				RaisePropertyChanged(nameof(NameAndUnit));
				RaisePropertyChanged(nameof(NameAndId));
				RaisePropertyChanged(nameof(NameIdRangeUnit));
			}
		}


		/// <summary>
		/// Null unless the value is a DataObjectValueScaled that is also a
		/// DataObjectValueNumeric&lt;decimal?&gt;.
		/// </summary>
		public string? Unit => ((DataObject.ValueAbstract as DataObjectValueScaled) as DataObjectValueNumeric<decimal?>)?.UnitString;

		public string UnitString => string.IsNullOrEmpty(Unit) ? string.Empty : " [" + Unit + "]";

		/// <summary>
		/// Example: Name "Speed", range 0 to 100, unit "rpm" gives "Speed [0 - 100] [rpm]";
		/// non-numerical plots fall back to NameAndUnit.
		/// </summary>
		public string NameRangeUnit => PlotType == PlotType.Numerical ? Name + " [" + MinValueString + " - " + MaxValueString + "]" + UnitString : NameAndUnit;

		public string NameAndUnit => string.IsNullOrEmpty(Unit) ? Name : Name + UnitString;

		public string NameAndId => Name + " [" + Identifier + "]";

		public string NameIdRangeUnit => PlotType == PlotType.Numerical ? Name + " [" + Identifier + "] [" + MinValueString + " - " + MaxValueString + "]" + UnitString : NameAndId;

		public PlotType PlotType { get; }

		public string MinValueString
		{
			get
			{
				// Uses ValueMin and ValueMax, not the UiValueMin and UiValueMax that feed MinValue
				// and MaxValue.
				if (!(DataObject.ValueAbstract is DataObjectValueScaled valueScaled))
					return null;

				return valueScaled.ValueMin.ToString();
			}
		}

		public string MaxValueString
		{
			get
			{
				if (!(DataObject.ValueAbstract is DataObjectValueScaled valueScaled))
					return null;

				return valueScaled.ValueMax.ToString();
			}
		}

		public double MinValue { get; }
		public double MaxValue { get; }

		public string Identifier => DataObject.ID;

		private bool _added;

		public bool Added
		{
			get => _added;
			set
			{
				if (value == _added) return;
				_added = value;
				RaisePropertyChanged();
			}
		}

		private string? _currentValue;

		public string? CurrentValue
		{
			get => _currentValue;
			set
			{
				if (value == _currentValue) return;
				_currentValue = value;
				RaisePropertyChanged();
			}
		}


		private DataPoint? _initialProxyPoint;

		public void AddInitialProxyPoint()
		{
			// Carries no value, only the MinDate in effect at the moment of the call.
			_initialProxyPoint = new DataPoint(DataObject) { Timestamp = MinDate };
		}

		private DataPoint? _dummyPoint;

		public void AddDataPoint(DataPoint dataPoint)
		{
			// The first point after construction or ClearDataPoints seeds the dummy point; the
			// point itself is still queued.
			if (_dummyPoint == null)
			{
				AddDummyPoint(dataPoint);
			}

			_newDataPoints.Add(dataPoint);
		}

		/// <summary>
		/// Throws if called again before ClearDataPoints resets the dummy; it also recreates the
		/// initial proxy point.
		/// </summary>
		public void AddDummyPoint(DataPoint dataPoint, DateTime? timestamp = null)
		{
			if (_dummyPoint != null)
			{
				throw new InvalidOperationException("Dummypoint already added");
			}

			AddInitialProxyPoint();

			var d = dataPoint.Timestamp;
			if (timestamp.HasValue)
			{
				d = timestamp.Value;
			}

			_dummyPoint = new DataPoint(dataPoint.DataObject)
			{
				Timestamp = d,
				Status = dataPoint.Status,
				DetailedStatus = dataPoint.DetailedStatus,
				ValueString = dataPoint.ValueString,
				IsValidValue = dataPoint.IsValidValue
			};

			// Shows the value at once, before Update drains the queue.
			CurrentValue = dataPoint.UiValueString;
		}

		private bool _suspended;

		public void Suspend()
		{
			_suspended = true;
		}

		public void Resume()
		{
			_suspended = false;
		}

		public ObservableCollection<DataPoint> DataPoints { get; }

		public DataPoint? DummyPoint => _dummyPoint;

		public DateTime MinDate { get; set; }

		private DataPoint? _growByPoint;

		public void Update(DateTime dummyPointTimestamp, DateTime growByPointTimestamp)
		{
			Alrinia.Client.Modules.Utils.Common.Logic.Logger.DEBUG.WriteLine("PDM: Update " + Identifier);
			// When suspended or without a dummy, queued points stay queued for a later Update.
			if (_suspended)
				return;

			if (_dummyPoint == null)
				return;

			var newPoints = new List<DataPoint>();

			var newDataPoints = new List<DataPoint>();
			while (_newDataPoints.Any())
				newDataPoints.Add(_newDataPoints.Take());

			int removeCount = 0;

			if (newDataPoints.Any())
			{
				newDataPoints = newDataPoints.OrderBy(s => s.Timestamp).ToList();

				// ReOrder newDataPoints to match sorting including DataPoints
				if (DataPoints.Any())
				{
					var isReOrder = false;
					// Example: DataPoints ends at 10:05 and the earliest new point is 10:03, so
					// 10:05 is pulled back and merged, repeating until the last remaining point is
					// not later than 10:03. Each removal is counted and reported as RemoveCount,
					// and AddedPoints includes the pulled-back points.
					while (DataPoints.Any() && DataPoints.Last().Timestamp > newDataPoints.First().Timestamp)
					{
						Alrinia.Client.Modules.Utils.Common.Logic.Logger.DEBUG.WriteLine("PDM: WARNING ReOrder " + Identifier);
						var last = DataPoints.Last();

						DataPoints.Remove(last);
						newDataPoints.Add(last);
						isReOrder = true;

						removeCount++;
					}

					if (isReOrder)
						newDataPoints = newDataPoints.OrderBy(s => s.Timestamp).ToList();
				}

				foreach (var point in newDataPoints)
				{
					DataPoints.Add(point);
				}
			}

			_dummyPoint.Timestamp = dummyPointTimestamp;
			// A new grow-by point is made on each update and carries only a timestamp.
			_growByPoint = new DataPoint(_dummyPoint.DataObject) { Timestamp = growByPointTimestamp };

			// Example: dummy requested at 10:00 and grow-by at 10:01, but the last point is at
			// 10:02, so the dummy becomes 10:02 and grow-by 10:03, keeping the one-minute gap.
			if (DataPoints.Any() && _dummyPoint.Timestamp < DataPoints.Last().Timestamp)
			{
				Alrinia.Client.Modules.Utils.Common.Logic.Logger.DEBUG.WriteLine("PDM: ERROR ReOrder " + Identifier);
				_dummyPoint.Timestamp = DataPoints.Last().Timestamp;
				var delta = growByPointTimestamp - dummyPointTimestamp;
				_growByPoint.Timestamp = _dummyPoint.Timestamp.Add(delta);
			}

			// Without new points the dummy keeps its previous value and status.
			if (newDataPoints.Any())
			{
				var last = newDataPoints.Last();
				_dummyPoint.ValueString = last.ValueString;
				_dummyPoint.IsValidValue = last.IsValidValue;
				_dummyPoint.Status = last.Status;
				_dummyPoint.DetailedStatus = last.DetailedStatus;
				_dummyPoint.UpdateUiValueString();
				CurrentValue = last.UiValueString;
			}

			InvokeDataPointsUpdated(new DataPointEventArgs()
				{ AddedPoints = newDataPoints, InitialProxyPoint = _initialProxyPoint, DummyPoint = _dummyPoint, GrowByPoint = _growByPoint, RemoveCount = removeCount, AddedDerivationPoints = newPoints });
		}

		protected virtual void InvokeDataPointsUpdated(DataPointEventArgs e)
		{
			DataPointsUpdated?.Invoke(this, e);
		}

		public void UpdateDataPointsCount()
		{
			// Example: 50 displayed and 3 queued gives 53.
			DataPointsCount = DataPoints.Count + _newDataPoints.Count;
		}

		public void ClearDataPoints()
		{
			// Leaves the queue untouched; ResetQueue empties it separately.
			CurrentValue = null;
			foreach (var dataPoint in DataPoints)
			{
				dataPoint.Dispose();
			}

			DataPoints.Clear();
			// Resetting the dummy lets the next AddDataPoint create a new dummy and proxy point.
			_dummyPoint = null;
		}

		public void ResetQueue()
		{
			// Discards queued points without adding them to DataPoints.
			while (_newDataPoints.Any())
				_newDataPoints.Take();
		}

		private int _dataPointsCount;

		public int DataPointsCount
		{
			get => _dataPointsCount;
			private set
			{
				if (value == _dataPointsCount) return;
				_dataPointsCount = value;
				RaisePropertyChanged();
			}
		}

		private Color _color;

		public Color Color
		{
			get => _color;
			set
			{
				if (value == _color) return;
				_color = value;
				RaisePropertyChanged();
				// Raised after the property notification, and only when the color actually
				// changes.
				InvokeColorChanged();
			}
		}

		protected virtual void InvokeColorChanged()
		{
			ColorChanged?.Invoke(this, EventArgs.Empty);
		}
		private bool _isBusy;

		public bool IsBusy
		{
			get => _isBusy;
			set
			{
				this.Set(ref _isBusy, value);
			}
		}
	}
}
