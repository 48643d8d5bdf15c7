/*
 * Shows torque readings as text labels and as proportional bar segments, using only WPF dependency
 * properties. Seven nullable decimal inputs cover current torque (overall, open, close), tripping
 * torque (open, close) and maximum torque (open, close). Each input's change callback rewrites a
 * matching text property, either as a one-decimal string or as the placeholder when the value is
 * null. The four tripping and maximum callbacks also call RecalcOverflowWidths, which turns those
 * values into star-sized grid lengths for an open row and a close row. The other properties are
 * appearance settings with defaults and no logic of their own.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Torque
{
    public partial class TorqueUserControl
    {
        #region Constants

        /// <summary>
        /// Placeholder used as the default of every text property and whenever a source value is
        /// null, so a control whose inputs were never set shows it instead of an empty label.
        /// </summary>
        private const string UndefinedTorqueText = "n/a";

        #endregion Constants

        #region DependencyProperties

        /// <summary>
        /// The seven decimal inputs below default to null and each has a callback, so every new
        /// value, including a reset to null, is reformatted at once. The three current-torque
        /// inputs only update text, while the tripping and maximum inputs also resize the bars.
        /// </summary>
        public static readonly DependencyProperty CurrentTorqueProperty =
            DependencyProperty.Register(nameof(CurrentTorque), typeof(decimal?), typeof(TorqueUserControl),
                new PropertyMetadata(null, TorquePropertyChanged));

        public static readonly DependencyProperty CurrentTorqueOpenProperty =
            DependencyProperty.Register(nameof(CurrentTorqueOpen), typeof(decimal?), typeof(TorqueUserControl),
                new PropertyMetadata(null, CurrentTorqueOpenValueChanged));

        public static readonly DependencyProperty CurrentTorqueCloseProperty =
            DependencyProperty.Register(nameof(CurrentTorqueClose), typeof(decimal?), typeof(TorqueUserControl),
                new PropertyMetadata(null, CurrentTorqueCloseValueChanged));

        public static readonly DependencyProperty TrippingTorqueOpenProperty =
            DependencyProperty.Register(nameof(TrippingTorqueOpen), typeof(decimal?), typeof(TorqueUserControl),
                new PropertyMetadata(null, TrippingTorqueOpenChanged));

        public static readonly DependencyProperty TorqueOpenMaxProperty =
            DependencyProperty.Register(nameof(TorqueOpenMax), typeof(decimal?), typeof(TorqueUserControl),
                new PropertyMetadata(null, TorqueOpenMaxChanged));

        public static readonly DependencyProperty TrippingTorqueCloseProperty =
            DependencyProperty.Register(nameof(TrippingTorqueClose), typeof(decimal?), typeof(TorqueUserControl),
                new PropertyMetadata(null, TrippingTorqueCloseChanged));

        public static readonly DependencyProperty TorqueCloseMaxProperty =
            DependencyProperty.Register(nameof(TorqueCloseMax), typeof(decimal?), typeof(TorqueUserControl),
                new PropertyMetadata(null, TorqueCloseMaxChanged));

        /// <summary>
        /// Text outputs start as the placeholder and have no callbacks of their own; they are
        /// written only by the decimal inputs' change callbacks.
        /// </summary>
        public static readonly DependencyProperty CurrentTorqueValueOpenTextProperty =
            DependencyProperty.Register(nameof(CurrentTorqueValueOpenText), typeof(string), typeof(TorqueUserControl),
                new PropertyMetadata(UndefinedTorqueText));

        public static readonly DependencyProperty CurrentTorqueValueCloseTextProperty =
            DependencyProperty.Register(nameof(CurrentTorqueValueCloseText), typeof(string), typeof(TorqueUserControl),
                new PropertyMetadata(UndefinedTorqueText));

        public static readonly DependencyProperty CurrentTorqueValueTextProperty =
            DependencyProperty.Register(nameof(CurrentTorqueValueText), typeof(string), typeof(TorqueUserControl),
                new PropertyMetadata(UndefinedTorqueText));

        public static readonly DependencyProperty TrippingTorqueCloseMaxTextProperty =
            DependencyProperty.Register(nameof(TrippingTorqueCloseMaxText), typeof(string), typeof(TorqueUserControl),
                new PropertyMetadata(UndefinedTorqueText));

        public static readonly DependencyProperty TrippingTorqueOpenMaxTextProperty =
            DependencyProperty.Register(nameof(TrippingTorqueOpenMaxText), typeof(string), typeof(TorqueUserControl),
                new PropertyMetadata(UndefinedTorqueText));

        public static readonly DependencyProperty TrippingTorqueCloseTextProperty =
            DependencyProperty.Register(nameof(TrippingTorqueCloseText), typeof(string), typeof(TorqueUserControl),
                new PropertyMetadata(UndefinedTorqueText));

        public static readonly DependencyProperty TrippingTorqueOpenTextProperty =
            DependencyProperty.Register(nameof(TrippingTorqueOpenText), typeof(string), typeof(TorqueUserControl),
                new PropertyMetadata(UndefinedTorqueText));

        /// <summary>
        /// Unit label: nothing in this class reads it, so the formatted numeric texts never include
        /// it.
        /// </summary>
        public static readonly DependencyProperty UnitProperty =
            DependencyProperty.Register(nameof(Unit), typeof(string), typeof(TorqueUserControl),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// Both backgrounds share the same default colour, while the overflow foreground's default
        /// differs from the normal torque foreground's.
        /// </summary>
        public static DependencyProperty TorqueBackgroundProperty = DependencyProperty.Register(
            nameof(TorqueBackground), typeof(System.Windows.Media.Brush), typeof(TorqueUserControl),
            new PropertyMetadata(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(220, 220, 220))));

        public static DependencyProperty OverflowBackgroundProperty = DependencyProperty.Register(
            nameof(OverflowBackground), typeof(System.Windows.Media.Brush), typeof(TorqueUserControl),
            new PropertyMetadata(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(220, 220, 220))));

        public static DependencyProperty TorqueForegroundProperty = DependencyProperty.Register(
            nameof(TorqueForeground), typeof(System.Windows.Media.Brush), typeof(TorqueUserControl),
            new PropertyMetadata(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(80, 160, 230))));

        public static DependencyProperty OverflowForegroundProperty = DependencyProperty.Register(
            nameof(OverflowForeground), typeof(System.Windows.Media.Brush), typeof(TorqueUserControl),
            new PropertyMetadata(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 0))));

        /// <summary>
        /// Registered without metadata, so these brushes are null until the host sets them.
        /// </summary>
        public static DependencyProperty IconFillProperty = DependencyProperty.Register(
            nameof(IconFill), typeof(System.Windows.Media.Brush), typeof(TorqueUserControl));

        public static DependencyProperty IconStrokeProperty = DependencyProperty.Register(
            nameof(IconStroke), typeof(System.Windows.Media.Brush), typeof(TorqueUserControl));

        public static DependencyProperty FontColorProperty = DependencyProperty.Register(
            nameof(FontColor), typeof(System.Windows.Media.Brush), typeof(TorqueUserControl));

        public static readonly DependencyProperty IconSizeProperty =
            DependencyProperty.Register(nameof(IconSize), typeof(double), typeof(TorqueUserControl),
                new PropertyMetadata(32.0));

        public static readonly DependencyProperty IconStrokeThicknessProperty =
            DependencyProperty.Register(nameof(IconStrokeThickness), typeof(double), typeof(TorqueUserControl),
                new PropertyMetadata(1.0));

        #endregion DependencyProperties

        #region TorqueOverflowBars

        /// <summary>
        /// Until RecalcOverflowWidths has all four tripping and maximum values, each row keeps
        /// these defaults: a 1 : 0.2 star split with zero-pixel fill. Within this class only
        /// RecalcOverflowWidths writes them afterwards.
        /// </summary>
        protected static readonly DependencyProperty OpenWidthProperty =
            DependencyProperty.Register(nameof(OpenWidth), typeof(GridLength), typeof(TorqueUserControl),
                new PropertyMetadata(new GridLength(1, GridUnitType.Star)));

        protected static readonly DependencyProperty CloseWidthProperty =
            DependencyProperty.Register(nameof(CloseWidth), typeof(GridLength), typeof(TorqueUserControl),
                new PropertyMetadata(new GridLength(1, GridUnitType.Star)));

        protected static readonly DependencyProperty OverflowOpenWidthProperty =
            DependencyProperty.Register(nameof(OverflowOpenWidth), typeof(GridLength), typeof(TorqueUserControl),
                new PropertyMetadata(new GridLength(0.2, GridUnitType.Star)));

        protected static readonly DependencyProperty OverflowCloseWidthProperty =
            DependencyProperty.Register(nameof(OverflowCloseWidth), typeof(GridLength), typeof(TorqueUserControl),
                new PropertyMetadata(new GridLength(0.2, GridUnitType.Star)));

        protected static readonly DependencyProperty OpenFillWidthProperty =
            DependencyProperty.Register(nameof(OpenFillWidth), typeof(GridLength), typeof(TorqueUserControl),
                new PropertyMetadata(new GridLength(0, GridUnitType.Pixel)));

        protected static readonly DependencyProperty CloseFillWidthProperty =
            DependencyProperty.Register(nameof(CloseFillWidth), typeof(GridLength), typeof(TorqueUserControl),
                new PropertyMetadata(new GridLength(0, GridUnitType.Pixel)));

        /// <summary>
        /// Display switches with plain defaults; no code in this class reacts when they change.
        /// </summary>
        public static readonly DependencyProperty TickSizeProperty =
            DependencyProperty.Register(nameof(TickSize), typeof(double), typeof(TorqueUserControl),
                new PropertyMetadata(10.0));

        public static readonly DependencyProperty ShowTicksProperty =
            DependencyProperty.Register(nameof(ShowTicks), typeof(bool), typeof(TorqueUserControl),
                new PropertyMetadata(true));

        public static readonly DependencyProperty ShowValueInsideProperty =
            DependencyProperty.Register(nameof(ShowValueInside), typeof(bool), typeof(TorqueUserControl),
                new PropertyMetadata(false));

        #endregion TorqueOverflowBars

        /// <summary>
        /// InitializeComponent builds the visual tree from the XAML half of this partial class.
        /// </summary>
        public TorqueUserControl()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Overall current torque; it drives CurrentTorqueValueText only and never affects bar
        /// widths.
        /// </summary>
        public decimal? CurrentTorque
        {
            get => (decimal?) GetValue(CurrentTorqueProperty);
            set => SetValue(CurrentTorqueProperty, value);
        }

        public decimal? CurrentTorqueOpen
        {
            get => (decimal?) GetValue(CurrentTorqueOpenProperty);
            set => SetValue(CurrentTorqueOpenProperty, value);
        }

        public decimal? CurrentTorqueClose
        {
            get => (decimal?) GetValue(CurrentTorqueCloseProperty);
            set => SetValue(CurrentTorqueCloseProperty, value);
        }

        /// <summary>
        /// Setting any of the four tripping or maximum values triggers a full recalculation, so the
        /// final widths are the same whatever order the four are set in.
        /// </summary>
        public decimal? TrippingTorqueOpen
        {
            get => (decimal?) GetValue(TrippingTorqueOpenProperty);
            set => SetValue(TrippingTorqueOpenProperty, value);
        }

        public decimal? TorqueOpenMax
        {
            get => (decimal?) GetValue(TorqueOpenMaxProperty);
            set => SetValue(TorqueOpenMaxProperty, value);
        }

        public decimal? TrippingTorqueClose
        {
            get => (decimal?) GetValue(TrippingTorqueCloseProperty);
            set => SetValue(TrippingTorqueCloseProperty, value);
        }

        public decimal? TorqueCloseMax
        {
            get => (decimal?) GetValue(TorqueCloseMaxProperty);
            set => SetValue(TorqueCloseMaxProperty, value);
        }

        #region PropertyChangedCallbacks

        /// <summary>
        /// When this callback runs, the property already holds e.NewValue, so RecalcOverflowWidths
        /// reads the new maximum through the getter. F1 formats with the current culture, e.g.
        /// 12.34 becomes "12.3", or "12,3" under a comma-decimal culture. The cast is reached only
        /// for a non-null value, so a reset to null cannot throw.
        /// </summary>
        private static void TorqueOpenMaxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TorqueUserControl c)
            {
                c.RecalcOverflowWidths();

                c.TrippingTorqueOpenMaxText =
                    e.NewValue == null ? UndefinedTorqueText : $"{(decimal) e.NewValue:F1}";
            }
        }

        /// <summary>
        /// Close-side counterpart of the open maximum callback. Because both rows share the larger
        /// maximum as their scale, a change here can also rescale the open row. Example: open max
        /// 100, tripping open 60, and close max raised from 80 to 200 moves the open row from
        /// 0.6/0.4/0 to 0.3/0.2/0.5.
        /// </summary>
        private static void TorqueCloseMaxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TorqueUserControl c)
            {
                c.RecalcOverflowWidths();

                c.TrippingTorqueCloseMaxText =
                    e.NewValue == null ? UndefinedTorqueText : $"{(decimal) e.NewValue:F1}";
            }
        }

        /// <summary>
        /// Updates the close row's tripping/overflow split and the tripping-close label together.
        /// </summary>
        private static void TrippingTorqueCloseChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TorqueUserControl c)
            {
                c.RecalcOverflowWidths();
                c.TrippingTorqueCloseText =
                    e.NewValue == null ? UndefinedTorqueText : $"{(decimal) e.NewValue:F1}";
            }
        }

        /// <summary>
        /// Open-side counterpart; recalculating first means the bars and the label reflect the same
        /// new value.
        /// </summary>
        private static void TrippingTorqueOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TorqueUserControl c)
            {
                c.RecalcOverflowWidths();
                c.TrippingTorqueOpenText =
                    e.NewValue == null ? UndefinedTorqueText : $"{(decimal) e.NewValue:F1}";
            }
        }

        /// <summary>
        /// Only text is updated here; current open and close torque never feed the bar geometry.
        /// </summary>
        private static void CurrentTorqueOpenValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TorqueUserControl c)
            {
                c.CurrentTorqueValueOpenText =
                    e.NewValue == null ? UndefinedTorqueText : $"{(decimal) e.NewValue:F1}";
            }
        }

        /// <summary>
        /// Close-side counterpart of the current-open text callback.
        /// </summary>
        private static void CurrentTorqueCloseValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TorqueUserControl c)
            {
                c.CurrentTorqueValueCloseText =
                    e.NewValue == null ? UndefinedTorqueText : $"{(decimal) e.NewValue:F1}";
            }
        }

        /// <summary>
        /// Callback for CurrentTorque; it writes only the overall value text.
        /// </summary>
        private static void TorquePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TorqueUserControl c)
            {
                c.CurrentTorqueValueText =
                    e.NewValue == null ? UndefinedTorqueText : $"{(decimal) e.NewValue:F1}";
            }
        }

        #endregion PropertyChangedCallbacks

        /// <summary>
        /// Splits each direction into three star-sized segments scaled by the larger of the two
        /// maxima. The segments are: the part up to tripping torque, the part from tripping torque
        /// up to that direction's own maximum, and a fill covering the gap up to the larger
        /// maximum. Without clamping, the three ratios of a row sum to exactly 1, so both rows are
        /// drawn on a common scale.
        /// </summary>
        private void RecalcOverflowWidths()
        {
            // Does nothing until all four inputs are set, keeping the previous or default widths.
            // A later reset of any one of them to null likewise freezes the bars at their last
            // values.
            if (TorqueOpenMax == null || TorqueCloseMax == null || TrippingTorqueOpen == null ||
                TrippingTorqueClose == null)
            {
                return;
            }

            // The larger maximum is the common full-scale mark for both rows.
            var torqueMax = Math.Max(TorqueOpenMax.Value, TorqueCloseMax.Value);
            // Decimal division by zero throws DivideByZeroException, so when the larger maximum is
            // zero the widths stay unchanged.
            if (torqueMax == decimal.Zero)
            {
                return;
            }

            // Example: open max 100, close max 80, tripping open 60 and tripping close 50 give
            // torqueMax 100. The open ratios are then 0.6 and 0.4, and the close ratios 0.5 and
            // 0.3.
            var trippingRatioOpen = TrippingTorqueOpen.Value / torqueMax;
            var overflowRatioOpen = (TorqueOpenMax.Value - TrippingTorqueOpen.Value) / torqueMax;
            var trippingRatioClose = TrippingTorqueClose.Value / torqueMax;
            var overflowRatioClose = (TorqueCloseMax.Value - TrippingTorqueClose.Value) / torqueMax;

            // GridLength rejects negative values, so any negative ratio becomes a zero-pixel
            // length. This happens, for example, to the overflow ratio when tripping torque
            // exceeds its maximum, and the row then no longer sums to 1.
            OpenWidth = trippingRatioOpen < 0
                ? new GridLength(0, GridUnitType.Pixel)
                : new GridLength((double) trippingRatioOpen, GridUnitType.Star);

            OverflowOpenWidth = overflowRatioOpen < 0
                ? new GridLength(0, GridUnitType.Pixel)
                : new GridLength((double) overflowRatioOpen, GridUnitType.Star);

            CloseWidth = trippingRatioClose < 0
                ? new GridLength(0, GridUnitType.Pixel)
                : new GridLength((double) trippingRatioClose, GridUnitType.Star);

            OverflowCloseWidth = overflowRatioClose < 0
                ? new GridLength(0, GridUnitType.Pixel)
                : new GridLength((double) overflowRatioClose, GridUnitType.Star);

            // Fill is how far the row's own maximum falls short of torqueMax. Continuing the
            // example, open gets 1 - 100/100 = 0 and close gets 1 - 80/100 = 0.2, so each row
            // totals 1.0 star. The direction holding the larger maximum always gets zero fill.
            var remainingRatioOpen = 1 - TorqueOpenMax.Value / torqueMax;
            var remainingRatioClose = 1 - TorqueCloseMax.Value / torqueMax;

            // Only a negative torqueMax can make these ratios negative; the clamp then turns the
            // fill into zero pixels.
            OpenFillWidth = remainingRatioOpen < 0
                ? new GridLength(0, GridUnitType.Pixel)
                : new GridLength((double) remainingRatioOpen, GridUnitType.Star);

            CloseFillWidth = remainingRatioClose < 0
                ? new GridLength(0, GridUnitType.Pixel)
                : new GridLength((double) remainingRatioClose, GridUnitType.Star);
        }
        /// <summary>
        /// Formatted output kept in step with CurrentTorqueOpen by its callback; the private setter
        /// limits writes through this property to this class.
        /// </summary>
        public string CurrentTorqueValueOpenText
        {
            get => (string) GetValue(CurrentTorqueValueOpenTextProperty);
            private set => SetValue(CurrentTorqueValueOpenTextProperty, value);
        }

        public string CurrentTorqueValueCloseText
        {
            get => (string) GetValue(CurrentTorqueValueCloseTextProperty);
            private set => SetValue(CurrentTorqueValueCloseTextProperty, value);
        }

        /// <summary>
        /// Mirrors CurrentTorque; it holds the placeholder text whenever that value is null.
        /// </summary>
        public string CurrentTorqueValueText
        {
            get => (string) GetValue(CurrentTorqueValueTextProperty);
            private set => SetValue(CurrentTorqueValueTextProperty, value);
        }

        /// <summary>
        /// Formatted TorqueCloseMax, updated right after the close bar widths are recalculated.
        /// </summary>
        public string TrippingTorqueCloseMaxText
        {
            get => (string) GetValue(TrippingTorqueCloseMaxTextProperty);
            private set => SetValue(TrippingTorqueCloseMaxTextProperty, value);
        }

        public string TrippingTorqueOpenMaxText
        {
            get => (string) GetValue(TrippingTorqueOpenMaxTextProperty);
            private set => SetValue(TrippingTorqueOpenMaxTextProperty, value);
        }

        public string TrippingTorqueCloseText
        {
            get => (string) GetValue(TrippingTorqueCloseTextProperty);
            private set => SetValue(TrippingTorqueCloseTextProperty, value);
        }

        public string TrippingTorqueOpenText
        {
            get => (string) GetValue(TrippingTorqueOpenTextProperty);
            private set => SetValue(TrippingTorqueOpenTextProperty, value);
        }

        /// <summary>
        /// Plain pass-through property with no callback; changing it does not touch any formatted
        /// text.
        /// </summary>
        public string Unit
        {
            get => (string) GetValue(UnitProperty);
            set => SetValue(UnitProperty, value);
        }

        #region Layout

        public System.Windows.Media.Brush TorqueBackground
        {
            get => (System.Windows.Media.Brush) GetValue(TorqueBackgroundProperty);
            set => SetValue(TorqueBackgroundProperty, value);
        }

        public System.Windows.Media.Brush OverflowBackground
        {
            get => (System.Windows.Media.Brush) GetValue(OverflowBackgroundProperty);
            set => SetValue(OverflowBackgroundProperty, value);
        }

        public System.Windows.Media.Brush TorqueForeground
        {
            get => (System.Windows.Media.Brush) GetValue(TorqueForegroundProperty);
            set => SetValue(TorqueForegroundProperty, value);
        }

        public System.Windows.Media.Brush OverflowForeground
        {
            get => (System.Windows.Media.Brush) GetValue(OverflowForegroundProperty);
            set => SetValue(OverflowForegroundProperty, value);
        }

        public System.Windows.Media.Brush IconFill
        {
            get => (System.Windows.Media.Brush) GetValue(IconFillProperty);
            set => SetValue(IconFillProperty, value);
        }

        public System.Windows.Media.Brush IconStroke
        {
            get => (System.Windows.Media.Brush) GetValue(IconStrokeProperty);
            set => SetValue(IconStrokeProperty, value);
        }

        public System.Windows.Media.Brush FontColor
        {
            get => (System.Windows.Media.Brush) GetValue(FontColorProperty);
            set => SetValue(FontColorProperty, value);
        }

        public double IconSize
        {
            get => (double) GetValue(IconSizeProperty);
            set => SetValue(IconSizeProperty, value);
        }

        public double IconStrokeThickness
        {
            get => (double) GetValue(IconStrokeThicknessProperty);
            set => SetValue(IconStrokeThicknessProperty, value);
        }

        /// <summary>
        /// Bar geometry produced by RecalcOverflowWidths. The open-side widths have protected
        /// setters and the close-side widths private ones, so a derived class can write only the
        /// open side directly.
        /// </summary>
        protected GridLength OpenWidth
        {
            get => (GridLength) GetValue(OpenWidthProperty);
            set => SetValue(OpenWidthProperty, value);
        }

        protected GridLength CloseWidth
        {
            get => (GridLength) GetValue(CloseWidthProperty);
            private set => SetValue(CloseWidthProperty, value);
        }

        protected GridLength OverflowOpenWidth
        {
            get => (GridLength) GetValue(OverflowOpenWidthProperty);
            set => SetValue(OverflowOpenWidthProperty, value);
        }

        protected GridLength OverflowCloseWidth
        {
            get => (GridLength) GetValue(OverflowCloseWidthProperty);
            private set => SetValue(OverflowCloseWidthProperty, value);
        }

        /// <summary>
        /// Fill segment for the open row; it stays at zero pixels whenever the open maximum is the
        /// larger one.
        /// </summary>
        protected GridLength OpenFillWidth
        {
            get => (GridLength) GetValue(OpenFillWidthProperty);
            set => SetValue(OpenFillWidthProperty, value);
        }

        protected GridLength CloseFillWidth
        {
            get => (GridLength) GetValue(CloseFillWidthProperty);
            private set => SetValue(CloseFillWidthProperty, value);
        }

        public double TickSize
        {
            get => (double) GetValue(TickSizeProperty);
            set => SetValue(TickSizeProperty, value);
        }

        public bool ShowTicks
        {
            get => (bool) GetValue(ShowTicksProperty);
            set => SetValue(ShowTicksProperty, value);
        }

        /// <summary>
        /// Flag with a false default; nothing in this class reads it.
        /// </summary>
        public bool ShowValueInside
        {
            get => (bool) GetValue(ShowValueInsideProperty);
            set => SetValue(ShowValueInsideProperty, value);
        }

        #endregion Layout

        #endregion Properties
    }
}
