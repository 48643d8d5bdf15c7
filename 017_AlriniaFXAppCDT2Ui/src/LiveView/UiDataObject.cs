/*
 * Wraps a DataObjectRenlanix for the live view by keeping its localized name, queueing incoming
 * data points and committing them to the observable DataPoints collection when Update is called.
 * Update sorts each batch by timestamp and moves a placeholder point, DummyPoint, that carries the
 * latest value to a caller-given time, plus a grow-by point ahead of it. It then raises
 * DataPointsUpdated with what changed. AddDataPoint creates the placeholder on the first point and
 * ClearDataPoints removes it. Dispose has to be called to unhook from the LocalizationService
 * singleton's language event, which otherwise keeps this instance reachable.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using GalaSoft.MvvmLight;
using DEBUG = Alrinia.Client.Modules.Utils.Common.Logic.Logger.DEBUG;

namespace Alrinia.FX.App.CDT2.Ui.LiveView
{
    public class UiDataObject : ViewModelBase
    {
        private readonly AlternativeTextType _alternativeTextType;
        /// <summary>
        /// Holds points passed to AddDataPoint until Update drains them; ResetQueue discards them.
        /// </summary>
        private readonly BlockingCollection<DataPoint> _newDataPoints;
        private string _name;
        private bool _suspended;
        /// <summary>
        /// Rebuilt on every Update that gets past its early returns, always one step ahead of
        /// DummyPoint.
        /// </summary>
        private DataPoint _growByPoint;
        private int _dataPointsCount;

        public UiDataObject(DataObjectRenlanix dataObject, AlternativeTextType alternativeTextType)
        {
            _alternativeTextType = alternativeTextType;
            _newDataPoints = new BlockingCollection<DataPoint>();
            DataPoints = new ObservableCollectionEx<DataPoint>();
            DataObject = dataObject;
            // Subscribes to a singleton; Dispose removes this handler and the collection handler
            // below.
            LocalizationService.Instance.LanguageChanged += TextProviderOnLangIdChanged;
            DataPoints.CollectionChanged += DataPointsOnCollectionChanged;
            
            // ValueListElements is filled only for enum-valued data objects and stays null for
            // every other value type.
            var enumValue = DataObject.ValueAbstract as DataObjectValueEnum;
            if (enumValue != null)
            {
                ValueListElements = enumValue.SelectableValueList.SelectableItems.ToList();
            }

            // Sets the name now and again on every language change, raising PropertyChanged only
            // when the text differs.
            UpdateSoftwareText();
        }

        public List<SelectableValueListItem> ValueListElements { get; }

        public void Dispose()
        {
            LocalizationService.Instance.LanguageChanged -= TextProviderOnLangIdChanged;
            DataPoints.CollectionChanged -= DataPointsOnCollectionChanged;
            DataPoints.Clear();
        }

        public event EventHandler<DataPointEventArgs> DataPointsUpdated;

        private void DataPointsOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            UpdateDataPointsCount();
        }

        private void TextProviderOnLangIdChanged(object sender, EventArgs eventArgs)
        {
            UpdateSoftwareText();
        }

        private void UpdateSoftwareText()
        {
            Name = LocalizationService.Instance.GetDataObjectText(DataObject.ID, TextType.Text, _alternativeTextType, null);
        }

        public DataObjectType DataObjectType => DataObject.DataObjectType;
        public ushort DataObjectId => DataObjectHelper.GetDataObjectId(DataObject.ID);
        public DataObjectRenlanix DataObject { get; }

        public string Name
        {
            get => _name;
            set
            {
                if (value == _name) return;
                _name = value;
                RaisePropertyChanged();
            }
        }

        public string Identifier => DataObject.ID;


        public void AddDataPoint(DataPoint dataPoint)
        {
            DEBUG.WriteLine("PDM: Add Data Point " + Identifier + " : " + dataPoint.UiValueString);

            // The first point also seeds DummyPoint as a copy of its timestamp, status and value,
            // so Update has a placeholder to move.
            if (DummyPoint == null)
            {
                AddDummyPoint(dataPoint);
            }

            // The point is not visible in DataPoints until the next Update, and DataPointsCount is
            // not recomputed here.
            _newDataPoints.Add(dataPoint);
        }

        public void AddDummyPoint(DataPoint dataPoint, DateTime? timestamp = null)
        {
            // A second placeholder is rejected; ClearDataPoints sets DummyPoint back to null so
            // one can be added again.
            if (DummyPoint != null)
            {
                throw new InvalidOperationException("Dummypoint already added");
            }
            var newTimestamp = dataPoint.Timestamp;
            if (timestamp.HasValue)
                newTimestamp = timestamp.Value;

            DummyPoint = new DataPoint(dataPoint.DataObject)
            {
                Timestamp = newTimestamp,
                Status = dataPoint.Status,
                DetailedStatus = dataPoint.DetailedStatus,
                ValueString = dataPoint.ValueString,
            };
        }

        public void Suspend()
        {
            _suspended = true;
        }

        public void Resume()
        {
            _suspended = false;
        }

        /// <summary>
        /// dummyPointTimestamp is where the placeholder should sit, and growByPointTimestamp is
        /// where the grow-by point goes.
        /// </summary>
        public void Update(DateTime dummyPointTimestamp, DateTime growByPointTimestamp)
        {
            DEBUG.WriteLine("PDM: Update " + Identifier);

            if (_suspended)
            {
                return;
            }

            // Queued or committed points always come with a placeholder, so having points without
            // one is treated as a broken state.
            if (DummyPoint == null && _newDataPoints.Any())
            {
                throw new InvalidOperationException("DummyPoint null but NewDataPoints > 0");
            }

            if (DummyPoint == null && DataPoints.Any())
            {
                throw new InvalidOperationException("DummyPoint null but DataPoints > 0");
            }

            if (DummyPoint == null)
                return;

            var dataPoints = new List<DataPoint>();
            var derivatedDataPoints = new List<DataPoint>();
            // Drains the whole queue into a local batch so the rest of the method works on a fixed
            // set.
            while (_newDataPoints.Any())
            {
                dataPoints.Add(_newDataPoints.Take());
            }

            int removeCount = 0;

            if (dataPoints.Any())
            {
                dataPoints = dataPoints.OrderBy(s => s.Timestamp).ToList();

                if (DataPoints.Any())
                {
                    var needReOrder = false;
                    // Committed points newer than the earliest new point are popped back into the
                    // batch. For example, committed 10, 20, 30 with new 15, 25 pops 30 and then
                    // 20, stops at 10 and re-sorts to 15, 20, 25, 30 with removeCount 2.
                    while (DataPoints.Any() && DataPoints.Last().Timestamp > dataPoints.First().Timestamp)
                    {
                        DEBUG.WriteLine("PDM: WARNING ReOrder " + Identifier); // need ReOrder if there was time reset somewhere between
                        var lastPoint = DataPoints.Last();
                        DataPoints.Remove(lastPoint);
                        dataPoints.Add(lastPoint);
                        needReOrder = true;
                        removeCount++;
                    }
                    
                    if (needReOrder)
                        dataPoints = dataPoints.OrderBy(s => s.Timestamp).ToList();
                }

                // Re-added points go back in through AddRange, so the event's AddedPoints includes
                // them alongside the RemoveCount.
                DataPoints.AddRange(dataPoints);
            }

            DummyPoint.Timestamp = dummyPointTimestamp;
            _growByPoint = new DataPoint(DummyPoint.DataObject) { Timestamp = growByPointTimestamp };

            // The placeholder may not sit before the last real point. With dummy 100, grow-by 105
            // and last point 120, dummy becomes 120 and grow-by 125, which keeps their gap.
            if (DataPoints.Any() && DummyPoint.Timestamp < DataPoints.Last().Timestamp)
            {
                DEBUG.WriteLine("PDM: ERROR ReOrder " + Identifier); // need ReOrder if there was time reset somewhere between
                DummyPoint.Timestamp = DataPoints.Last().Timestamp;
                var delta = growByPointTimestamp - dummyPointTimestamp;
                _growByPoint.Timestamp = DummyPoint.Timestamp.Add(delta);
            }

            // After the sort, the last point in the batch is the newest, so the placeholder shows
            // its value and status.
            if (dataPoints.Any())
            {
                var lastPoint = dataPoints.Last();
                DummyPoint.ValueString = lastPoint.ValueString;
                DummyPoint.Status = lastPoint.Status;
                DummyPoint.DetailedStatus = lastPoint.DetailedStatus;
                DummyPoint.UpdateUiValueString();
            }

            // Listeners get the added points, the number of committed points removed before
            // re-adding, and both helper points.
            InvokeDataPointsUpdated(new DataPointEventArgs
            {
                AddedPoints = dataPoints,
                DummyPoint = DummyPoint,
                GrowByPoint = _growByPoint,
                RemoveCount = removeCount,
                AddedDerivationPoints = derivatedDataPoints
            });
        }

        public void UpdateDataPointsCount()
        {
            // Counts queued points as well as committed ones, so the total includes data not yet
            // shown.
            DataPointsCount = DataPoints.Count + _newDataPoints.Count;
        }

        public void ClearDataPoints()
        {
            // The queue is emptied before DummyPoint is nulled, so a later Update returns quietly
            // instead of throwing.
            ResetQueue();
            DataPoints.Clear();
            DummyPoint = null;
        }

        public void ResetQueue()
        {
            while (_newDataPoints.Any())
            {
                _newDataPoints.Take();
            }
        }

        public int DataPointsCount
        {
            get { return _dataPointsCount; }
            private set
            {
                if (value == _dataPointsCount) return;
                _dataPointsCount = value;
                RaisePropertyChanged();
            }
        }

        public ObservableCollectionEx<DataPoint> DataPoints { get; }

        public DataPoint DummyPoint { get; private set; }

        /// <summary>
        /// Protected and virtual so derived classes can change or extend how the event is raised.
        /// </summary>
        protected virtual void InvokeDataPointsUpdated(DataPointEventArgs e)
        {
            DataPointsUpdated?.Invoke(this, e);
        }
    }
}
