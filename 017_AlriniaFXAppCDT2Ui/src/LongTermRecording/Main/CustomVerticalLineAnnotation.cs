/*
 * Ties a SciChart vertical line annotation to a Marker in both directions. Dragging or selecting
 * the line writes its time and selection into the marker, and the marker's property changes move
 * or reselect the line. A label bound to the marker's counter passes its mouse events on to the
 * line. Dispose removes every subscription and the label binding. Call it before the line is
 * dropped, because while the marker's PropertyChanged still holds the handler, the marker keeps
 * the line reachable.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;
using SciChart.Charting.Visuals.Annotations;
using ComponentModel = System.ComponentModel;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main
{
    public class CustomVerticalLineAnnotation : VerticalLineAnnotation
    {
        private readonly AnnotationLabel _label;

        /// <summary>
        /// A draggable vertical line at the marker's time, kept in step with the marker both ways.
        /// Its label shows the marker's number; clicking or dragging the label acts on the line.
        /// </summary>
        public CustomVerticalLineAnnotation(Marker marker)
        {
            Marker = marker;
            X1 = marker.X;
            IsEditable = true;
            IsSelected = marker.IsSelected;

            _label = new AnnotationLabel();
            // The binding takes the marker itself as its source rather than the data context, so
            // the label follows Counter even when the annotation has no DataContext.
            _label.SetBinding(AnnotationLabel.TextProperty, new System.Windows.Data.Binding(nameof(Marker.Counter)) { Source = marker });
            _label.MouseDown += LabelOnMouseDown;
            _label.MouseUp += LabelOnMouseUp;
            _label.MouseMove += LabelOnMouseMove;
            AnnotationLabels.Add(_label);

            Selected += OnSelected;
            Unselected += OnUnselected;
            DragDelta += OnDragDelta;
            DragEnded += OnDragEnded;
            Marker.PropertyChanged += MarkerOnPropertyChanged;
        }

        /// <summary>
        /// Detaches the line from its marker and label; the marker keeps no reference to it.
        /// </summary>
        public void Dispose()
        {
            Marker.PropertyChanged -= MarkerOnPropertyChanged;
            Selected -= OnSelected;
            Unselected -= OnUnselected;
            DragDelta -= OnDragDelta;
            DragEnded -= OnDragEnded;
            _label.MouseDown -= LabelOnMouseDown;
            _label.MouseUp -= LabelOnMouseUp;
            _label.MouseMove -= LabelOnMouseMove;
            BindingOperations.ClearBinding(_label, AnnotationLabel.TextProperty);
        }

        private void LabelOnMouseMove(object sender, MouseEventArgs e)
        {
            // Re-raising the same event args on the annotation lets its own press, move and
            // release handling run for input that landed on the label.
            RaiseEvent(e);
        }

        private void LabelOnMouseUp(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(e);
        }

        private void LabelOnMouseDown(object sender, MouseButtonEventArgs e)
        {
            RaiseEvent(e);
        }

        private void OnUnselected(object sender, EventArgs eventArgs)
        {
            // Setting the marker raises MarkerOnPropertyChanged, which assigns the same IsSelected
            // back to the line; the line does not loop because the marker's setter ignores equal
            // values.
            Marker.IsSelected = false;
        }

        private void OnSelected(object sender, EventArgs eventArgs)
        {
            Marker.IsSelected = true;
        }

        private void OnDragDelta(object sender, SciChart.Charting.Visuals.Events.AnnotationDragDeltaEventArgs annotationDragDeltaEventArgs)
        {
            // The cast expects X1 to hold a DateTime, as it does after being set from marker.X.
            // Writing the marker raises its PropertyChanged, which sets X1 to the same value, and
            // the marker's equality check ends that round trip.
            Marker.X = (DateTime)X1;
        }

        private void OnDragEnded(object sender, EventArgs eventArgs)
        {
            // Writes the final position once more; if it equals the value already set while
            // dragging, the marker's setter returns without raising any event.
            Marker.X = (DateTime)X1;
        }

        public Marker Marker { get; }

        private void MarkerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are resolved from expressions rather than string literals. A change
            // of X moves the line, IsSelected reselects it, and any other property, such as
            // Counter, is ignored here because the label binding already covers it.
            if (e.PropertyName == PropertyNameHelper.GetPropertyName(Marker, s => s.X))
            {
                X1 = Marker.X;
                return;
            }

            if(e.PropertyName == PropertyNameHelper.GetPropertyName(Marker, s => s.IsSelected))
            {
                IsSelected = Marker.IsSelected;
            }
        }

        public int Counter => Marker.Counter;
    }
}
