/*
 * Draws a gauge-style radial progress bar in WPF. It has a background arc spanning Angle degrees,
 * a value arc that runs from the ProgressOrigin position to the clamped Value, and glow copies of
 * both arcs (paths and ellipses that UpdateGlowValue blurs). It can also draw tick lines with text
 * labels on a canvas. OnApplyTemplate looks up the named template parts and subscribes to the root
 * grid's SizeChanged, which drives Recalc; Recalc sizes the ring, sets the start points and
 * MiddlePoint, then calls UpdateValue and UpdateTicks. Dependency-property callbacks route later
 * changes to one of these methods, and all angle math goes through CalculateEndpoint, so every arc
 * end, tick and label shares one mapping from percentage to screen position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using NotifyPropertyChangedInvocatorAttribute = JetBrains.Annotations.NotifyPropertyChangedInvocatorAttribute;
using Binding = System.Windows.Data.Binding;
using Color = System.Windows.Media.Color;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.RadialProgressBar
{
    /// <summary>
    /// Exposes every setting as a dependency property and also implements INotifyPropertyChanged.
    /// The CLR setters raise PropertyChanged only when the value differs, while changes made
    /// through bindings or styles go straight to SetValue and reach only the callbacks registered
    /// in the static constructor.
    /// </summary>
    public class RadialProgressBar : Control, INotifyPropertyChanged
    {
        /// <summary>
        /// Registered in the static constructor; the metadata there decides which of these trigger
        /// a redraw and which are only read when some other change redraws.
        /// </summary>
        public static readonly DependencyProperty MinProperty;
        public static readonly DependencyProperty MaxProperty;
        public static readonly DependencyProperty ValueProperty;
        /// <summary>
        /// Value at which the value arc starts; Recalc places the arc's start point at this
        /// position, and the arc grows from it toward Value in either direction.
        /// </summary>
        public static readonly DependencyProperty ProgressOriginProperty;
        /// <summary>
        /// Output property with no metadata and no callback; UpdateValue writes into it the
        /// distance between the clamped Value and ProgressOrigin as a percentage of the Min–Max
        /// span.
        /// </summary>
        public static readonly DependencyProperty PercentageValueProperty;
        public static readonly DependencyProperty StrokeThicknessProperty;
        public static readonly DependencyProperty TickStrokeThicknessProperty;
        public static readonly DependencyProperty ShowTickLabelsProperty;
        public static readonly DependencyProperty AngleOffsetProperty;
        public static readonly DependencyProperty AngleProperty;
        public static readonly DependencyProperty BaseRotationProperty;
        public static readonly DependencyProperty InvertedDirectionProperty;
        public static readonly DependencyProperty TicksInsideProperty;
        public static readonly DependencyProperty ShowUnitMinMaxTickOnlyProperty;
        public static readonly DependencyProperty HorizontalTickLabelsProperty;
        public static readonly DependencyProperty ValueBrushProperty;
        public static readonly DependencyProperty ValueGlowBrushProperty;
        public static readonly DependencyProperty BackgroundBrushProperty;
        public static readonly DependencyProperty BackgroundGlowBrushProperty;
        public static readonly DependencyProperty GlowProperty;
        public static readonly DependencyProperty TickBrushProperty;
        public static readonly DependencyProperty SpecialTickBrushProperty;
        public static readonly DependencyProperty SpecialTickForegroundProperty;
        public static readonly DependencyProperty TickForegroundProperty;
        public static readonly DependencyProperty TickDataProperty;
        public static readonly DependencyProperty SpecialTickDataProperty;
        public static readonly DependencyProperty TickLabelUnitProperty;
        /// <summary>
        /// MiddlePoint and Diameter are outputs that Recalc writes from the current size, through
        /// private CLR setters.
        /// </summary>
        public static readonly DependencyProperty MiddlePointProperty;
        public static readonly DependencyProperty DiameterProperty;
        public static readonly DependencyProperty GlowRadiusProperty;
        public static readonly DependencyProperty RotateUpsideDownLabelsProperty;
        public static readonly DependencyProperty TickLabelMarginProperty;
        public static readonly DependencyProperty TickMarginProperty;
        public static readonly DependencyProperty TickLengthProperty;
        public static readonly DependencyProperty TickLabelFontSizeProperty;

        #region Member Fields

        /// <summary>
        /// Radius of the centre line of the arc stroke, set by Recalc and read by UpdateValue and
        /// AddTicks; it stays 0 until the first Recalc runs.
        /// </summary>
        private double _radius;

        /// <summary>
        /// Host for tick lines and labels, looked up from the template part named Canvas.
        /// </summary>
        private Canvas _canvas;

        /// <summary>
        /// Figure and arc segment of the value arc: Recalc sets the figure's StartPoint to the
        /// origin position, and UpdateValue sets the segment's Point to the value position.
        /// </summary>
        private PathFigure _valuePathGeometry;
        private ArcSegment _valueSegment;

        /// <summary>
        /// Glow elements of the value arc: UpdateGlowValue gives the ellipse and the path their
        /// blur effect, and the blur figure and segment receive the same geometry as the value arc.
        /// </summary>
        private Ellipse _blurValueEllipse;

        private Path _blurValuePath;
        private PathFigure _blurValuePathGeometry;
        private ArcSegment _blurValueSegment;

        /// <summary>
        /// Figure and segment of the background arc, which Recalc always sets to the full sweep
        /// from AngleOffset over Angle degrees; the blur twin below receives identical geometry.
        /// </summary>
        private PathFigure _backgroundPathGeometry;
        private ArcSegment _backgroundSegment;

        private Ellipse _blurBackgroundEllipse;

        private Path _blurBackgroundPath;
        private PathFigure _blurBackgroundPathGeometry;
        private ArcSegment _blurBackgroundSegment;

        /// <summary>
        /// Every tick line and label that AddTicks has put on the canvas, so UpdateTicks can remove
        /// exactly these and leave any other canvas children in place.
        /// </summary>
        private readonly List<FrameworkElement> _frameworkElements = new List<FrameworkElement>();

        /// <summary>
        /// Quarter turn subtracted from every computed angle, so that zero degrees of the gauge
        /// points straight up instead of along the positive x axis.
        /// </summary>
        private const double AngleCoordinateRotation = Math.PI / 2;

        #endregion

        #region Properties

        /// <summary>
        /// Each wrapper below returns early on an equal value, then writes the dependency property
        /// and raises PropertyChanged with the caller's member name. The redraw itself comes from
        /// the callback registered in the static constructor, not from this setter.
        /// </summary>
        public decimal? Min
        {
            get => (decimal?) GetValue(MinProperty);
            set
            {
                if (Equals(Min, value))
                    return;
                SetValue(MinProperty, value);
                OnPropertyChanged();
            }
        }

        public decimal? Max
        {
            get => (decimal?) GetValue(MaxProperty);
            set
            {
                if (Equals(Max, value))
                    return;
                SetValue(MaxProperty, value);
                OnPropertyChanged();
            }
        }

        public decimal? Value
        {
            get => (decimal?) GetValue(ValueProperty);
            set
            {
                if (Equals(Value, value))
                    return;
                SetValue(ValueProperty, value);
                OnPropertyChanged();
            }
        }

        public decimal? ProgressOrigin
        {
            get => (decimal?) GetValue(ProgressOriginProperty);
            set
            {
                if (Equals(ProgressOrigin, value))
                    return;
                SetValue(ProgressOriginProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Private setter: only UpdateValue assigns it. For example, Min 0, Max 200, ProgressOrigin
        /// 50 and Value 150 give 50.
        /// </summary>
        public decimal PercentageValue
        {
            get => (decimal) GetValue(PercentageValueProperty);
            private set
            {
                if (Equals(PercentageValue, value))
                    return;
                SetValue(PercentageValueProperty, value);
                OnPropertyChanged();
            }
        }

        public double StrokeThickness
        {
            get => (double) GetValue(StrokeThicknessProperty);
            set
            {
                if (Equals(StrokeThickness, value))
                    return;
                SetValue(StrokeThicknessProperty, value);
                OnPropertyChanged();
            }
        }

        public double TickStrokeThickness
        {
            get => (double) GetValue(TickStrokeThicknessProperty);
            set
            {
                if (Equals(TickStrokeThickness, value))
                    return;
                SetValue(TickStrokeThicknessProperty, value);
                OnPropertyChanged();
            }
        }

        public bool ShowTickLabels
        {
            get => (bool) GetValue(ShowTickLabelsProperty);
            set
            {
                if (Equals(ShowTickLabels, value))
                    return;
                SetValue(ShowTickLabelsProperty, value);
                OnPropertyChanged();
            }
        }

        public decimal AngleOffset
        {
            get => (decimal) GetValue(AngleOffsetProperty);
            set
            {
                if (Equals(AngleOffset, value))
                    return;
                SetValue(AngleOffsetProperty, value);
                OnPropertyChanged();
            }
        }

        public decimal Angle
        {
            get => (decimal) GetValue(AngleProperty);
            set
            {
                if (Equals(Angle, value))
                    return;
                SetValue(AngleProperty, value);
                OnPropertyChanged();
            }
        }

        public decimal BaseRotation
        {
            get => (decimal) GetValue(BaseRotationProperty);
            set
            {
                if (Equals(BaseRotation, value))
                    return;
                SetValue(BaseRotationProperty, value);
                OnPropertyChanged();
            }
        }


        public bool InvertedDirection
        {
            get => (bool) GetValue(InvertedDirectionProperty);
            set
            {
                if (Equals(InvertedDirection, value))
                    return;
                SetValue(InvertedDirectionProperty, value);
                OnPropertyChanged();
            }
        }

        public bool TicksInside
        {
            get => (bool) GetValue(TicksInsideProperty);
            set
            {
                if (Equals(TicksInside, value))
                    return;
                SetValue(TicksInsideProperty, value);
                OnPropertyChanged();
            }
        }

        public bool ShowUnitMinMaxTickOnly
        {
            get => (bool) GetValue(ShowUnitMinMaxTickOnlyProperty);
            set
            {
                if (Equals(ShowUnitMinMaxTickOnly, value))
                    return;
                SetValue(ShowUnitMinMaxTickOnlyProperty, value);
                OnPropertyChanged();
            }
        }

        public bool HorizontalTickLabels
        {
            get => (bool) GetValue(HorizontalTickLabelsProperty);
            set
            {
                if (Equals(HorizontalTickLabels, value))
                    return;
                SetValue(HorizontalTickLabelsProperty, value);
                OnPropertyChanged();
            }
        }

        public Brush ValueBrush
        {
            get => (Brush) GetValue(ValueBrushProperty);
            set
            {
                if (Equals(ValueBrush, value))
                    return;
                SetValue(ValueBrushProperty, value);
                OnPropertyChanged();
            }
        }

        public Brush ValueGlowBrush
        {
            get => (Brush) GetValue(ValueGlowBrushProperty);
            set
            {
                if (Equals(ValueGlowBrush, value))
                    return;
                SetValue(ValueGlowBrushProperty, value);
                OnPropertyChanged();
            }
        }

        public Brush BackgroundBrush
        {
            get => (Brush) GetValue(BackgroundBrushProperty);
            set
            {
                if (Equals(BackgroundBrush, value))
                    return;
                SetValue(BackgroundBrushProperty, value);
                OnPropertyChanged();
            }
        }

        public Brush BackgroundGlowBrush
        {
            get => (Brush) GetValue(BackgroundGlowBrushProperty);
            set
            {
                if (Equals(BackgroundGlowBrush, value))
                    return;
                SetValue(BackgroundGlowBrushProperty, value);
                OnPropertyChanged();
            }
        }


        public bool Glow
        {
            get => (bool) GetValue(GlowProperty);
            set
            {
                if (Equals(Glow, value))
                    return;
                SetValue(GlowProperty, value);
                OnPropertyChanged();
            }
        }

        public Brush TickBrush
        {
            get => (Brush) GetValue(TickBrushProperty);
            set
            {
                if (Equals(TickBrush, value))
                    return;
                SetValue(TickBrushProperty, value);
                OnPropertyChanged();
            }
        }

        public Brush SpecialTickBrush
        {
            get => (Brush) GetValue(SpecialTickBrushProperty);
            set
            {
                if (Equals(SpecialTickBrush, value))
                    return;
                SetValue(SpecialTickBrushProperty, value);
                OnPropertyChanged();
            }
        }

        public Brush SpecialTickForeground
        {
            get => (Brush) GetValue(SpecialTickForegroundProperty);
            set
            {
                if (Equals(SpecialTickForeground, value))
                    return;
                SetValue(SpecialTickForegroundProperty, value);
                OnPropertyChanged();
            }
        }

        public Brush TickForeground
        {
            get => (Brush) GetValue(TickForegroundProperty);
            set
            {
                if (Equals(TickForeground, value))
                    return;
                SetValue(TickForegroundProperty, value);
                OnPropertyChanged();
            }
        }

        public string TickData
        {
            get => (string) GetValue(TickDataProperty);
            set
            {
                if (Equals(TickData, value))
                    return;
                SetValue(TickDataProperty, value);
                OnPropertyChanged();
            }
        }

        public string SpecialTickData
        {
            get => (string) GetValue(SpecialTickDataProperty);
            set
            {
                if (Equals(SpecialTickData, value))
                    return;
                SetValue(SpecialTickDataProperty, value);
                OnPropertyChanged();
            }
        }

        public string TickLabelUnit
        {
            get => (string) GetValue(TickLabelUnitProperty);
            set
            {
                if (Equals(TickLabelUnit, value))
                    return;
                SetValue(TickLabelUnitProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Centre of the square that Recalc fits into the size it is given; a 200×150 size gives
        /// (75, 75).
        /// </summary>
        public Point MiddlePoint
        {
            get => (Point) GetValue(MiddlePointProperty);
            private set
            {
                if (Equals(MiddlePoint, value))
                    return;
                SetValue(MiddlePointProperty, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Set by Recalc to twice the stroke-centre radius plus StrokeThickness, which equals the
        /// shorter side of the size passed in.
        /// </summary>
        public double Diameter
        {
            get => (double) GetValue(DiameterProperty);
            private set
            {
                if (Equals(Diameter, value))
                    return;
                SetValue(DiameterProperty, value);
                OnPropertyChanged();
            }
        }

        public double GlowRadius
        {
            get => (double) GetValue(GlowRadiusProperty);
            set
            {
                if (Equals(GlowRadius, value))
                    return;
                SetValue(GlowRadiusProperty, value);
                OnPropertyChanged();
            }
        }

        public bool RotateUpsideDownLabels
        {
            get => (bool) GetValue(RotateUpsideDownLabelsProperty);
            set
            {
                if (Equals(RotateUpsideDownLabels, value))
                    return;
                SetValue(RotateUpsideDownLabelsProperty, value);
                OnPropertyChanged();
            }
        }

        public double TickLabelMargin
        {
            get => (double) GetValue(TickLabelMarginProperty);
            set
            {
                if (Equals(TickLabelMargin, value))
                    return;
                SetValue(TickLabelMarginProperty, value);
                OnPropertyChanged();
            }
        }

        public double TickMargin
        {
            get => (double) GetValue(TickMarginProperty);
            set
            {
                if (Equals(TickMargin, value))
                    return;
                SetValue(TickMarginProperty, value);
                OnPropertyChanged();
            }
        }

        public double TickLength
        {
            get => (double) GetValue(TickLengthProperty);
            set
            {
                if (Equals(TickLength, value))
                    return;
                SetValue(TickLengthProperty, value);
                OnPropertyChanged();
            }
        }

        public double TickLabelFontSize
        {
            get => (double) GetValue(TickLabelFontSizeProperty);
            set
            {
                if (Equals(TickLabelFontSize, value))
                    return;
                SetValue(TickLabelFontSizeProperty, value);
                OnPropertyChanged();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised only through OnPropertyChanged, so only by the CLR setters.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// Maps each property to the work it triggers: Min and Max go to OnMinOrMaxChanged, Value
        /// to OnValueChanged, arc geometry settings to OnPropertiesChanged, tick settings to
        /// OnTickDataChanged and GlowRadius to OnGlowValueChanged. The arc brushes, Glow and both
        /// label foregrounds have no callback. Label foregrounds are copied onto each TextBlock
        /// when it is created, so changing them reaches existing labels only after the next
        /// UpdateTicks.
        /// </summary>
        static RadialProgressBar()
        {
            // Defaults give a 0 to 100 range with Value 50 and origin 0, so the value arc covers
            // half of the default 180-degree sweep.
            MinProperty = DependencyProperty.Register(nameof(Min), typeof(decimal?), typeof(RadialProgressBar),
                                                      new PropertyMetadata(0M, OnMinOrMaxChanged));
            MaxProperty = DependencyProperty.Register(nameof(Max), typeof(decimal?), typeof(RadialProgressBar),
                                                      new PropertyMetadata(100M, OnMinOrMaxChanged));
            ValueProperty = DependencyProperty.Register(nameof(Value), typeof(decimal?), typeof(RadialProgressBar),
                                                        new PropertyMetadata(50M, OnValueChanged));
            ProgressOriginProperty = DependencyProperty.Register(nameof(ProgressOrigin), typeof(decimal?),
                                                                 typeof(RadialProgressBar),
                                                                 new PropertyMetadata(0M, OnPropertiesChanged));
            PercentageValueProperty = DependencyProperty.Register(nameof(PercentageValue), typeof(decimal),
                                                                  typeof(RadialProgressBar));
            StrokeThicknessProperty = DependencyProperty.Register(nameof(StrokeThickness), typeof(double),
                                                                  typeof(RadialProgressBar),
                                                                  new PropertyMetadata(10D, OnPropertiesChanged));
            TickStrokeThicknessProperty = DependencyProperty.Register(nameof(TickStrokeThickness), typeof(double),
                                                                      typeof(RadialProgressBar),
                                                                      new PropertyMetadata(2D, OnTickDataChanged));
            ShowTickLabelsProperty = DependencyProperty.Register(nameof(ShowTickLabels), typeof(bool),
                                                                 typeof(RadialProgressBar),
                                                                 new PropertyMetadata(true, OnTickDataChanged));
            AngleOffsetProperty = DependencyProperty.Register(nameof(AngleOffset), typeof(decimal),
                                                              typeof(RadialProgressBar),
                                                              new PropertyMetadata(0M, OnPropertiesChanged));
            AngleProperty = DependencyProperty.Register(nameof(Angle), typeof(decimal), typeof(RadialProgressBar),
                                                        new PropertyMetadata(180M, OnPropertiesChanged));
            BaseRotationProperty = DependencyProperty.Register(nameof(BaseRotation), typeof(decimal),
                                                               typeof(RadialProgressBar),
                                                               new PropertyMetadata(0M, OnPropertiesChanged));
            InvertedDirectionProperty = DependencyProperty.Register(nameof(InvertedDirection), typeof(bool),
                                                                    typeof(RadialProgressBar),
                                                                    new PropertyMetadata(false, OnPropertiesChanged));
            TicksInsideProperty = DependencyProperty.Register(nameof(TicksInside), typeof(bool),
                                                              typeof(RadialProgressBar),
                                                              new PropertyMetadata(false, OnTickDataChanged));
            ShowUnitMinMaxTickOnlyProperty = DependencyProperty.Register(nameof(ShowUnitMinMaxTickOnly), typeof(bool),
                                                                         typeof(RadialProgressBar),
                                                                         new PropertyMetadata(false, OnTickDataChanged));
            HorizontalTickLabelsProperty = DependencyProperty.Register(nameof(HorizontalTickLabels), typeof(bool),
                                                                       typeof(RadialProgressBar),
                                                                       new PropertyMetadata(false, OnTickDataChanged));
            ValueBrushProperty = DependencyProperty.Register(nameof(ValueBrush), typeof(Brush),
                                                             typeof(RadialProgressBar),
                                                             new PropertyMetadata(new SolidColorBrush(
                                                                                      Color.FromRgb(0, 0, 0))));
            ValueGlowBrushProperty = DependencyProperty.Register(nameof(ValueGlowBrush), typeof(Brush),
                                                                 typeof(RadialProgressBar),
                                                                 new PropertyMetadata(new SolidColorBrush(
                                                                                          Color.FromRgb(0, 0, 0))));
            BackgroundBrushProperty = DependencyProperty.Register(nameof(BackgroundBrush), typeof(Brush),
                                                                  typeof(RadialProgressBar),
                                                                  new PropertyMetadata(new SolidColorBrush(
                                                                       Color.FromRgb(200, 200, 200))));
            BackgroundGlowBrushProperty = DependencyProperty.Register(nameof(BackgroundGlowBrush), typeof(Brush),
                                                                      typeof(RadialProgressBar),
                                                                      new PropertyMetadata(new SolidColorBrush(
                                                                           Color.FromRgb(200, 200, 200))));
            GlowProperty = DependencyProperty.Register(nameof(Glow), typeof(bool), typeof(RadialProgressBar),
                                                       new PropertyMetadata(false));
            TickBrushProperty = DependencyProperty.Register(nameof(TickBrush), typeof(Brush), typeof(RadialProgressBar),
                                                            new PropertyMetadata(
                                                                new SolidColorBrush(Color.FromRgb(0, 0, 0)),
                                                                OnTickDataChanged));
            SpecialTickBrushProperty = DependencyProperty.Register(nameof(SpecialTickBrush), typeof(Brush),
                                                                   typeof(RadialProgressBar),
                                                                   new PropertyMetadata(
                                                                       new SolidColorBrush(Color.FromRgb(255, 0, 0)),
                                                                       OnTickDataChanged));
            SpecialTickForegroundProperty = DependencyProperty.Register(nameof(SpecialTickForeground), typeof(Brush),
                                                                        typeof(RadialProgressBar),
                                                                        new PropertyMetadata(new SolidColorBrush(
                                                                             Color.FromRgb(255, 0, 0))));
            TickForegroundProperty = DependencyProperty.Register(nameof(TickForeground), typeof(Brush),
                                                                 typeof(RadialProgressBar),
                                                                 new PropertyMetadata(new SolidColorBrush(
                                                                                          Color.FromRgb(0, 0, 0))));

            // Tick strings default to empty, which Split with RemoveEmptyEntries turns into no
            // ticks at all.
            TickDataProperty = DependencyProperty.Register(nameof(TickData), typeof(string), typeof(RadialProgressBar),
                                                           new PropertyMetadata("", OnTickDataChanged));
            SpecialTickDataProperty = DependencyProperty.Register(nameof(SpecialTickData), typeof(string),
                                                                  typeof(RadialProgressBar),
                                                                  new PropertyMetadata("", OnTickDataChanged));
            TickLabelUnitProperty = DependencyProperty.Register(nameof(TickLabelUnit), typeof(string),
                                                                typeof(RadialProgressBar),
                                                                new PropertyMetadata("", OnTickDataChanged));
            MiddlePointProperty = DependencyProperty.Register(nameof(MiddlePoint), typeof(Point),
                                                              typeof(RadialProgressBar),
                                                              new PropertyMetadata(new Point(0.0, 0.0)));
            DiameterProperty = DependencyProperty.Register(nameof(Diameter), typeof(double), typeof(RadialProgressBar),
                                                           new PropertyMetadata(0.0));
            GlowRadiusProperty = DependencyProperty.Register(nameof(GlowRadius), typeof(double), typeof(RadialProgressBar),
                                                             new PropertyMetadata(15.0, OnGlowValueChanged));
            RotateUpsideDownLabelsProperty = DependencyProperty.Register(nameof(RotateUpsideDownLabels),
                                                                         typeof(bool), typeof(RadialProgressBar),
                                                                         new PropertyMetadata(false, OnTickDataChanged));
            TickLabelMarginProperty = DependencyProperty.Register(nameof(TickLabelMargin), typeof(double),
                                                                  typeof(RadialProgressBar),
                                                                  new PropertyMetadata(0.0, OnTickDataChanged));
            TickMarginProperty = DependencyProperty.Register(nameof(TickMargin), typeof(double),
                                                             typeof(RadialProgressBar),
                                                             new PropertyMetadata(1.0, OnTickDataChanged));
            TickLengthProperty = DependencyProperty.Register(nameof(TickLength), typeof(double),
                                                             typeof(RadialProgressBar),
                                                             new PropertyMetadata(10.0, OnTickDataChanged));
            TickLabelFontSizeProperty = DependencyProperty.Register(nameof(TickLabelFontSize), typeof(double),
                                                                    typeof(RadialProgressBar),
                                                                    new PropertyMetadata(12.0, OnTickDataChanged));

            // Makes the control use the default style keyed on its own type; that style has to
            // supply the named parts that InitializeComponents and OnApplyTemplate look up.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadialProgressBar),
                                                     new FrameworkPropertyMetadata(typeof(RadialProgressBar)));
        }

        /// <summary>
        /// Runs only once the control is loaded, after OnApplyTemplate has normally filled the glow
        /// fields. A GlowRadius change made before loading is not applied by this method.
        /// </summary>
        private static void OnGlowValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not RadialProgressBar radialProgressBar || !radialProgressBar.IsLoaded)
                return;

            radialProgressBar.UpdateGlowValue();
        }

        /// <summary>
        /// Gives each of the four glow elements its own Gaussian BlurEffect with radius GlowRadius,
        /// replacing whatever effect they had; the performance bias favours speed over quality. All
        /// four fields must be non-null, so the template must contain BlurValueEllipse,
        /// BlurBackgroundEllipse, BlurValuePath and BlurBackgroundPath.
        /// </summary>
        private void UpdateGlowValue()
        {
            _blurValueEllipse.Effect = new BlurEffect
            {
                Radius = GlowRadius,
                KernelType = KernelType.Gaussian,
                RenderingBias = RenderingBias.Performance
            };

            _blurBackgroundEllipse.Effect = new BlurEffect
            {
                Radius = GlowRadius,
                KernelType = KernelType.Gaussian,
                RenderingBias = RenderingBias.Performance
            };

            _blurValuePath.Effect = new BlurEffect
            {
                Radius = GlowRadius,
                KernelType = KernelType.Gaussian,
                RenderingBias = RenderingBias.Performance
            };

            _blurBackgroundPath.Effect = new BlurEffect
            {
                Radius = GlowRadius,
                KernelType = KernelType.Gaussian,
                RenderingBias = RenderingBias.Performance
            };
        }

        /// <summary>
        /// Shared callback for settings that move the arcs (origin, stroke, angles, rotation,
        /// direction). These change the start points or the radius, so the whole layout is
        /// recomputed.
        /// </summary>
        private static void OnPropertiesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not RadialProgressBar radialProgressBar || !radialProgressBar.IsLoaded)
                return;

            // A missing or zero-width range would divide by zero in the percentage formulas, so
            // nothing is redrawn until Min and Max are both set and differ.
            if (!radialProgressBar.Min.HasValue || !radialProgressBar.Max.HasValue ||
                radialProgressBar.Min.Value == radialProgressBar.Max.Value)
                return;

            // Uses the control's own ActualWidth and ActualHeight, whereas the SizeChanged path
            // passes the root grid's new size.
            radialProgressBar.Recalc(radialProgressBar.ActualWidth, radialProgressBar.ActualHeight);
        }

        /// <summary>
        /// Tick settings need only the tick layer rebuilt; the arcs are left as they are.
        /// </summary>
        private static void OnTickDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not RadialProgressBar radialProgressBar || !radialProgressBar.IsLoaded)
                return;

            if (!radialProgressBar.Min.HasValue || !radialProgressBar.Max.HasValue ||
                radialProgressBar.Min.Value == radialProgressBar.Max.Value)
                return;

            radialProgressBar.UpdateTicks();
        }

        /// <summary>
        /// Rebuilds the tick layer from scratch: it removes what the previous run added, parses
        /// both comma-separated lists and updates the margin. It then draws normal ticks first and
        /// special ticks second, so special ticks are added to the canvas later and render above
        /// normal ones where they overlap.
        /// </summary>
        private void UpdateTicks()
        {
            // Only the tracked elements are removed. The list is cleared after the loop, because
            // removing entries inside it would modify the list during enumeration.
            foreach (var fE in _frameworkElements)
                _canvas.Children.Remove(fE);

            _frameworkElements.Clear();

            var tickData = TickData;
            // Entries are separated by commas only: " 10, 20 ,,30" gives " 10", " 20 " and "30",
            // which AddTicks trims. A null TickData would throw here; the registered default is an
            // empty string.
            var ticks = tickData.Split(new[] {","}, StringSplitOptions.RemoveEmptyEntries);

            var specialTickData = SpecialTickData;
            var specialTicks = specialTickData.Split(new[] {","}, StringSplitOptions.RemoveEmptyEntries);

            // Margin is set before any tick is drawn and depends only on font size, tick length
            // and the two visibility flags.
            UpdateMargin();
            AddTicks(ticks, false);
            AddTicks(specialTicks, true);
        }

        /// <summary>
        /// Reserves room outside the ring when labels are drawn outside it, because Recalc makes
        /// the ring fill the whole square it is given. Inside ticks or hidden labels need no room,
        /// so the margin is then 0.
        /// </summary>
        private void UpdateMargin()
        {
            if (TicksInside || !ShowTickLabels)
                Margin = new Thickness(0);
            else
            {
                // Estimates the line height as 4/3 of the font size; for example, font 12 and
                // TickLength 10 give 16 + 10 = 26 on every side.
                var textHeight = TickLabelFontSize * 4 / 3;
                var labelMargin = textHeight + TickLength;
                Margin = new Thickness(labelMargin);
            }
        }

        /// <summary>
        /// Draws one line, and optionally one label, per entry. Each entry is parsed with the
        /// invariant culture, so "2.5" works under any locale and a non-numeric entry throws
        /// FormatException. Positions are not clamped to Min–Max, so an entry outside the range is
        /// drawn beyond the ends of the arc.
        /// </summary>
        private void AddTicks(IEnumerable<string> tickStrings, bool special)
        {
            // Same range guard as the callbacks, because the percentage below divides by Max -
            // Min.
            if (!Min.HasValue || !Max.HasValue || Min.Value == Max.Value)
                return;

            var min = Min.Value;
            var max = Max.Value;

            foreach (var tickString in tickStrings)
            {
                var trimmedString = tickString.Trim();
                decimal pos = Convert.ToDecimal(trimmedString, CultureInfo.InvariantCulture);
                // Converts the position to a percentage of the range, which is the input
                // CalculateEndpoint expects: Min 0, Max 200 and entry 50 give 25.
                decimal percentage = new decimal(100) * (pos - min) / (max - min);

                var radius = _radius;

                // Moves from the stroke centre to the inner or outer edge of the ring, so ticks
                // begin at the edge instead of under the stroke.
                if (TicksInside)
                    radius -= StrokeThickness / 2;
                else
                    radius += StrokeThickness / 2;

                Point start;
                Point end;

                // Each tick runs radially from edge ± TickMargin to edge ± (TickMargin +
                // TickLength). For example, _radius 70 and StrokeThickness 10 drawn outside with
                // TickMargin 1 and TickLength 10 give a line from 76 to 86 units from the centre.
                if (TicksInside)
                {
                    start = CalculateEndpoint(radius - TickMargin, MiddlePoint, percentage, out var _, out var _);
                    end = CalculateEndpoint(radius - TickMargin - TickLength, MiddlePoint, percentage, out _, out _);
                }
                else
                {
                    start = CalculateEndpoint(radius + TickMargin, MiddlePoint, percentage, out var _, out var _);
                    end = CalculateEndpoint(radius + TickMargin + TickLength, MiddlePoint, percentage, out _, out _);
                }

                var line = new Line
                {
                    X1 = start.X,
                    Y1 = start.Y,
                    X2 = end.X,
                    Y2 = end.Y,
                    StrokeThickness = TickStrokeThickness,
                    Stroke = special ? SpecialTickBrush : TickBrush
                };

                if (ShowTickLabels)
                {
                    // Whole numbers lose their decimal part, so an entry "25.0" shows as "25".
                    // Other values keep it and use the current UI culture, so 2.5 may show as
                    // "2,5". The int cast throws OverflowException for values outside the int
                    // range.
                    var labelText = pos == (int) pos
                                         ? ((int) pos).ToString(CultureInfo.CurrentUICulture)
                                         : pos.ToString(CultureInfo.CurrentUICulture);

                    if (!string.IsNullOrEmpty(TickLabelUnit))
                    {
                        // With ShowUnitMinMaxTickOnly, the unit is appended only to entries equal
                        // to Min or Max. For example, unit "%", range 0–100 and entries 0, 50, 100
                        // give "0 %", "50" and "100 %".
                        if (!ShowUnitMinMaxTickOnly || (ShowUnitMinMaxTickOnly && (pos == min || pos == max)))
                            labelText += " " + TickLabelUnit;
                    }

                    double labelPosition;

                    // The label anchor lies TickLabelMargin beyond the far end of the tick, on the
                    // same radial line.
                    if (TicksInside)
                        labelPosition = radius - TickLength - TickMargin - TickLabelMargin;
                    else
                        labelPosition = radius + TickLength + TickMargin + TickLabelMargin;

                    // The angle output is the on-screen angle in radians, with 0 pointing right
                    // and values growing counter-clockwise; it is used below to orient the label.
                    var endLabelPoint =
                        CalculateEndpoint(labelPosition, MiddlePoint, percentage, out var _, out var angle);

                    //textblock for text
                    var textBlock = new TextBlock
                    {
                        Text = labelText,
                        FontSize = TickLabelFontSize
                    };

                    if (special)
                        textBlock.Foreground = SpecialTickForeground;
                    else
                        textBlock.Foreground = TickForeground;

                    // The offsets depend on the rendered text size, which is only known after
                    // layout. So the label is first placed by its top-left corner and corrected
                    // here once Loaded fires. The handler unsubscribes itself, so the correction
                    // runs only once even if the element is loaded again.
                    void TextBlockOnLoaded(object o, RoutedEventArgs routedEventArgs)
                    {
                        textBlock.Loaded -= TextBlockOnLoaded;
                        double xOffset = 0, yOffset = 0;

                        // Horizontal labels stay unrotated and are shifted so that the text lies
                        // beyond the anchor along the radius, outward or inward.
                        if (HorizontalTickLabels)
                        {
                            if (TicksInside)
                            {
                                // Inside: the text is centred on the anchor, then moved half its
                                // size toward the centre. At angle 0 (right side) xOffset is
                                // -width, so the text ends at the anchor and lies inside the ring.
                                xOffset = -textBlock.ActualWidth / 2 -
                                          textBlock.ActualWidth * Math.Cos(angle) / 2;

                                yOffset = -textBlock.ActualHeight / 2 - 0.5 +
                                          textBlock.ActualHeight * Math.Sin(angle) / 2;
                            }
                            else
                            {
                                // Outside mirrors this. At angle 0, xOffset is 0, so the text
                                // starts at the anchor and runs outward. At the top (angle π/2),
                                // xOffset is -width/2 and yOffset is about -height, so the text
                                // sits centred above the anchor.
                                xOffset = -textBlock.ActualWidth / 2 +
                                          textBlock.ActualWidth * Math.Cos(angle) / 2;

                                yOffset = -textBlock.ActualHeight / 2 - 0.5 -
                                          textBlock.ActualHeight * Math.Sin(angle) / 2;
                            }

                            textBlock.RenderTransform = new TranslateTransform(xOffset, yOffset);
                        }
                        else
                        {
                            // Rotated labels are centred horizontally on the radial line. Outside
                            // labels are also lifted by their height, so that before rotation
                            // their bottom edge rests on the anchor.
                            if (TicksInside)
                                xOffset = -textBlock.ActualWidth / 2;
                            else
                            {
                                xOffset = -textBlock.ActualWidth / 2;
                                yOffset = -textBlock.ActualHeight;
                            }

                            var transformGroup = new TransformGroup();
                            // Converts the screen angle to a clockwise rotation from upright: the
                            // top of the gauge (π/2) gives 0 and the right side (0) gives 90, so
                            // the text runs along the tangent of the arc.
                            var rotation = 90 - (angle / (2 * Math.PI)) * 360;

                            // Beyond ±90 degrees the text would read upside down. Flipping it by
                            // 180 and moving the offset to the other side of the anchor keeps it
                            // readable and on the same side of the ring. Rounding stops a label
                            // exactly at the horizontal, such as a computed 90.0000001, from
                            // flipping.
                            if (RotateUpsideDownLabels && Math.Round(rotation) > 90)
                            {
                                rotation += 180;

                                if (TicksInside)
                                    yOffset = -textBlock.ActualHeight;
                                else
                                    yOffset = 0;

                                transformGroup.Children.Add(new TranslateTransform(xOffset, yOffset));
                            }
                            else if (RotateUpsideDownLabels && Math.Round(rotation) < -90)
                            {
                                // Same flip for the opposite side, where the rounded rotation is
                                // below -90.
                                rotation -= 180;

                                if (TicksInside)
                                    yOffset = -textBlock.ActualHeight;
                                else
                                    yOffset = 0;

                                transformGroup.Children.Add(new TranslateTransform(xOffset, yOffset));
                            }
                            else
                            {
                                transformGroup.Children.Add(new TranslateTransform(xOffset, yOffset));
                            }

                            // The translate is added before the rotation, so the offset is applied
                            // in the label's upright frame and then turned with it about the
                            // anchor, which is the TextBlock's top-left corner.
                            transformGroup.Children.Add(new RotateTransform(rotation));
                            textBlock.RenderTransform = transformGroup;
                        }
                    }

                    textBlock.Loaded += TextBlockOnLoaded;

                    // Puts the top-left corner at the anchor; the Loaded handler moves the text
                    // relative to this point.
                    Canvas.SetLeft(textBlock, endLabelPoint.X);
                    Canvas.SetTop(textBlock, endLabelPoint.Y);

                    _frameworkElements.Add(textBlock);
                    _canvas.Children.Add(textBlock);
                }

                //line
                _frameworkElements.Add(line);
                // The line is added after its label, so it renders above it. Both are recorded in
                // _frameworkElements for removal by the next UpdateTicks.
                _canvas.Children.Add(line);
            }
        }
        
        /// <summary>
        /// A range change moves every position, so the whole layout, including arcs, value and
        /// ticks, is recomputed.
        /// </summary>
        private static void OnMinOrMaxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not RadialProgressBar radialProgressBar || !radialProgressBar.IsLoaded)
                return;

            if (!radialProgressBar.Min.HasValue || !radialProgressBar.Max.HasValue ||
                radialProgressBar.Min.Value == radialProgressBar.Max.Value)
                return;

            radialProgressBar.Recalc(radialProgressBar.ActualWidth, radialProgressBar.ActualHeight);
        }

        /// <summary>
        /// Redraws only the value arc. Besides the usual loaded and range checks, it skips changes
        /// that would not alter the picture.
        /// </summary>
        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not RadialProgressBar radialProgressBar || !radialProgressBar.IsLoaded)
                return;

            if (!radialProgressBar.Min.HasValue || !radialProgressBar.Max.HasValue ||
                radialProgressBar.Min.Value == radialProgressBar.Max.Value)
                return;

            var newValue = e.NewValue as decimal?;
            var oldValue = e.OldValue as decimal?;

            if (newValue == oldValue)
                return;

            // Old and new values both below Min are drawn clamped to Min, so neither the arc nor
            // PercentageValue would change. For example, with range 0–100, a change from -5 to -10
            // is ignored.
            if (oldValue.HasValue && newValue.HasValue && oldValue.Value < radialProgressBar.Min.Value &&
                newValue.Value < radialProgressBar.Min.Value)
                return;

            // Likewise, two values above Max both clamp to Max.
            if (oldValue.HasValue && newValue.HasValue && oldValue.Value > radialProgressBar.Max.Value &&
                newValue.Value > radialProgressBar.Max.Value)
                return;

            radialProgressBar.UpdateValue();
        }

        /// <summary>
        /// Needs Recalc to have run first, because it reads _radius and MiddlePoint. It changes
        /// only the end point, large-arc flag and direction of the value arc, whose start point
        /// Recalc placed at the origin.
        /// </summary>
        private void UpdateValue()
        {
            if (!ProgressOrigin.HasValue || !Min.HasValue || !Max.HasValue || !Value.HasValue ||
                Min.Value == Max.Value) return;

            var min = Min.Value;
            var max = Max.Value;
            var value = Value.Value;
            var origin = ProgressOrigin.Value;

            // Clamps into [Min, Max] so the arc never runs past the background; for example, range
            // 0–100 and Value 130 draw as 100.
            if (value < min)
                value = min;

            if (value > max)
                value = max;

            // percentage places the end point, measured from Min; progressPercentage is the arc's
            // length, measured from the origin. Example: range 0–200 and origin 50 give 75 and 50
            // for Value 150, and 10 and 15 for Value 20.
            var percentage = new decimal(100) * (value - min) / (max - min);
            var progressPercentage = Math.Abs(new decimal(100) * (value - origin) / (max - min));

            PercentageValue = progressPercentage;

            var middlePoint = MiddlePoint;
            var valueRadius = _radius;

            var endPointValue =
                CalculateEndpoint(valueRadius, middlePoint, percentage, out var _, out var _);

            // With Angle 270 and progress 50, the arc spans 135 degrees (about 2.36 rad), not more
            // than π, so it is drawn as a small arc. Progress 80 gives 216 degrees and a large
            // arc. ArcSegment needs this flag because two different arcs join the same two points.
            var fullAngle = (double) Angle * (2 * Math.PI / 360);
            var currentAngle = (double) progressPercentage / 100 * fullAngle;
            bool isLargeArc = currentAngle > Math.PI;

            _valueSegment.Point = endPointValue;
            _valueSegment.IsLargeArc = isLargeArc;

            _blurValueSegment.Point = endPointValue;
            _blurValueSegment.IsLargeArc = isLargeArc;

            // Uses the unclamped Value. Below the origin, the arc runs back toward Min, so the
            // sweep direction is reversed.
            if (Value < origin)
            {
                _valueSegment.SweepDirection =
                    InvertedDirection ? SweepDirection.Clockwise : SweepDirection.Counterclockwise;

                _blurValueSegment.SweepDirection =
                    InvertedDirection ? SweepDirection.Clockwise : SweepDirection.Counterclockwise;
            }
            else
            {
                _valueSegment.SweepDirection =
                    InvertedDirection ? SweepDirection.Counterclockwise : SweepDirection.Clockwise;

                _blurValueSegment.SweepDirection =
                    InvertedDirection ? SweepDirection.Counterclockwise : SweepDirection.Clockwise;
            }
        }

        /// <summary>
        /// Recomputes all geometry for a given width and height. It fits a square ring into the
        /// shorter side, sets the radius and Diameter, and places the start points of the
        /// background arc (at AngleOffset) and the value arc (at the origin's position). It then
        /// ends the background arc at 100 percent, publishes MiddlePoint and lets UpdateValue and
        /// UpdateTicks build on the new values.
        /// </summary>
        private void Recalc(double width, double height)
        {
            if (!ProgressOrigin.HasValue || !Min.HasValue || !Max.HasValue)
                return;

            // The shorter side is used so the ring stays circular; width 200 and height 150 give
            // 150.
            var tempWidth = Math.Min(width, height);
            var origin = ProgressOrigin.Value;
            var min = Min.Value;
            var max = Max.Value;

            if (min == max)
                return;

            var middlePoint = new Point(tempWidth / 2, tempWidth / 2);
            // The radius is measured to the stroke centre, so half the stroke is subtracted to
            // keep the stroke inside the square. A side of 150 and StrokeThickness 10 give centre
            // (75, 75) and radius 70.
            var tempRadius = middlePoint.X - StrokeThickness / 2;

            _radius = tempRadius;
            Diameter = tempRadius * 2 + StrokeThickness;

            var tempAngleOffset = AngleOffset;
            // Origin position in degrees: AngleOffset plus the origin's share of Angle. For
            // example, offset 0, Angle 180, range 0–100 and origin 50 give 90.
            var tempAngle = tempAngleOffset + Angle * (origin - min) / (max - min);
            var tempBaseRotation = BaseRotation;

            // Inverted direction mirrors the gauge by negating every angle. This matches the
            // negation in CalculateEndpoint, so start points and end points use the same mapping.
            if (InvertedDirection)
            {
                tempAngleOffset = -tempAngleOffset;
                tempAngle = -tempAngle;
                tempBaseRotation = -tempBaseRotation;
            }

            // Converts degrees to radians. BaseRotation turns the whole gauge; the background
            // start uses only AngleOffset, while the value start adds the origin's share of Angle.
            var firstAngle = ((double) (tempAngleOffset + tempBaseRotation)) * (2 * Math.PI / 360);
            var secondAngle = ((double) (tempAngle + tempBaseRotation)) * (2 * Math.PI / 360);

            _backgroundSegment.Size = new Size(tempRadius, tempRadius);
            _blurBackgroundSegment.Size = new Size(tempRadius, tempRadius);
            _valueSegment.Size = new Size(tempRadius, tempRadius);
            _blurValueSegment.Size = new Size(tempRadius, tempRadius);

            // Same formula as in CalculateEndpoint: cosine for x and negated sine for y, because
            // screen y grows downward. With all angles at 0, the background starts straight above
            // the centre, at (75, 5) for the example size.
            var startPointBackground = new Point()
            {
                X = Math.Cos(AngleCoordinateRotation - firstAngle) * tempRadius + middlePoint.X,
                Y = -Math.Sin(AngleCoordinateRotation - firstAngle) * tempRadius + middlePoint.Y
            };

            var startPointValue = new Point()
            {
                X = Math.Cos(AngleCoordinateRotation - secondAngle) * tempRadius + middlePoint.X,
                Y = -Math.Sin(AngleCoordinateRotation - secondAngle) * tempRadius + middlePoint.Y
            };

            _backgroundPathGeometry.StartPoint = startPointBackground;
            _blurBackgroundPathGeometry.StartPoint = startPointBackground;
            _valuePathGeometry.StartPoint = startPointValue;
            _blurValuePathGeometry.StartPoint = startPointValue;

            // At 100 percent this gives the end of the full sweep; its isLargeArc is true only
            // when Angle exceeds 180 degrees. The angle output is not used here.
            var endPointBackground =
                CalculateEndpoint(tempRadius, middlePoint, 100, out var isLargeArc, out var angle);

            _backgroundSegment.IsLargeArc = isLargeArc;
            _backgroundSegment.Point = endPointBackground;
            // The background always sweeps in the direction of increasing values: clockwise on
            // screen, or counter-clockwise when inverted.
            _backgroundSegment.SweepDirection =
                InvertedDirection ? SweepDirection.Counterclockwise : SweepDirection.Clockwise;

            _blurBackgroundSegment.IsLargeArc = isLargeArc;
            _blurBackgroundSegment.Point = endPointBackground;
            _blurBackgroundSegment.SweepDirection =
                InvertedDirection ? SweepDirection.Counterclockwise : SweepDirection.Clockwise;

            // Same direction rule as in UpdateValue; a null Value compares as false and gets the
            // forward direction.
            if (Value < origin)
            {
                _valueSegment.SweepDirection =
                    InvertedDirection ? SweepDirection.Clockwise : SweepDirection.Counterclockwise;

                _blurValueSegment.SweepDirection =
                    InvertedDirection ? SweepDirection.Clockwise : SweepDirection.Counterclockwise;
            }
            else
            {
                _valueSegment.SweepDirection =
                    InvertedDirection ? SweepDirection.Counterclockwise : SweepDirection.Clockwise;

                _blurValueSegment.SweepDirection =
                    InvertedDirection ? SweepDirection.Counterclockwise : SweepDirection.Clockwise;
            }

            // Set before UpdateValue and UpdateTicks, because both read MiddlePoint through the
            // property and also use the new _radius.
            MiddlePoint = middlePoint;

            UpdateValue();
            UpdateTicks();
        }

        /// <summary>
        /// Maps a percentage of the sweep to a point on a circle of the given radius around
        /// middlePoint. isLargeArc is true when the sweep from the start of the gauge to that
        /// percentage exceeds half a turn. angle returns the final screen angle in radians.
        /// </summary>
        private Point CalculateEndpoint(double radius, Point middlePoint, decimal percentage, out bool isLargeArc,
                                        out double angle)
        {
            var tempAngleOffset = ((double) AngleOffset) * (2 * Math.PI / 360);
            var tempAngle = ((double) Angle) * (2 * Math.PI / 360);
            var tempBaseRotation = ((double) BaseRotation) * (2 * Math.PI / 360);

            angle = (double) percentage / 100 * tempAngle;
            // The flag is taken before inversion, so it depends only on the size of the sweep, not
            // on its direction.
            isLargeArc = angle > Math.PI;

            if (InvertedDirection)
            {
                angle = -angle;
                tempAngleOffset = -tempAngleOffset;
                tempBaseRotation = -tempBaseRotation;
            }

            // Turns the gauge angle into a screen angle that starts at the top (π/2) and goes
            // clockwise. With no offsets and Angle 180, 0 percent gives π/2 (top), 50 gives 0
            // (right) and 100 gives -π/2 (bottom).
            angle = AngleCoordinateRotation - angle - tempBaseRotation - tempAngleOffset;

            var endPoint = new Point()
            {
                X = Math.Cos(angle) * radius + middlePoint.X,
                Y = -Math.Sin(angle) * radius + middlePoint.Y
            };

            return endPoint;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs whenever a template is applied. It caches the named parts, then subscribes to the
        /// root grid's size changes, so every resize runs Recalc with the grid's new size. The
        /// template must contain a Grid named _RootGrid; otherwise grid is null and the
        /// subscription throws.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            InitializeComponents();

            var grid = Template.FindName("_RootGrid", this) as Grid;
            grid.SizeChanged += (_, e) => { CalculateNewDemensions(e.NewSize.Width, e.NewSize.Height); };
        }

        /// <summary>
        /// Each lookup uses "as", so a part that is missing or of another type leaves its field
        /// null, and the first method that uses that field throws.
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
        /// Resize entry point; it forwards the root grid's new size to Recalc unchanged.
        /// </summary>
        private void CalculateNewDemensions(double width, double height) => Recalc(width, height);

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the setters above call this
        /// without arguments.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "ExplicitCallerInfoArgument")]
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged
            ?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #endregion
    }
}
