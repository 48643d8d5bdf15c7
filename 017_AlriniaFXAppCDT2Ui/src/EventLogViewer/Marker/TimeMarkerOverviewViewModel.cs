/*
 * View model for the marker list. It keeps Markers, a collection sorted by X, in step with marker
 * messages sent on the default messenger under the token given at construction, and mirrors the
 * collection's size in MarkerCount. Removal goes through the same channel: RemoveMarkerCommand and
 * RemoveAllMarkers only send Delete messages, and the list changes when the messenger delivers
 * those messages to this class's own handler. Editing opens a modal position dialog bounded by the
 * min and max dates and writes the chosen time to the marker. Dispose must be called to unregister
 * from the messenger and detach the collection handler.
 */
namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Marker
{
	using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
	using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
	using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;
	using GalaSoft.MvvmLight;
	using GalaSoft.MvvmLight.CommandWpf;
	using GalaSoft.MvvmLight.Messaging;
	using System;
	using System.Collections.Specialized;
	using System.Linq;

	public class TimeMarkerOverviewViewModel : ViewModelBase, IDisposable, IDisposeOnHide
	{
		private readonly DateTime _startDateLimit;
		private readonly DateTime _endDateLimit;
		private readonly object _messageToken;
		private int _markerCount;
		private TimeMarker _marker1;
		private TimeMarker _marker2;

		/// <summary>
		/// Returns false through IDisposeOnHide, so hiding the window is not a reason to dispose
		/// this view model and Dispose stays the owner's call.
		/// </summary>
		public bool DisposeOnHide => false;

		public ObservableCollectionEx<TimeMarker> Markers { get; }

		public int MarkerCount
		{
			get
			{
				return this._markerCount;
			}

			set
			{
				if (value == this._markerCount)
				{
					return;
				}

				this._markerCount = value;
				this.RaisePropertyChanged(nameof(this.MarkerCount));
			}
		}

		public TimeMarker Marker1
		{
			get
			{
				return this._marker1;
			}

			set
			{
				if (value == this._marker1)
				{
					return;
				}

				this._marker1 = value;
				this.RaisePropertyChanged(nameof(this.Marker1));
			}
		}

		public TimeMarker Marker2
		{
			get
			{
				return this._marker2;
			}

			set
			{
				if (value == this._marker2)
				{
					return;
				}

				this._marker2 = value;
				this.RaisePropertyChanged(nameof(this.Marker2));
			}
		}

		public RelayCommand<TimeMarker> RemoveMarkerCommand { get; }

		public RelayCommand<TimeMarker> EditMarkerCommand { get; }

		/// <summary>
		/// minDate and maxDate only bound the edit dialog. messageToken scopes both the
		/// registration and the Delete messages this class sends, so marker messages sent before
		/// construction are not seen.
		/// </summary>
		public TimeMarkerOverviewViewModel(DateTime minDate, DateTime maxDate, object messageToken)
		{
			this._startDateLimit = minDate;
			this._endDateLimit = maxDate;
			this._messageToken = messageToken;
			this.RemoveMarkerCommand = new RelayCommand<TimeMarker>(this.RemoveMarker);
			this.EditMarkerCommand = new RelayCommand<TimeMarker>(this.EditMarker);

			this.Markers = new ObservableCollectionEx<TimeMarker>();
			this.Markers.CollectionChanged += this.Markers_CollectionChanged;

			Messenger.Default.Register<EventLogViewerMessageMarkerChanged>(this, messageToken, this.EventLogViewerMessageMarkerChanged);
		}

		public void Dispose()
		{
			Messenger.Default.Unregister<EventLogViewerMessageMarkerChanged>(this, this._messageToken, this.EventLogViewerMessageMarkerChanged);
			this.Markers.CollectionChanged -= this.Markers_CollectionChanged;
		}

		public void RemoveAllMarkers()
		{
			// ToList takes a snapshot first. Messenger.Send runs the handlers synchronously, so
			// the Delete handler can remove items from Markers while this loop is still running,
			// which would break a foreach over the live collection.
			foreach (var marker in this.Markers.ToList())
			{
				this.RemoveMarker(marker);
			}
		}

		private void EditMarker(TimeMarker marker)
		{
			// The dialog opens at the marker's current time. The marker moves only if the modal
			// window reports acceptance, and that move raises PositionChanged on the marker.
			var viewModel = new TimeMarkerPositionDialogViewModel(marker.X, this._startDateLimit, this._endDateLimit);
			var window = new TimeMarkerPositionDialog();
			if (WindowHelper.ShowWindowModal(EventLogViewerViewModel.MainView, window, viewModel, ""))
			{
				marker.X = viewModel.SelectedDateTime;
			}
		}

		private void RemoveMarker(TimeMarker marker)
		{
			// The list is not touched here. It changes only when the Delete message comes back to
			// the handler below with a marker that Remove can find.
			Messenger.Default.Send(new EventLogViewerMessageMarkerChanged(marker.Counter, marker.X, Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main.EventLogViewerMessageMarkerChanged.MarkerStates.Delete), this._messageToken);
		}

		private void EventLogViewerMessageMarkerChanged(EventLogViewerMessageMarkerChanged msg)
		{
			// Add and Delete change membership, and Change only re-sorts because a moved marker
			// keeps its old place until sorted. Select and Unselect leave the list alone, and any
			// other state throws.
			switch (msg.MarkerState)
			{
				case Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main.EventLogViewerMessageMarkerChanged.MarkerStates.Add:
					// Duplicates are not checked, so a second Add of the same marker puts it in
					// the list twice.
					this.Markers.Add(msg.LastUpdatedMarker);
					this.OrderList();
					break;

				case Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main.EventLogViewerMessageMarkerChanged.MarkerStates.Change:
					this.OrderList();
					break;

				case Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main.EventLogViewerMessageMarkerChanged.MarkerStates.Delete:
					// Remove returns false and changes nothing when the marker is absent; the
					// re-sort still runs.
					this.Markers.Remove(msg.LastUpdatedMarker);
					this.OrderList();
					break;

				case Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main.EventLogViewerMessageMarkerChanged.MarkerStates.Select:
				case Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main.EventLogViewerMessageMarkerChanged.MarkerStates.Unselect:
					break;

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private void Markers_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// The MarkerCount setter ignores equal values, so collection changes that leave the
			// count the same raise no PropertyChanged.
			this.MarkerCount = this.Markers.Count;
		}

		private void OrderList()
		{
			// The query is materialised with ToList before the contents are replaced, since it
			// reads Markers itself. OrderBy is stable, so markers at equal times keep their order.
			// For example, markers at t=5, t=2 and t=3 become 2, 3, 5.
			this.Markers.ClearAndAddRange(this.Markers.OrderBy(s => s.X).ToList());
		}
	}
}
