/*
 * Ties a SciChart vertical line annotation to a Marker in both directions. Selecting, deselecting
 * or dragging the line on the chart writes the marker's IsSelected and X. A change to the marker's
 * X or IsSelected is copied back onto the line through its PropertyChanged. The label text is
 * bound to the marker's Counter, and the label's mouse events are re-raised on the annotation.
 * Dispose must be called to detach the marker subscription and the label binding, because the
 * marker's event otherwise keeps a reference to the annotation.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.Events;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main
{
    public class CustomVerticalLineAnnotation : VerticalLineAnnotation
    {
        /// <summary>
        /// Owned by this annotation and placed in AnnotationLabels, so it is drawn with the line
        /// and only this instance handles its mouse events.
        /// </summary>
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
            // The binding source is the marker itself, so a Counter change updates the label
            // without MarkerOnPropertyChanged.
            _label.SetBinding(AnnotationLabel.TextProperty, new System.Windows.Data.Binding(nameof(Marker.Counter)) { Source = marker });
            _label.MouseDown += OnLabelOnMouseDown;
            _label.MouseUp += OnLabelOnMouseUp;
            _label.MouseMove += OnLabelOnMouseMove;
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
            _label.MouseDown -= OnLabelOnMouseDown;
            _label.MouseUp -= OnLabelOnMouseUp;
            _label.MouseMove -= OnLabelOnMouseMove;
            BindingOperations.ClearBinding(_label, AnnotationLabel.TextProperty);
        }

        public Marker Marker { get; }

        private void OnLabelOnMouseMove(object b, MouseEventArgs args)
        {
            // Passes the label's routed event args on to the annotation, so its own mouse handling
            // treats input on the label like input on the line.
            RaiseEvent(args);
        }

        private void OnLabelOnMouseUp(object b, MouseButtonEventArgs args)
        {
            RaiseEvent(args);
        }

        private void OnLabelOnMouseDown(object b, MouseButtonEventArgs args)
        {
            RaiseEvent(args);
        }

        private void OnUnselected(object sender, EventArgs eventArgs)
        {
            Marker.IsSelected = false;
        }

        private void OnSelected(object sender, EventArgs eventArgs)
        {
            Marker.IsSelected = true;
        }

        private void OnDragDelta(object sender, AnnotationDragDeltaEventArgs annotationDragDeltaEventArgs)
        {
            // The cast requires a DateTime x-axis. Marker.X raises PropertyChanged, which assigns
            // the same value back to X1; the marker's setter ignores equal values, so the round
            // trip stops after one pass.
            Marker.X = (DateTime)X1;
        }

        private void OnDragEnded(object sender, EventArgs eventArgs)
        {
            // Writes the final drop position, so the marker ends exactly where the line was
            // released, even if the last delta came earlier.
            Marker.X = (DateTime)X1;
        }

        private void MarkerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Compares against names resolved from the lambdas rather than string literals. Any
            // other Marker property change is ignored here.
            if (e.PropertyName == PropertyNameHelper.GetPropertyName(Marker, s => s.X))
            {
                X1 = Marker.X;
            }
            else if (e.PropertyName == PropertyNameHelper.GetPropertyName(Marker, s => s.IsSelected))
            {
                IsSelected = Marker.IsSelected;
            }
        }

        /// <summary>
        /// Read-only pass-through to the marker's number. It raises no change notification of its
        /// own.
        /// </summary>
        public int Counter => Marker.Counter;
    }
}
