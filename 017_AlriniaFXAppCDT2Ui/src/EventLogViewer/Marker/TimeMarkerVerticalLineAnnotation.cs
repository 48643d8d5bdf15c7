/*
 * SciChart vertical line annotation that shows one TimeMarker on the chart and keeps the two in
 * step in both directions. Dragging the line writes its X1 back to the marker, and changes to the
 * marker's X or IsSelected are copied onto the line. Selecting or unselecting the line updates the
 * marker's flag and swaps the optional label between the selected and normal styles, unless the
 * static IgnoreSelectedEvents switch is on. Mouse events on the label are re-raised on the line
 * itself.
 */
using System.Windows;
using System.Windows.Input;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Marker
{
	using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;
	using SciChart.Charting.Visuals.Annotations;
	using System;
	using System.ComponentModel;
	using Alrinia.Client.Modules.Utils.Common.Logic.Helper;

	public class TimeMarkerVerticalLineAnnotation : VerticalLineAnnotation
	{
		/// <summary>
		/// Null when the annotation was built without a label, which is why the selection handlers
		/// check it.
		/// </summary>
		private readonly AnnotationLabel _label;

		/// <summary>
		/// Static, so one setting mutes the selection handlers of every instance at once. While
		/// true, line selection no longer reaches the marker or the label style.
		/// </summary>
		public static bool IgnoreSelectedEvents { get; set; }

		public TimeMarker Marker { get; }

		public int Counter => this.Marker.Counter;

		/// <summary>
		/// A draggable vertical line at the marker's time on the given Y axis, kept in step with
		/// the marker both ways. With showLabel set the line carries a label with the marker's
		/// number; clicking or dragging the label acts on the line.
		/// </summary>
		public TimeMarkerVerticalLineAnnotation(TimeMarker marker, string yAxisId, bool showLabel)
		{
			this.Marker = marker;
			this.YAxisId = yAxisId;
			this.X1 = marker.X;
			this.IsEditable = true;
			// Copied before the Selected and Unselected handlers are attached at the end of the
			// constructor, so this initial state does not echo back to the marker.
			this.IsSelected = marker.IsSelected;

			if (showLabel)
			{
				this._label = new AnnotationLabel
				{
					Style = EventLogViewerViewModel.GetRessource(marker.IsSelected ? "MarkerSelectedLabelStyle" : "MarkerLabelStyle") as Style
				};
				// Bound to Counter, so the label text follows the marker when it is renumbered.
				this._label.SetBinding(AnnotationLabel.TextProperty, new System.Windows.Data.Binding(nameof(TimeMarker.Counter)) { Source = marker });
				this._label.MouseDown += ForwardMouseButtonDown;
				this._label.MouseUp += ForwardMouseButtonUp;
				this._label.MouseMove += ForwardMouseMove;
				this.AnnotationLabels.Add(this._label);
			}

			this.Selected += OnSelected;
			this.Unselected += OnUnselected;
			this.DragDelta += OnDragDelta;
			this.DragEnded += OnDragEnded;
			// The marker's PropertyChanged drives the reverse direction, from model to line.
			this.Marker.PropertyChanged += MarkerOnPropertyChanged;
		}

		private void OnUnselected(object sender, EventArgs eventArgs)
		{
			if (IgnoreSelectedEvents)
			{
				return;
			}

			// The marker raises PropertyChanged, and MarkerOnPropertyChanged copies the value back
			// onto the line, which already holds it. The TimeMarker setter ignores equal values,
			// so the round trip stops after one pass.
			this.Marker.IsSelected = false;
			if (this._label != null)
			{
				this._label.Style = EventLogViewerViewModel.GetRessource("MarkerLabelStyle") as Style;
			}
		}

		private void OnSelected(object sender, EventArgs eventArgs)
		{
			if (IgnoreSelectedEvents)
			{
				return;
			}

			this.Marker.IsSelected = true;
			if (this._label != null)
			{
				this._label.Style = EventLogViewerViewModel.GetRessource("MarkerSelectedLabelStyle") as Style;
			}
		}

		private void OnDragDelta(object sender, SciChart.Charting.Visuals.Events.AnnotationDragDeltaEventArgs annotationDragDeltaEventArgs)
		{
			// Runs on every drag step, so the marker and its PositionChanged listeners follow the
			// line live. X1 was set from a DateTime, and this cast relies on the drag keeping that
			// type.
			this.Marker.X = (DateTime)this.X1;
		}

		private void OnDragEnded(object sender, EventArgs eventArgs)
		{
			// Writes the final position once more. If it equals the last drag value, the
			// TimeMarker setter ignores it and no event fires.
			this.Marker.X = (DateTime)this.X1;
		}

		private void MarkerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// When a drag wrote X, X1 already holds this value; otherwise the line moves to the
			// marker's new time.
			if (e.PropertyName == PropertyNameHelper.GetPropertyName(this.Marker, s => s.X))
			{
				this.X1 = this.Marker.X;
				return;
			}

			if (e.PropertyName == PropertyNameHelper.GetPropertyName(this.Marker, s => s.IsSelected))
			{
				this.IsSelected = this.Marker.IsSelected;
			}
		}

		private void ForwardMouseButtonDown(object sender, MouseButtonEventArgs args)
		{
			// Re-raising the label's mouse arguments on the annotation lets the line's own click
			// and drag handling run when the user grabs the label.
			this.RaiseEvent(args);
		}

		private void ForwardMouseButtonUp(object sender, MouseButtonEventArgs args)
		{
			this.RaiseEvent(args);
		}

		private void ForwardMouseMove(object sender, MouseEventArgs args)
		{
			// Moves are forwarded too, so a drag that starts on the label keeps moving the line.
			this.RaiseEvent(args);
		}
	}
}
