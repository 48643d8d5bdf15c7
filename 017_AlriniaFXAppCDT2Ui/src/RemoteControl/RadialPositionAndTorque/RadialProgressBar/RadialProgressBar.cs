/*
 * Draws a WPF arc gauge: a background arc spanning Min to Max, a value arc from ProgressOrigin to
 * the clamped Value, blurred copies of both for a glow, and tick marks with labels on a canvas.
 * The template supplies named path figures, arc segments, blur elements, a canvas and a root grid,
 * which OnApplyTemplate looks up before hooking the grid's SizeChanged event. Each size change
 * runs Recalc, which sizes and places both arcs, then calls UpdateValue to place the value arc's
 * end and UpdateTicks to rebuild the ticks. Property callbacks act only once the control is
 * loaded, and most also need Min and Max set and different. All angles go through
 * CalculateEndpoint, where 0 degrees points straight up and positive angles run clockwise unless
 * InvertedDirection mirrors them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.RadialPositionAndTorque.RadialProgressBar
{
    /// <summary>
    /// Implements INotifyPropertyChanged alongside its dependency properties; only the MiddlePoint
    /// setter raises PropertyChanged.
    /// </summary>
    public class RadialProgressBar : Control, INotifyPropertyChanged
    {
        /// <summary>
        /// Min and Max are nullable; a null on either, or Min equal to Max, makes every redraw path
        /// return early, so the last drawn geometry stays on screen. A change reruns Recalc once
        /// the control is loaded.
        /// </summary>
        public static readonly DependencyProperty MinProperty = DependencyProperty.Register("Min", typeof(decimal?), typeof(RadialProgressBar), new PropertyMetadata(0m, OnMinOrMaxChanged));

        public static readonly DependencyProperty MaxProperty = DependencyProperty.Register("Max", typeof(decimal?), typeof(RadialProgressBar), new PropertyMetadata(100m, OnMinOrMaxChanged));

        /// <summary>
        /// A Value change only moves the value arc's end through UpdateValue; values outside
        /// Min..Max are clamped when drawn, and a null Value leaves the arc as it is.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(decimal?), typeof(RadialProgressBar), new PropertyMetadata(50m, OnValueChanged));

        /// <summary>
        /// Point on the scale where the value arc starts; with Min -100, Max 100 and origin 0 the
        /// value arc grows from the middle of the sweep in either direction. A null origin stops
        /// both Recalc and UpdateValue.
        /// </summary>
        public static readonly DependencyProperty ProgressOriginProperty = DependencyProperty.Register("ProgressOrigin", typeof(decimal?), typeof(RadialProgressBar), new PropertyMetadata(0m, OnPropertiesChanged));

        /// <summary>
        /// Has no default metadata and is only written by UpdateValue: the distance of the clamped
        /// value from ProgressOrigin as a percentage of the whole range, never negative.
        /// </summary>
        public static readonly DependencyProperty PercentageValueProperty = DependencyProperty.Register("PercentageValue", typeof(decimal), typeof(RadialProgressBar));

        /// <summary>
        /// Recalc subtracts half of this from half the width, so the stroke's outer edge touches
        /// the bounds; ticks start at the stroke's inner or outer edge.
        /// </summary>
        public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register("StrokeThickness", typeof(double), typeof(RadialProgressBar), new PropertyMetadata((double)10, OnPropertiesChanged));

        /// <summary>
        /// Tick appearance and placement properties all rebuild the ticks through OnTickDataChanged
        /// rather than recalculating the arcs.
        /// </summary>
        public static readonly DependencyProperty TickStrokeThicknessProperty = DependencyProperty.Register("TickStrokeThickness", typeof(double), typeof(RadialProgressBar), new PropertyMetadata((double)2, OnTickDataChanged));

        public static readonly DependencyProperty ShowTickLabelsProperty = DependencyProperty.Register("ShowTickLabels", typeof(bool), typeof(RadialProgressBar), new PropertyMetadata(true, OnTickDataChanged));

        /// <summary>
        /// Degrees, clockwise from straight up, where Min sits; BaseRotation is added to it in
        /// every angle computation, and both are negated when InvertedDirection is set.
        /// </summary>
        public static readonly DependencyProperty AngleOffsetProperty = DependencyProperty.Register("AngleOffset", typeof(decimal), typeof(RadialProgressBar), new PropertyMetadata(0m, OnPropertiesChanged));

        /// <summary>
        /// Total sweep in degrees from Min to Max; 180 gives a half circle, and any sweep over 180
        /// needs the large-arc flag on the background arc.
        /// </summary>
        public static readonly DependencyProperty AngleProperty = DependencyProperty.Register("Angle", typeof(decimal), typeof(RadialProgressBar), new PropertyMetadata(180m, OnPropertiesChanged));

        public static readonly DependencyProperty BaseRotationProperty = DependencyProperty.Register("BaseRotation", typeof(decimal), typeof(RadialProgressBar), new PropertyMetadata(0m, OnPropertiesChanged));

        /// <summary>
        /// Mirrors every angle so the gauge grows counterclockwise; the sweep directions of all arc
        /// segments are flipped to match.
        /// </summary>
        public static readonly DependencyProperty InvertedDirectionProperty = DependencyProperty.Register("InvertedDirection", typeof(bool), typeof(RadialProgressBar), new PropertyMetadata(false, OnPropertiesChanged));

        public static readonly DependencyProperty TicksInsideProperty = DependencyProperty.Register("TicksInside", typeof(bool), typeof(RadialProgressBar), new PropertyMetadata(false, OnTickDataChanged));

        /// <summary>
        /// With a unit set, true appends the unit only to labels whose tick equals Min or Max.
        /// </summary>
        public static readonly DependencyProperty ShowUnitMinMaxTickOnlyProperty = DependencyProperty.Register("ShowUnitMinMaxTickOnly", typeof(bool), typeof(RadialProgressBar), new PropertyMetadata(false, OnTickDataChanged));

        public static readonly DependencyProperty HorizontalTickLabelsProperty = DependencyProperty.Register("HorizontalTickLabels", typeof(bool), typeof(RadialProgressBar), new PropertyMetadata(false, OnTickDataChanged));

        public static readonly DependencyProperty ValueBrushProperty = DependencyProperty.Register("ValueBrush", typeof(Brush), typeof(RadialProgressBar), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0, 0, 0))));

        public static readonly DependencyProperty ValueGlowBrushProperty = DependencyProperty.Register("ValueGlowBrush", typeof(Brush), typeof(RadialProgressBar), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0, 0, 0))));

        public static readonly DependencyProperty BackgroundBrushProperty = DependencyProperty.Register("BackgroundBrush", typeof(Brush), typeof(RadialProgressBar), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(200, 200, 200))));

        public static readonly DependencyProperty BackgroundGlowBrushProperty = DependencyProperty.Register("BackgroundGlowBrush", typeof(Brush), typeof(RadialProgressBar), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(200, 200, 200))));

        /// <summary>
        /// Registered without a change callback, so setting it triggers no redraw from this class.
        /// </summary>
        public static readonly DependencyProperty GlowProperty = DependencyProperty.Register("Glow", typeof(bool), typeof(RadialProgressBar), new PropertyMetadata(false));

        public static readonly DependencyProperty TickBrushProperty = DependencyProperty.Register("TickBrush", typeof(Brush), typeof(RadialProgressBar), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0, 0, 0)), OnTickDataChanged));

        /// <summary>
        /// Ticks listed in SpecialTickData use SpecialTickBrush and SpecialTickForeground in place
        /// of TickBrush and TickForeground.
        /// </summary>
        public static readonly DependencyProperty SpecialTickBrushProperty = DependencyProperty.Register("SpecialTickBrush", typeof(Brush), typeof(RadialProgressBar), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(255, 0, 0)), OnTickDataChanged));

        public static readonly DependencyProperty SpecialTickForegroundProperty = DependencyProperty.Register("SpecialTickForeground", typeof(Brush), typeof(RadialProgressBar), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(255, 0, 0))));

        public static readonly DependencyProperty TickForegroundProperty = DependencyProperty.Register("TickForeground", typeof(Brush), typeof(RadialProgressBar), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0, 0, 0))));

        /// <summary>
        /// Comma-separated tick values parsed with the invariant culture, so the decimal separator
        /// is a period, as in "0,25.5,50"; the empty default draws no ticks.
        /// </summary>
        public static readonly DependencyProperty TickDataProperty = DependencyProperty.Register("TickData", typeof(string), typeof(RadialProgressBar), new PropertyMetadata("", OnTickDataChanged));

        public static readonly DependencyProperty SpecialTickDataProperty = DependencyProperty.Register("SpecialTickData", typeof(string), typeof(RadialProgressBar), new PropertyMetadata("", OnTickDataChanged));

        /// <summary>
        /// Every tick line and label this class put on the canvas, so UpdateTicks removes exactly
        /// those and leaves the template's own canvas children alone.
        /// </summary>
        private readonly List<FrameworkElement> _frameworkElements = new List<FrameworkElement>();

        public static readonly DependencyProperty TickLabelUnitProperty = DependencyProperty.Register("TickLabelUnit", typeof(string), typeof(RadialProgressBar), new PropertyMetadata("", OnTickDataChanged));

        /// <summary>
        /// Centre of the gauge, written by Recalc; also raises PropertyChanged through its setter.
        /// </summary>
        public static readonly DependencyProperty MiddlePointProperty = DependencyProperty.Register("MiddlePoint", typeof(Point), typeof(RadialProgressBar), new PropertyMetadata(new Point(0, 0)));

        /// <summary>
        /// Written by Recalc as twice the radius plus the stroke, which equals the width it was
        /// given: width 200 and stroke 10 give radius 95 and diameter 200.
        /// </summary>
        public static readonly DependencyProperty DiameterProperty = DependencyProperty.Register("Diameter", typeof(double), typeof(RadialProgressBar), new PropertyMetadata((double)0));

        /// <summary>
        /// Blur radius applied to all four glow elements when it changes after load.
        /// </summary>
        public static readonly DependencyProperty GlowRadiusProperty = DependencyProperty.Register("GlowRadius", typeof(double), typeof(RadialProgressBar), new PropertyMetadata(15.0, OnGlowValueChanged));

        /// <summary>
        /// When true, labels whose rotation would exceed ±90 degrees are turned a further 180
        /// degrees so they read upright.
        /// </summary>
        public static readonly DependencyProperty RotateUpsideDownLabelsProperty = DependencyProperty.Register("RotateUpsideDownLabels", typeof(bool), typeof(RadialProgressBar), new PropertyMetadata(false, OnTickDataChanged));

        /// <summary>
        /// Gap between the outer end of a tick and its label, added along the radius.
        /// </summary>
        public static readonly DependencyProperty TickLabelMarginProperty = DependencyProperty.Register("TickLabelMargin", typeof(double), typeof(RadialProgressBar), new PropertyMetadata(0.0, OnTickDataChanged));

        /// <summary>
        /// Gap between the stroke edge and the start of a tick.
        /// </summary>
        public static readonly DependencyProperty TickMarginProperty = DependencyProperty.Register("TickMargin", typeof(double), typeof(RadialProgressBar), new PropertyMetadata(1.0, OnTickDataChanged));

        public static readonly DependencyProperty TickLengthProperty = DependencyProperty.Register("TickLength", typeof(double), typeof(RadialProgressBar), new PropertyMetadata(10.0, OnTickDataChanged));

        /// <summary>
        /// Also sets the outer Margin reserved for labels, through UpdateMargin.
        /// </summary>
        public static readonly DependencyProperty TickLabelFontSizeProperty = DependencyProperty.Register(
            "TickLabelFontSize", typeof(double), typeof(RadialProgressBar), new PropertyMetadata(12.0, OnTickDataChanged));

        /// <summary>
        /// Centre-line radius of the stroke, set by Recalc and read by AddTicks; it is 0 until the
        /// first Recalc.
        /// </summary>
        private double _radius;

        /// <summary>
        /// Template canvas that holds the tick lines and labels.
        /// </summary>
        private Canvas _canvas;

        /// <summary>
        /// Value arc geometry: Recalc sets the start point and size, UpdateValue the end point,
        /// large-arc flag and sweep.
        /// </summary>
        private PathFigure _valuePathGeometry;

        private ArcSegment _valueSegment;

        /// <summary>
        /// Glow targets for the value arc; UpdateGlowValue gives each a fresh BlurEffect.
        /// </summary>
        private Ellipse _blurValueEllipse;

        private Path _blurValuePath;

        private PathFigure _blurValuePathGeometry;

        private ArcSegment _blurValueSegment;

        /// <summary>
        /// Background arc geometry, fully set by Recalc from AngleOffset to the end of the sweep.
        /// </summary>
        private PathFigure _backgroundPathGeometry;

        private ArcSegment _backgroundSegment;

        /// <summary>
        /// Glow targets for the background arc, handled like the value glow.
        /// </summary>
        private Ellipse _blurBackgroundEllipse;

        private Path _blurBackgroundPath;

        private PathFigure _blurBackgroundPathGeometry;

        private ArcSegment _blurBackgroundSegment;

        /// <summary>
        /// Quarter turn used to turn gauge angles (0 at the top, clockwise) into maths angles (0 to
        /// the right, counterclockwise) in the point formulas.
        /// </summary>
        private static readonly double AngleCoordinateRotation = Math.PI / 2;

        public decimal? Min
        {
            get => (decimal?)GetValue(MinProperty);
            set => SetValue(MinProperty, value);
        }

        /// <summary>
        /// <para>The upper limit of the range of the component.</para>
        /// </summary>
        public decimal? Max
        {
            get => (decimal?)GetValue(MaxProperty);
            set => SetValue(MaxProperty, value);
        }

        public decimal? Value
        {
            get => (decimal?)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public decimal? ProgressOrigin
        {
            get => (decimal?)GetValue(ProgressOriginProperty);
            set => SetValue(ProgressOriginProperty, value);
        }

        public decimal PercentageValue
        {
            get => (decimal)GetValue(PercentageValueProperty);
            private set => SetValue(PercentageValueProperty, value);
        }

        public double StrokeThickness
        {
            get => (double)GetValue(StrokeThicknessProperty);
            set => SetValue(StrokeThicknessProperty, value);
        }

        public double TickStrokeThickness
        {
            get => (double)GetValue(TickStrokeThicknessProperty);
            set => SetValue(TickStrokeThicknessProperty, value);
        }

        public bool ShowTickLabels
        {
            get => (bool)GetValue(ShowTickLabelsProperty);
            set => SetValue(ShowTickLabelsProperty, value);
        }

        public decimal AngleOffset
        {
            get => (decimal)GetValue(AngleOffsetProperty);
            set => SetValue(AngleOffsetProperty, value);
        }

        public decimal Angle
        {
            get => (decimal)GetValue(AngleProperty);
            set => SetValue(AngleProperty, value);
        }

        public decimal BaseRotation
        {
            get => (decimal)GetValue(BaseRotationProperty);
            set => SetValue(BaseRotationProperty, value);
        }

        public bool InvertedDirection
        {
            get => (bool)GetValue(InvertedDirectionProperty);
            set => SetValue(InvertedDirectionProperty, value);
        }

        public bool TicksInside
        {
            get => (bool)GetValue(TicksInsideProperty);
            set => SetValue(TicksInsideProperty, value);
        }

        public bool ShowUnitMinMaxTickOnly
        {
            get => (bool)GetValue(ShowUnitMinMaxTickOnlyProperty);
            set => SetValue(ShowUnitMinMaxTickOnlyProperty, value);
        }

        public bool HorizontalTickLabels
        {
            get => (bool)GetValue(HorizontalTickLabelsProperty);
            set => SetValue(HorizontalTickLabelsProperty, value);
        }

        public Brush ValueBrush
        {
            get => (Brush)GetValue(ValueBrushProperty);
            set => SetValue(ValueBrushProperty, value);
        }

        public Brush ValueGlowBrush
        {
            get => (Brush)GetValue(ValueGlowBrushProperty);
            set => SetValue(ValueGlowBrushProperty, value);
        }

        public Brush BackgroundBrush
        {
            get => (Brush)GetValue(BackgroundBrushProperty);
            set => SetValue(BackgroundBrushProperty, value);
        }

        public Brush BackgroundGlowBrush
        {
            get => (Brush)GetValue(BackgroundGlowBrushProperty);
            set => SetValue(BackgroundGlowBrushProperty, value);
        }

        public bool Glow
        {
            get => (bool)GetValue(GlowProperty);
            set => SetValue(GlowProperty, value);
        }

        public Brush TickBrush
        {
            get => (Brush)GetValue(TickBrushProperty);
            set => SetValue(TickBrushProperty, value);
        }

        public Brush SpecialTickBrush
        {
            get => (Brush)GetValue(SpecialTickBrushProperty);
            set => SetValue(SpecialTickBrushProperty, value);
        }

        public Brush SpecialTickForeground
        {
            get => (Brush)GetValue(SpecialTickForegroundProperty);
            set => SetValue(SpecialTickForegroundProperty, value);
        }
        public Brush TickForeground
        {
            get => (Brush)GetValue(TickForegroundProperty);
            set => SetValue(TickForegroundProperty, value);
        }

        public string TickData
        {
            get => (string)GetValue(TickDataProperty);
            set => SetValue(TickDataProperty, value);
        }
        public string SpecialTickData
        {
            get => (string)GetValue(SpecialTickDataProperty);
            set => SetValue(SpecialTickDataProperty, value);
        }

        public string TickLabelUnit
        {
            get => (string)GetValue(TickLabelUnitProperty);
            set => SetValue(TickLabelUnitProperty, value);
        }

        /// <summary>
        /// Besides the dependency property change, the setter raises PropertyChanged with the name
        /// "MiddlePoint" from the caller-member attribute.
        /// </summary>
        public Point MiddlePoint
        {
            get => (Point)GetValue(MiddlePointProperty);
            private set
            {
                SetValue(MiddlePointProperty, value);
                OnPropertyChanged();
            }
        }

        public double Diameter
        {
            get => (double)GetValue(DiameterProperty);
            private set => SetValue(DiameterProperty, value);
        }

        public double GlowRadius
        {
            get => (double)GetValue(GlowRadiusProperty);
            set => SetValue(GlowRadiusProperty, value);
        }

        public bool RotateUpsideDownLabels
        {
            get => (bool)GetValue(RotateUpsideDownLabelsProperty);
            set => SetValue(RotateUpsideDownLabelsProperty, value);
        }

        public double TickLabelMargin
        {
            get => (double)GetValue(TickLabelMarginProperty);
            set => SetValue(TickLabelMarginProperty, value);
        }

        public double TickMargin
        {
            get => (double)GetValue(TickMarginProperty);
            set => SetValue(TickMarginProperty, value);
        }

        public double TickLength
        {
            get => (double)GetValue(TickLengthProperty);
            set => SetValue(TickLengthProperty, value);
        }

        public double TickLabelFontSize
        {
            get => (double)GetValue(TickLabelFontSizeProperty);
            set => SetValue(TickLabelFontSizeProperty, value);
        }

        /// <summary>
        /// Needs only IsLoaded, since the template parts it touches are set in OnApplyTemplate; Min
        /// and Max are not checked here.
        /// </summary>
        private static void OnGlowValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is RadialProgressBar radialProgressBar && radialProgressBar.IsLoaded)
            {
                radialProgressBar.UpdateGlowValue();
            }
        }

        /// <summary>
        /// Builds a separate Gaussian BlurEffect for each of the four glow elements, all with the
        /// current GlowRadius and a performance rendering bias.
        /// </summary>
        private void UpdateGlowValue()
        {
            _blurValueEllipse.Effect = new System.Windows.Media.Effects.BlurEffect
            {
                Radius = GlowRadius,
                KernelType = System.Windows.Media.Effects.KernelType.Gaussian,
                RenderingBias = System.Windows.Media.Effects.RenderingBias.Performance
            };
            _blurBackgroundEllipse.Effect = new System.Windows.Media.Effects.BlurEffect
            {
                Radius = GlowRadius,
                KernelType = System.Windows.Media.Effects.KernelType.Gaussian,
                RenderingBias = System.Windows.Media.Effects.RenderingBias.Performance
            };
            _blurValuePath.Effect = new System.Windows.Media.Effects.BlurEffect
            {
                Radius = GlowRadius,
                KernelType = System.Windows.Media.Effects.KernelType.Gaussian,
                RenderingBias = System.Windows.Media.Effects.RenderingBias.Performance
            };
            _blurBackgroundPath.Effect = new System.Windows.Media.Effects.BlurEffect
            {
                Radius = GlowRadius,
                KernelType = System.Windows.Media.Effects.KernelType.Gaussian,
                RenderingBias = System.Windows.Media.Effects.RenderingBias.Performance
            };
        }

        /// <summary>
        /// Any property that alters arc geometry lands here and redoes the full Recalc using the
        /// control's actual size.
        /// </summary>
        private static void OnPropertiesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is RadialProgressBar radialProgressBar && radialProgressBar.IsLoaded)
            {
                // A null or zero-width range would divide by zero in Recalc and AddTicks, so
                // nothing is redrawn.
                if (!radialProgressBar.Min.HasValue || !radialProgressBar.Max.HasValue || radialProgressBar.Min.Value == radialProgressBar.Max.Value)
                {
                    return;
                }

                radialProgressBar.Recalc(radialProgressBar.ActualWidth, radialProgressBar.ActualHeight);
            }
        }

        /// <summary>
        /// Tick-only changes rebuild the ticks without touching the arcs, which is cheaper than
        /// Recalc.
        /// </summary>
        private static void OnTickDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is RadialProgressBar radialProgressBar && radialProgressBar.IsLoaded)
            {
                if (!radialProgressBar.Min.HasValue || !radialProgressBar.Max.HasValue || radialProgressBar.Min.Value == radialProgressBar.Max.Value)
                {
                    return;
                }

                radialProgressBar.UpdateTicks();
            }
        }

        /// <summary>
        /// Rebuilds all ticks from scratch; it relies on _radius and MiddlePoint from the last
        /// Recalc, so ticks move only after Recalc has run.
        /// </summary>
        private void UpdateTicks()
        {
            // remove all old ticks from display
            foreach (var frameworkElement in _frameworkElements)
            {
                // Only elements this class added are removed; other canvas children stay.
                _canvas.Children.Remove(frameworkElement);
            }

            // Cleared after removal so the next rebuild does not try to remove them twice.
            _frameworkElements.Clear();

            // Empty entries are dropped, so "0,,50" gives two ticks; an entry made only of spaces
            // survives the split and fails to parse after trimming.
            var normalTicks = TickData.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var specialTicks = SpecialTickData.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            // The margin is set before ticks are added so labels get space on every side of the
            // gauge.
            UpdateMargin();
            // create new ones
            AddTicks(normalTicks, false);
            // Special ticks are added after normal ones, so they are drawn on top where both fall
            // at the same place.
            AddTicks(specialTicks, true);
        }

        /// <summary>
        /// Reserves room outside the gauge for outside labels. Setting a margin different from the
        /// current one changes the layout, which can resize the root grid and run Recalc again.
        /// </summary>
        private void UpdateMargin()
        {
            // Inside ticks and hidden labels need no extra room.
            if (TicksInside || !ShowTickLabels)
            {
                Margin = new Thickness(0);
                return;
            }

            // Font size 12 gives 16 here; with TickLength 10 the margin is 26 on each side.
            var fontSize = TickLabelFontSize * (4.0 / 3.0);
            var margin = fontSize + TickLength;
            Margin = new Thickness(margin);
        }

        /// <summary>
        /// Draws one line per tick string and, if labels are shown, a TextBlock placed along the
        /// same radius further out or in.
        /// </summary>
        private void AddTicks(IEnumerable<string> tickStrings, bool special)
        {
            // Guards against a null or zero-width range, which would divide by zero in the
            // percentage below.
            if (!Min.HasValue || !Max.HasValue || Min.Value == Max.Value)
            {
                return;
            }

            var min = Min.Value;
            var max = Max.Value;

            foreach (var tickString in tickStrings)
            {
                // Trimmed and parsed with the invariant culture; text that is not a decimal number
                // makes Convert.ToDecimal throw.
                var tick = Convert.ToDecimal(tickString.Trim(), CultureInfo.InvariantCulture);

                // Tick 25 with Min 0 and Max 100 gives 25 percent; ticks outside the range are not
                // clamped and land beyond the ends of the arc.
                var percentage = 100m * (tick - min) / (max - min);

                // Starts from the stroke's centre line and moves to its inner or outer edge below.
                var radius = _radius;

                // ticks can be outside or inside of the progress bar (see TicksInside)
                if (TicksInside)
                {
                    radius -= StrokeThickness / 2;
                }
                else
                {
                    radius += StrokeThickness / 2;
                }

                Point linePointBegin, linePointEnd;

                // Inside ticks run from the inner edge toward the centre, outside ticks from the
                // outer edge away from it, each starting TickMargin away and TickLength long.
                if (TicksInside)
                {
                    linePointBegin = CalculateEndpoint(radius - TickMargin, MiddlePoint, percentage, out _, out _);
                    linePointEnd = CalculateEndpoint(radius - TickMargin - TickLength, MiddlePoint, percentage, out _, out _);
                }
                else
                {
                    linePointBegin = CalculateEndpoint(radius + TickMargin, MiddlePoint, percentage, out _, out _);
                    linePointEnd = CalculateEndpoint(radius + TickMargin + TickLength, MiddlePoint, percentage, out _, out _);
                }

                // Special ticks take SpecialTickBrush, the rest TickBrush.
                var line = new Line
                {
                    X1 = linePointBegin.X,
                    Y1 = linePointBegin.Y,
                    X2 = linePointEnd.X,
                    Y2 = linePointEnd.Y,
                    StrokeThickness = TickStrokeThickness,
                    Stroke = special ? SpecialTickBrush : TickBrush
                };

                if (ShowTickLabels)
                {
                    double angle;
                    // Whole numbers print without decimals, so 50.0 shows as "50" while 12.5 stays
                    // "12.5", formatted with CurrentUICulture; a tick beyond the int range makes
                    // the cast throw OverflowException.
                    var tickString2 = tick == (int)tick
                        ? ((int)tick).ToString(CultureInfo.CurrentUICulture)
                        : tick.ToString(CultureInfo.CurrentUICulture);
                    // With unit "Nm", Min 0, Max 100 and ShowUnitMinMaxTickOnly, labels read "0
                    // Nm", "50" and "100 Nm"; without that flag every label gets the unit.
                    if (!string.IsNullOrEmpty(TickLabelUnit) &&
                        (!ShowUnitMinMaxTickOnly || ShowUnitMinMaxTickOnly && (tick == min || tick == max)))
                    {
                        tickString2 += " " + TickLabelUnit;
                    }

                    // The label anchor lies past the tick's far end by TickLabelMargin, on the
                    // same side as the tick.
                    double textBlockRadius;
                    if (TicksInside)
                    {
                        textBlockRadius = radius - TickLength - TickMargin - TickLabelMargin;
                    }
                    else
                    {
                        textBlockRadius = radius + TickLength + TickMargin + TickLabelMargin;
                    }

                    // The out angle is the maths angle of the tick direction, used below to offset
                    // and rotate the label.
                    var textBlockLocation = CalculateEndpoint(textBlockRadius, MiddlePoint, percentage, out _, out angle);

                    var textBlock = new TextBlock
                    {
                        Text = tickString2,
                        FontSize = TickLabelFontSize,
                        Foreground = special ? SpecialTickForeground : TickForeground
                    };

                    // Runs on Loaded because ActualWidth and ActualHeight are only measured by
                    // then; the offsets below depend on them.
                    void OnTextBlockLoaded(object o, RoutedEventArgs routedEventArgs)
                    {
                        // Unsubscribes itself so the offsets are set once per TextBlock even if it
                        // is loaded again.
                        textBlock.Loaded -= OnTextBlockLoaded;
                        double offsetX;
                        var offsetY = 0.0;

                        // Horizontal labels are shifted, not rotated, so their centre sits half a
                        // label size beyond the anchor along the tick direction. Outside at the
                        // top (angle π/2): offsetX is -w/2 and offsetY is -h - 0.5, putting the
                        // label centred just above the anchor; at the right (angle 0) offsetX is 0
                        // and the label is vertically centred.
                        if (HorizontalTickLabels)
                        {
                            if (TicksInside)
                            {
                                // Inside labels use the opposite signs, pushing the label toward
                                // the centre.
                                offsetX = -(textBlock.ActualWidth / 2) - textBlock.ActualWidth * Math.Cos(angle) / 2;
                                offsetY = -(textBlock.ActualHeight / 2) - 0.5 + textBlock.ActualHeight * Math.Sin(angle) / 2;
                            }
                            else
                            {
                                offsetX = -(textBlock.ActualWidth / 2) + textBlock.ActualWidth * Math.Cos(angle) / 2;
                                offsetY = -(textBlock.ActualHeight / 2) - 0.5 - textBlock.ActualHeight * Math.Sin(angle) / 2;
                            }

                            textBlock.RenderTransform = new TranslateTransform(offsetX, offsetY);
                            return;
                        }

                        // Before rotation the text is centred horizontally on the anchor; inside
                        // labels hang below it and outside labels sit above it, so after rotation
                        // each faces away from the arc on its own side.
                        if (TicksInside)
                        {
                            offsetX = -(textBlock.ActualWidth / 2);
                        }
                        else
                        {
                            offsetX = -(textBlock.ActualWidth / 2);
                            offsetY = -textBlock.ActualHeight;
                        }

                        // The translate is added before the rotation, so the label is first offset
                        // and then turned around its top-left corner, which Canvas.SetLeft and
                        // SetTop place on the anchor.
                        var transformGroup = new TransformGroup();

                        // Turns the maths angle into a rotation where a top label is upright:
                        // angle π/2 gives 0 degrees, angle 0 (right side) gives 90.
                        var degreeAngle = 90 - (angle / (2 * Math.PI) * 360.0);

                        // Bottom-right labels give about 135 degrees and turn to 315 so they read
                        // upright; offsetY then switches to the other edge so the text keeps the
                        // same side of the anchor.
                        if (RotateUpsideDownLabels && (Math.Round(degreeAngle) > 90))
                        {
                            degreeAngle += 180;

                            if (TicksInside)
                            {
                                offsetY = -textBlock.ActualHeight;
                            }
                            else
                            {
                                offsetY = 0;
                            }

                            transformGroup.Children.Add(new TranslateTransform(offsetX, offsetY));
                        }
                        else if (RotateUpsideDownLabels && (Math.Round(degreeAngle) < -90))
                        {
                            degreeAngle -= 180;

                            if (TicksInside)
                            {
                                offsetY = -textBlock.ActualHeight;
                            }
                            else
                            {
                                offsetY = 0;
                            }

                            transformGroup.Children.Add(new TranslateTransform(offsetX, offsetY));
                        }
                        else
                        {
                            transformGroup.Children.Add(new TranslateTransform(offsetX, offsetY));
                        }

                        // The rotation goes last so it acts on the already offset label.
                        transformGroup.Children.Add(new RotateTransform(degreeAngle));

                        textBlock.RenderTransform = transformGroup;
                    }

                    // Subscribed before the TextBlock joins the canvas, so its first Loaded event
                    // is caught.
                    textBlock.Loaded += OnTextBlockLoaded;

                    // The anchor is the label's top-left corner; the render transform set on load
                    // positions the text relative to it.
                    Canvas.SetLeft(textBlock, textBlockLocation.X);
                    Canvas.SetTop(textBlock, textBlockLocation.Y);
                    // Recorded so the next UpdateTicks removes it.
                    _frameworkElements.Add(textBlock);
                    _canvas.Children.Add(textBlock);
                }

                // The line is added after its label, so it draws above the label where they
                // overlap.
                _frameworkElements.Add(line);
                _canvas.Children.Add(line);
            }
        }

        /// <summary>
        /// Same checks as OnPropertiesChanged; a range change moves both arcs and every tick, so
        /// Recalc runs in full.
        /// </summary>
        private static void OnMinOrMaxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is RadialProgressBar radialProgressBar && radialProgressBar.IsLoaded)
            {
                if (!radialProgressBar.Min.HasValue || !radialProgressBar.Max.HasValue || radialProgressBar.Min.Value == radialProgressBar.Max.Value)
                {
                    return;
                }

                radialProgressBar.Recalc(radialProgressBar.ActualWidth, radialProgressBar.ActualHeight);
            }
        }

        /// <summary>
        /// Filters out changes that cannot alter the drawing, then moves only the value arc's end.
        /// </summary>
        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is RadialProgressBar radialProgressBar && radialProgressBar.IsLoaded)
            {
                if (!radialProgressBar.Min.HasValue || !radialProgressBar.Max.HasValue || radialProgressBar.Min.Value == radialProgressBar.Max.Value)
                {
                    return;
                }

                // Boxed non-null decimal? values match the decimal patterns; a change to or from
                // null skips these checks and reaches UpdateValue, which returns on a null Value.
                if (e.NewValue is decimal newValue && e.OldValue is decimal oldValue && newValue == oldValue)
                {
                    return;
                }

                // Both values below Min clamp to Min, so the arc would not move; with Max 100, old
                // 120 and new 150 the check below likewise skips the redraw.
                if (e.OldValue is decimal oldValue2 && e.NewValue is decimal newValue2 && oldValue2 < radialProgressBar.Min.Value && newValue2 < radialProgressBar.Min.Value)
                {
                    return;
                }

                if (e.OldValue is decimal oldValue3 && e.NewValue is decimal newValue3 && oldValue3 > radialProgressBar.Max.Value && newValue3 > radialProgressBar.Max.Value)
                {
                    return;
                }

                radialProgressBar.UpdateValue();
            }
        }

        /// <summary>
        /// Moves the value arc's end point and sets its large-arc flag and sweep; the start point
        /// and size come from the last Recalc.
        /// </summary>
        private void UpdateValue()
        {
            // A null origin leaves the value arc as it is.
            if (!ProgressOrigin.HasValue)
            {
                return;
            }

            if (!Min.HasValue || !Max.HasValue || !Value.HasValue || Min.Value == Max.Value)
            {
                return;
            }

            var min = Min.Value;
            var max = Max.Value;
            var value = Value.Value;
            var origin = ProgressOrigin.Value;

            // Clamping keeps the end point on the drawn sweep: Value 150 with Max 100 ends the arc
            // at Max.
            if (value < min)
            {
                value = min;
            }

            if (value > max)
            {
                value = max;
            }

            // Position from Min places the end point, while the absolute distance from origin
            // below sets the arc length and PercentageValue.
            var percentage = 100m * (value - min) / (max - min);
            // Min -100, Max 100, origin 0 and Value -50 give a position of 25 and a distance of 25
            // percent.
            var percentage2 = Math.Abs(100m * (value - origin) / (max - min));

            // Set on every redraw path here, so bindings to it follow Value.
            PercentageValue = percentage2;

            // get the location of the middle of the progress bar
            var middlePoint = new Point(ActualWidth / 2.0, ActualHeight / 2.0);

            // radius of the progress bar
            var radius = middlePoint.X - (StrokeThickness / 2.0);

            // get the location of the end circle
            var endPoint = CalculateEndpoint(radius, middlePoint, percentage, out _, out _);

            // get the length of the displayed arc in rad
            var angleOfArc = (Math.PI / 180.0) * (double)Angle;

            // check if the arc should be displayed as big or as small arc
            var isLargeArc = ((double)percentage2 / 100.0 * angleOfArc) > Math.PI;

            // The large-arc flag uses the distance from origin: Min 0, Max 100, origin 0, Angle
            // 270 and Value 80 give 216 degrees, more than π, so the large arc is used.
            _valueSegment.Point = endPoint;
            _valueSegment.IsLargeArc = isLargeArc;

            _blurValueSegment.Point = endPoint;
            _blurValueSegment.IsLargeArc = isLargeArc;

            // Uses the unclamped Value; below the origin the arc sweeps back toward Min, so the
            // direction is the reverse of the background arc's.
            if (Value < origin)
            {
                _valueSegment.SweepDirection = InvertedDirection ? SweepDirection.Clockwise : SweepDirection.Counterclockwise;
                _blurValueSegment.SweepDirection = InvertedDirection ? SweepDirection.Clockwise : SweepDirection.Counterclockwise;
            }
            else
            {
                // set the rotation direction of the arc
                _valueSegment.SweepDirection = InvertedDirection ? SweepDirection.Counterclockwise : SweepDirection.Clockwise;
                _blurValueSegment.SweepDirection = InvertedDirection ? SweepDirection.Counterclockwise : SweepDirection.Clockwise;
            }
        }

        /// <summary>
        /// Full layout pass for a given size: sets the radius and centre, both arcs' start points
        /// and sizes, the background arc's end, then calls UpdateValue and UpdateTicks in that
        /// order.
        /// </summary>
        private void Recalc(double width, double height)
        {
            // Any missing part of the range returns before shared state such as _radius is
            // touched.
            if (!ProgressOrigin.HasValue)
            {
                return;
            }

            if (!Min.HasValue)
            {
                return;
            }

            if (!Max.HasValue)
            {
                return;
            }

            var origin = ProgressOrigin.Value;
            var min = Min.Value;
            var max = Max.Value;

            if (min == max)
            {
                return;
            }

            // Centre of the given area; only the width sets the radius, so a gauge taller than it
            // is wide is centred vertically with space above and below.
            var middlePoint = new Point(width / 2.0, height / 2.0);

            // Width 200 and StrokeThickness 10 give radius 95, so the stroke's outer edge reaches
            // the sides.
            var radius = middlePoint.X - (StrokeThickness / 2.0);
            _radius = radius;

            // Equals the width passed in, since the stroke halves added back are the ones taken
            // off above.
            Diameter = (radius * 2.0) + StrokeThickness;

            var actualStartAngle = AngleOffset;
            // The value arc starts at the origin's angle: Angle 180, Min -100, Max 100 and origin
            // 0 give 90 degrees, the right side.
            var actualEndAngle = AngleOffset + ((Angle * (origin - min)) / (max - min));

            var baseRotation = BaseRotation;
            // The same negation as in CalculateEndpoint, so start points and end points mirror
            // together.
            if (InvertedDirection)
            {
                actualStartAngle = -actualStartAngle;
                actualEndAngle = -actualEndAngle;
                baseRotation = -baseRotation;
            }

            // Degrees to radians; the end angle here is where the value arc starts.
            var startAngleRadByAdding = 0.017453292519943295 * (double)(actualStartAngle + baseRotation);
            var endAngleRadByAdding = 0.017453292519943295 * (double)(actualEndAngle + baseRotation);

            _backgroundSegment.Size = new Size(radius, radius);
            _blurBackgroundSegment.Size = new Size(radius, radius);

            _valueSegment.Size = new Size(radius, radius);
            _blurValueSegment.Size = new Size(radius, radius);

            // Gauge angle 0 gives (cx, cy - r), the top; 90 degrees gives (cx + r, cy), the right.
            var startPointBackGround = new Point((Math.Cos(AngleCoordinateRotation - startAngleRadByAdding) * radius) + middlePoint.X,
                (-Math.Sin(AngleCoordinateRotation - startAngleRadByAdding) * radius) + middlePoint.Y);
            var startPointCurrent = new Point((Math.Cos(AngleCoordinateRotation - endAngleRadByAdding) * radius) + middlePoint.X,
                (-Math.Sin(AngleCoordinateRotation - endAngleRadByAdding) * radius) + middlePoint.Y);

            _backgroundPathGeometry.StartPoint = startPointBackGround;
            _blurBackgroundPathGeometry.StartPoint = startPointBackGround;

            _valuePathGeometry.StartPoint = startPointCurrent;
            _blurValuePathGeometry.StartPoint = startPointCurrent;

            // The background arc always ends at 100 percent, and its large-arc flag is set when
            // Angle exceeds 180.
            var endPoint = CalculateEndpoint(radius, middlePoint, 100, out var isLargeArc, out _);

            _backgroundSegment.IsLargeArc = isLargeArc;
            _backgroundSegment.Point = endPoint;
            _backgroundSegment.SweepDirection = InvertedDirection ? SweepDirection.Counterclockwise : SweepDirection.Clockwise;

            _blurBackgroundSegment.IsLargeArc = isLargeArc;
            _blurBackgroundSegment.Point = endPoint;
            _blurBackgroundSegment.SweepDirection = InvertedDirection ? SweepDirection.Counterclockwise : SweepDirection.Clockwise;

            // Set here as well as in UpdateValue, which returns early on a null Value and would
            // otherwise leave a stale direction.
            if (Value < origin)
            {
                _valueSegment.SweepDirection = InvertedDirection ? SweepDirection.Clockwise : SweepDirection.Counterclockwise;
                _blurValueSegment.SweepDirection = InvertedDirection ? SweepDirection.Clockwise : SweepDirection.Counterclockwise;
            }
            else
            {
                _valueSegment.SweepDirection = InvertedDirection ? SweepDirection.Counterclockwise : SweepDirection.Clockwise;
                _blurValueSegment.SweepDirection = InvertedDirection ? SweepDirection.Counterclockwise : SweepDirection.Clockwise;
            }

            // Set before UpdateTicks, which places ticks around it.
            MiddlePoint = middlePoint;

            // Must follow the geometry above: UpdateValue needs the start point and size, and
            // UpdateTicks needs _radius and MiddlePoint.
            UpdateValue();
            UpdateTicks();
        }

        /// <summary>
        /// Turns a percentage of the sweep into a point on a circle of the given radius, and
        /// reports whether that part of the sweep exceeds a half turn and the final maths angle of
        /// the point.
        /// </summary>
        private Point CalculateEndpoint(double radius, Point middlePoint, decimal percentage, out bool isLargeArc, out double angle)
        {
            var startAngle = (Math.PI / 180.0) * (double)AngleOffset;
            var angleOfArc = (Math.PI / 180.0) * (double)Angle;
            var baseRotation = (Math.PI / 180.0) * (double)BaseRotation;

            // Percentage of the sweep in radians: 50 percent of Angle 180 is π/2.
            angle = ((double)percentage / 100.0 * angleOfArc);

            // check if the arc should be displayed as big or as small arc
            isLargeArc = angle > Math.PI;

            // set the correct rotation direction if required
            if (InvertedDirection)
            {
                // Negating all three mirrors the point across the vertical axis, making the gauge
                // run counterclockwise; the large-arc flag was taken before this, so it ignores
                // direction.
                angle = -angle;
                startAngle = -startAngle;
                baseRotation = -baseRotation;
            }

            // Turns the clockwise-from-top angle into a maths angle: with no offsets, 50 percent
            // of 180 degrees gives π/2 - π/2 = 0.
            angle = AngleCoordinateRotation - angle - baseRotation - startAngle;

            // Y is negated because screen y grows downward; angle 0 gives (cx + r, cy), the right
            // side.
            return new Point((Math.Cos(angle) * radius) + middlePoint.X, (-Math.Sin(angle) * radius) + middlePoint.Y);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Makes the control pick up the default style keyed to this type, which supplies the
        /// template whose named parts are looked up below.
        /// </summary>
        static RadialProgressBar()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadialProgressBar), new FrameworkPropertyMetadata(typeof(RadialProgressBar)));
        }
        /// <summary>
        /// The template must contain a Grid named _RootGrid, since it is used without a null check;
        /// the parts are looked up first so that the first SizeChanged, and the Recalc it runs, can
        /// use them.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            InitializeComponents();

            var grid = Template.FindName("_RootGrid", this) as Grid;
            grid.SizeChanged += (sender, e) =>
            {
                CalculateNewDemensions(e.NewSize.Width, e.NewSize.Height);
            };
        }
        /// <summary>
        /// Caches the named template parts; a missing or mistyped part gives null through the as
        /// cast, and the later Recalc, UpdateValue, UpdateTicks or UpdateGlowValue that uses it
        /// throws.
        /// </summary>
        private void InitializeComponents()
        {
            _valuePathGeometry = Template.FindName("ValuePathGeometry", this) as PathFigure;
            _valueSegment = Template.FindName("ValueSegment", this) as ArcSegment;

            _blurValuePath = Template.FindName("BlurValuePath", this) as Path;
            _blurValuePathGeometry = Template.FindName("BlurValuePathGeometry", this) as PathFigure;
            _blurValueSegment = Template.FindName("BlurValueSegment", this) as ArcSegment;
            _blurValueEllipse = Template.FindName("BlurValueEllipse", this) as Ellipse;

            _backgroundPathGeometry = Template.FindName("BackgroundPathGeometry", this) as PathFigure;
            _backgroundSegment = Template.FindName("BackgroundSegment", this) as ArcSegment;

            _blurBackgroundPath = Template.FindName("BlurBackgroundPath", this) as Path;
            _blurBackgroundPathGeometry = Template.FindName("BlurBackgroundPathGeometry", this) as PathFigure;
            _blurBackgroundSegment = Template.FindName("BlurBackgroundSegment", this) as ArcSegment;
            _blurBackgroundEllipse = Template.FindName("BlurBackgroundEllipse", this) as Ellipse;

            _canvas = Template.FindName("Canvas", this) as Canvas;
        }
        /// <summary>
        /// Called on every root grid size change with the grid's new size, which then drives the
        /// radius and centre.
        /// </summary>
        private void CalculateNewDemensions(double width, double height)
        {
            Recalc(width, height);
        }
    }
}
