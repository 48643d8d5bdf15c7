/*
 * Backs a WPF user control that shows a position percentage, a current torque reading and two
 * torque scales, one for opening and one for closing, drawn over a shared angular range. Callers
 * set dependency properties, and change callbacks turn them into derived state. Position and
 * torque values become display strings, the current open and close torques set the
 * TorqueExceedsLimit flag, and the six scale properties rebuild the arc angles and tick lists
 * through UpdateTicks. UpdateTicks does nothing until all six scale values are non-null and the
 * larger maximum is non-zero, so the scale values may arrive in any order. Brushes, font sizes and
 * glow settings are plain styling properties with no callbacks.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.RadialPositionAndTorque
{
    public partial class RadialPositionAndTorqueUserControl
    {
        /// <summary>
        /// Shown instead of a reading whenever a nullable input is null. The registered defaults of
        /// the text properties repeat the same literal, so an unset reading and a null reading look
        /// the same.
        /// </summary>
        private const string UndefinedValueText = "n/a";

        public RadialPositionAndTorqueUserControl()
        {
            InitializeComponent();
            
            // Every resize reruns UpdateTicks, which pushes the current angles, maxima and tick
            // lists to the gauge elements again.
            this.SizeChanged += OnSizeChanged;
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateTicks();
        }

        /// <summary>
        /// The default is 0m, and WPF raises the callback only when the value actually changes. A
        /// first assignment of 0 therefore leaves CurrentPositionText at its "n/a" default until
        /// some other value or null arrives.
        /// </summary>
        public static readonly DependencyProperty CurrentPositionProperty = DependencyProperty.Register(
            nameof(CurrentPosition), typeof(decimal?), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(0m, CurrentPositionChangedCallback));

        public decimal? CurrentPosition
        {
            get => (decimal?)GetValue(CurrentPositionProperty);
            set => SetValue(CurrentPositionProperty, value);
        }

        /// <summary>
        /// Turns the new position into CurrentPositionText. A null value gives "n/a". Any other
        /// value is clamped to 0..100 before formatting, so 105.37 shows as "100.0 %", -3 shows as
        /// "0.0 %" and 42.27 shows as "42.3 %". The stored CurrentPosition itself keeps the
        /// unclamped value.
        /// </summary>
        private static void CurrentPositionChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is RadialPositionAndTorqueUserControl userControl)
            {
                if (e.NewValue == null)
                {
                    userControl.CurrentPositionText = UndefinedValueText;
                }
                else
                {
                    decimal newTargetPosition = (decimal)e.NewValue;

                    if (newTargetPosition < 0m)
                    {
                        newTargetPosition = 0m;
                    }

                    if (newTargetPosition > 100m)
                    {
                        newTargetPosition = 100m;
                    }

                    // The interpolation formats with the current culture, so the decimal separator
                    // follows the UI culture. The tick lists below, by contrast, use the invariant
                    // culture.
                    userControl.CurrentPositionText = $"{newTargetPosition:F1} %";
                }
            }
        }


        /// <summary>
        /// Derived only by the CurrentPosition callback. Its setter is private, so outside code can
        /// read or bind to it but cannot write it.
        /// </summary>
        public static readonly DependencyProperty CurrentPositionTextProperty = DependencyProperty.Register(
            nameof(CurrentPositionText), typeof(string), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata("n/a"));

        public string CurrentPositionText
        {
            get => (string)GetValue(CurrentPositionTextProperty);
            private set => SetValue(CurrentPositionTextProperty, value);
        }

        
        /// <summary>
        /// The position and torque brushes are registered without a default value, so each one
        /// stays null until a style, binding or caller supplies a brush.
        /// </summary>
        public static DependencyProperty PositionOverflowBackgroundProperty = DependencyProperty.Register(
            nameof(PositionOverflowBackground), typeof(Brush), typeof(RadialPositionAndTorqueUserControl));

        public Brush PositionOverflowBackground
        {
            get => (Brush)GetValue(PositionOverflowBackgroundProperty);
            set => SetValue(PositionOverflowBackgroundProperty, value);
        }


        public static DependencyProperty PositionOverflowColorProperty = DependencyProperty.Register(
            nameof(PositionOverflowColor), typeof(Brush), typeof(RadialPositionAndTorqueUserControl));

        public Brush PositionOverflowColor
        {
            get => (Brush)GetValue(PositionOverflowColorProperty);
            set => SetValue(PositionOverflowColorProperty, value);
        }
        public static DependencyProperty PositionBackgroundProperty = DependencyProperty.Register(
            nameof(PositionBackground), typeof(Brush), typeof(RadialPositionAndTorqueUserControl));

        public Brush PositionBackground
        {
            get => (Brush)GetValue(PositionBackgroundProperty);
            set => SetValue(PositionBackgroundProperty, value);
        }


        public static DependencyProperty PositionValueColorProperty = DependencyProperty.Register(
            nameof(PositionValueColor), typeof(Brush), typeof(RadialPositionAndTorqueUserControl));

        public Brush PositionValueColor
        {
            get => (Brush)GetValue(PositionValueColorProperty);
            set => SetValue(PositionValueColorProperty, value);
        }

        public static DependencyProperty TorqueValueColorProperty = DependencyProperty.Register(
            nameof(TorqueValueColor), typeof(Brush), typeof(RadialPositionAndTorqueUserControl));

        public Brush TorqueValueColor
        {
            get => (Brush)GetValue(TorqueValueColorProperty);
            set => SetValue(TorqueValueColorProperty, value);
        }

        public static DependencyProperty TorqueOverflowValueColorProperty = DependencyProperty.Register(
            nameof(TorqueOverflowValueColor), typeof(Brush), typeof(RadialPositionAndTorqueUserControl));

        public Brush TorqueOverflowValueColor
        {
            get => (Brush)GetValue(TorqueOverflowValueColorProperty);
            set => SetValue(TorqueOverflowValueColorProperty, value);
        }

        public static DependencyProperty TorqueBackgroundProperty = DependencyProperty.Register(
            nameof(TorqueBackground), typeof(Brush), typeof(RadialPositionAndTorqueUserControl));

        public Brush TorqueBackground
        {
            get => (Brush)GetValue(TorqueBackgroundProperty);
            set => SetValue(TorqueBackgroundProperty, value);
        }
        public static DependencyProperty TorqueOverflowBackgroundProperty = DependencyProperty.Register(
            nameof(TorqueOverflowBackground), typeof(Brush), typeof(RadialPositionAndTorqueUserControl));

        public Brush TorqueOverflowBackground
        {
            get => (Brush)GetValue(TorqueOverflowBackgroundProperty);
            set => SetValue(TorqueOverflowBackgroundProperty, value);
        }


        public static DependencyProperty TorqueForegroundProperty = DependencyProperty.Register(
            nameof(TorqueForeground), typeof(Brush), typeof(RadialPositionAndTorqueUserControl));

        public Brush TorqueForeground
        {
            get => (Brush)GetValue(TorqueForegroundProperty);
            set => SetValue(TorqueForegroundProperty, value);
        }

        public static readonly DependencyProperty GlowProperty = DependencyProperty.Register(nameof(Glow),
            typeof(bool), typeof(RadialPositionAndTorqueUserControl), new PropertyMetadata(true));

        public bool Glow
        {
            get => (bool)GetValue(GlowProperty);
            set => SetValue(GlowProperty, value);
        }

        /// <summary>
        /// Registered with a callback but no default, so the value starts as null and
        /// TorqueExceedsLimit stays false until a reading arrives. Each change recomputes the flag
        /// through UpdateTorqueStatus.
        /// </summary>
        public static readonly DependencyProperty CurrentTorqueCloseProperty = DependencyProperty.Register(
            nameof(CurrentTorqueClose), typeof(decimal?), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(CurrentTorqueCloseChanged));

        public decimal? CurrentTorqueClose
        {
            get => (decimal?)GetValue(CurrentTorqueCloseProperty);
            set => SetValue(CurrentTorqueCloseProperty, value);
        }

        public static readonly DependencyProperty CurrentTorqueOpenProperty = DependencyProperty.Register(
            nameof(CurrentTorqueOpen), typeof(decimal?), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(CurrentTorqueOpenChanged));

        public decimal? CurrentTorqueOpen
        {
            get => (decimal?)GetValue(CurrentTorqueOpenProperty);
            set => SetValue(CurrentTorqueOpenProperty, value);
        }


        public static readonly DependencyProperty GlowRadiusProperty = DependencyProperty.Register(
            nameof(GlowRadius), typeof(double), typeof(RadialPositionAndTorqueUserControl), new PropertyMetadata(5d));

        public double GlowRadius
        {
            get => (double)GetValue(GlowRadiusProperty);
            set => SetValue(GlowRadiusProperty, value);
        }

        /// <summary>
        /// The default brush is a single object held in the property metadata, so every instance
        /// that never sets TickColor shares that same black brush. The other tick brushes below
        /// follow the same pattern.
        /// </summary>
        public static readonly DependencyProperty TickColorProperty = DependencyProperty.Register(nameof(TickColor),
            typeof(Brush), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0, 0, 0))));

        public Brush TickColor
        {
            get => (Brush)GetValue(TickColorProperty);
            set => SetValue(TickColorProperty, value);
        }

        public static readonly DependencyProperty TickLabelColorProperty = DependencyProperty.Register(
            nameof(TickLabelColor), typeof(Brush), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0, 0, 0))));

        public Brush TickLabelColor
        {
            get => (Brush)GetValue(TickLabelColorProperty);
            set => SetValue(TickLabelColorProperty, value);
        }

        public static readonly DependencyProperty TrippingTorqueTickColorProperty = DependencyProperty.Register(
            nameof(TrippingTorqueTickColor), typeof(Brush), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0, 0, 0))));

        public Brush TrippingTorqueTickColor
        {
            get => (Brush)GetValue(TrippingTorqueTickColorProperty);
            set => SetValue(TrippingTorqueTickColorProperty, value);
        }

        public static readonly DependencyProperty TrippingTorqueTickLabelColorProperty = DependencyProperty.Register(
            nameof(TrippingTorqueTickLabelColor), typeof(Brush), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0, 0, 0))));

        public Brush TrippingTorqueTickLabelColor
        {
            get => (Brush)GetValue(TrippingTorqueTickLabelColorProperty);
            set => SetValue(TrippingTorqueTickLabelColorProperty, value);
        }

        /// <summary>
        /// Sets TorqueExceedsLimit when either direction's current torque is strictly above its
        /// tripping torque. A side where either value is null counts as not exceeding. For example,
        /// open 120 with tripping 100 gives true, while open 100 with tripping 100 gives false. The
        /// method runs only when CurrentTorqueOpen or CurrentTorqueClose changes. A change to a
        /// tripping torque alone does not refresh the flag until the next current-torque change.
        /// </summary>
        private void UpdateTorqueStatus()
        {
            TorqueExceedsLimit = (CurrentTorqueOpen.HasValue && TrippingTorqueOpen.HasValue &&
                                  CurrentTorqueOpen.Value > TrippingTorqueOpen.Value) ||
                                 (CurrentTorqueClose.HasValue && TrippingTorqueClose.HasValue &&
                                  CurrentTorqueClose.Value > TrippingTorqueClose.Value);
        }

        private static void CurrentTorqueOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is RadialPositionAndTorqueUserControl userControl)
            {
                userControl.UpdateTorqueStatus();
            }
        }

        private static void CurrentTorqueCloseChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is RadialPositionAndTorqueUserControl userControl)
            {
                userControl.UpdateTorqueStatus();
            }
        }

        /// <summary>
        /// Like CurrentPosition, the default is 0m, so a first assignment of 0 raises no change and
        /// CurrentTorqueValueText keeps "n/a".
        /// </summary>
        public static readonly DependencyProperty CurrentTorqueProperty = DependencyProperty.Register(
            nameof(CurrentTorque), typeof(decimal?), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(0m, CurrentTorqueChanged));

        public decimal? CurrentTorque
        {
            get => (decimal?)GetValue(CurrentTorqueProperty);
            set => SetValue(CurrentTorqueProperty, value);
        }

        /// <summary>
        /// No callback is registered here. The unit is read only when CurrentTorque changes, so
        /// changing TorqueUnit alone leaves the existing text with the old unit.
        /// </summary>
        public static readonly DependencyProperty TorqueUnitProperty = DependencyProperty.Register(
            nameof(TorqueUnit), typeof(string), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata("Nm"));

        public string TorqueUnit
        {
            get => (string)GetValue(TorqueUnitProperty);
            set => SetValue(TorqueUnitProperty, value);
        }

        private static void CurrentTorqueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is RadialPositionAndTorqueUserControl userControl)
            {
                // A null value shows "n/a". Otherwise the value is formatted to one decimal in the
                // current culture and followed by the unit, so 12.34 with "Nm" becomes "12.3 Nm".
                // Unlike the position, the torque value is not clamped.
                userControl.CurrentTorqueValueText = e.NewValue == null
                    ? UndefinedValueText
                    : $"{(decimal)e.NewValue:F1} {userControl.TorqueUnit}";
            }
        }

        /// <summary>
        /// Written only by the CurrentTorque callback through the private setter.
        /// </summary>
        public static readonly DependencyProperty CurrentTorqueValueTextProperty = DependencyProperty.Register(
            nameof(CurrentTorqueValueText), typeof(string), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata("n/a"));

        public string CurrentTorqueValueText
        {
            get => (string)GetValue(CurrentTorqueValueTextProperty);
            private set => SetValue(CurrentTorqueValueTextProperty, value);
        }

        public static readonly DependencyProperty PositionTickLabelFontSizeProperty = DependencyProperty.Register(
            nameof(PositionTickLabelFontSize), typeof(double), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(20d));

        public double PositionTickLabelFontSize
        {
            get => (double)GetValue(PositionTickLabelFontSizeProperty);
            set => SetValue(PositionTickLabelFontSizeProperty, value);
        }

        public static readonly DependencyProperty TorqueTickLabelFontSizeProperty = DependencyProperty.Register(
            nameof(TorqueTickLabelFontSize), typeof(double), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(14d));

        public double TorqueTickLabelFontSize
        {
            get => (double)GetValue(TorqueTickLabelFontSizeProperty);
            set => SetValue(TorqueTickLabelFontSizeProperty, value);
        }


        /// <summary>
        /// The six scale properties (open and close maximum, tripping torque and tick increment)
        /// all route changes to the static UpdateTicks callback. Their 0m defaults make the larger
        /// maximum zero, so nothing is drawn until a non-zero maximum is set.
        /// </summary>
        public static readonly DependencyProperty TorqueOpenMaxProperty = DependencyProperty.Register(
            nameof(TorqueOpenMax), typeof(decimal?), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(0m, UpdateTicks));

        public decimal? TorqueOpenMax
        {
            get => (decimal?)GetValue(TorqueOpenMaxProperty);
            set => SetValue(TorqueOpenMaxProperty, value);
        }

        public static readonly DependencyProperty TrippingTorqueOpenProperty = DependencyProperty.Register(
            nameof(TrippingTorqueOpen), typeof(decimal?), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(0m, UpdateTicks));

        public decimal? TrippingTorqueOpen
        {
            get => (decimal?)GetValue(TrippingTorqueOpenProperty);
            set => SetValue(TrippingTorqueOpenProperty, value);
        }

        public static readonly DependencyProperty TrippingTorqueCloseProperty = DependencyProperty.Register(
            nameof(TrippingTorqueClose), typeof(decimal?), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(0m, UpdateTicks));

        public decimal? TrippingTorqueClose
        {
            get => (decimal?)GetValue(TrippingTorqueCloseProperty);
            set => SetValue(TrippingTorqueCloseProperty, value);
        }

        public static readonly DependencyProperty TorqueOpenIncrementValueProperty = DependencyProperty.Register(
            nameof(TorqueOpenIncrementValue), typeof(decimal?), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(0m, UpdateTicks));

        public decimal? TorqueOpenIncrementValue
        {
            get => (decimal?)GetValue(TorqueOpenIncrementValueProperty);
            set => SetValue(TorqueOpenIncrementValueProperty, value);
        }

        public static readonly DependencyProperty TorqueCloseMaxProperty = DependencyProperty.Register(
            nameof(TorqueCloseMax), typeof(decimal?), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(0m, UpdateTicks));

        public decimal? TorqueCloseMax
        {
            get => (decimal?)GetValue(TorqueCloseMaxProperty);
            set => SetValue(TorqueCloseMaxProperty, value);
        }

        public static readonly DependencyProperty TorqueCloseIncrementValueProperty = DependencyProperty.Register(
            nameof(TorqueCloseIncrementValue), typeof(decimal?), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(0m, UpdateTicks));

        public decimal? TorqueCloseIncrementValue
        {
            get => (decimal?)GetValue(TorqueCloseIncrementValueProperty);
            set => SetValue(TorqueCloseIncrementValueProperty, value);
        }


        /// <summary>
        /// Rebuilds both torque scales from the six scale properties. Both directions are measured
        /// against the larger of the two maxima, with 150 degrees standing for that maximum. For
        /// each side, the method writes the main arc's angle, maximum, regular tick list and
        /// tripping tick, then the overflow arc that runs from the tripping torque up to that
        /// side's maximum.
        /// </summary>
        private void UpdateTicks()
        {
            StringBuilder ticksBuilder = new StringBuilder();

            decimal? torqueOpenMax = TorqueOpenMax;
            decimal? trippingTorqueOpen = TrippingTorqueOpen;
            decimal? torqueOpenIncrementValue = TorqueOpenIncrementValue;

            decimal? torqueCloseMax = TorqueCloseMax;
            decimal? trippingTorqueClose = TrippingTorqueClose;
            decimal? torqueCloseIncrementValue = TorqueCloseIncrementValue;

            // Any missing value stops the whole rebuild, and the gauge elements keep whatever they
            // last received.
            if (!torqueOpenMax.HasValue || !trippingTorqueOpen.HasValue || !torqueOpenIncrementValue.HasValue ||
                !torqueCloseMax.HasValue || !trippingTorqueClose.HasValue || !torqueCloseIncrementValue.HasValue)
            {
                return;
            }

            // Both scales share this divisor so their arcs stay proportional to each other. With
            // TorqueOpenMax 200 and TorqueCloseMax 100, for example, the divisor is 200 and the
            // close arc ends up half as long.
            decimal maxValue = Math.Max(torqueOpenMax.Value, torqueCloseMax.Value);
            
            // Returning here prevents a division by zero in the fractions below.
            if (maxValue == 0)
            {
                return;
            }

            // Fractions of the shared maximum. With open max 200, tripping open 150, close max 100
            // and tripping close 80, these are open 1.0, tripping open 0.75, open overflow 0.25,
            // close 0.5, tripping close 0.4 and close overflow 0.1.
            decimal? torqueOpenMaxPercentage = torqueOpenMax / maxValue;
            decimal? trippingTorqueOpenPercentage = trippingTorqueOpen / maxValue;
            decimal? openOverflowPercentage = (torqueOpenMax - trippingTorqueOpen) / maxValue;
            decimal? torqueCloseMaxPercentage = torqueCloseMax / maxValue;
            decimal? trippingTorqueClosePercentage = trippingTorqueClose / maxValue;
            decimal? closeOverflowPercentage = (torqueCloseMax - trippingTorqueClose) / maxValue;

            // Walks from 0 up to and including the open maximum in steps of the increment. The
            // increment > 0 test ends the loop at once for a zero or negative increment, which
            // would otherwise never advance the counter.
            for (decimal currentTickValue = 0;
                 currentTickValue <= torqueOpenMax && torqueOpenIncrementValue > 0;
                 currentTickValue += torqueOpenIncrementValue.Value)
            {
                // These form a window of half an increment on either side of the current tick. The
                // names are swapped relative to their values: the value called upper bound is the
                // lower edge of the window.
                var torqueOpenTickUpperBound = currentTickValue - torqueOpenIncrementValue / 2;
                var torqueOpenTickLowerBound = currentTickValue + torqueOpenIncrementValue / 2;

                // A tick is kept only if it is neither the tripping value nor the maximum, the
                // tripping value lies outside the tick's window, and the maximum is at least half
                // an increment beyond the tick. With max 200, tripping 150 and increment 50, the
                // ticks 0, 50 and 100 pass. The tick at 150 matches the tripping value and 200
                // matches the maximum, so the result is "0.0,50.0,100.0,".
                if (currentTickValue != trippingTorqueOpen && currentTickValue != torqueOpenMax &&
                    (trippingTorqueOpen <= torqueOpenTickUpperBound || trippingTorqueOpen >= torqueOpenTickLowerBound) &&
                    torqueOpenMax >= torqueOpenTickLowerBound)
                {
                    // Invariant-culture formatting keeps the decimal separator a dot. A
                    // comma-decimal culture would otherwise clash with the comma that separates
                    // list entries. Every entry, including the last, is followed by a comma.
                    ticksBuilder.Append(currentTickValue.ToString("F1", CultureInfo.InvariantCulture));
                    ticksBuilder.Append(",");
                }
            }

            // Scales the fraction to degrees: an open maximum equal to the shared maximum spans
            // the full 150 degrees.
            TorqueOpen.Angle = torqueOpenMaxPercentage.Value * 150;
            TorqueOpen.Max = torqueOpenMax.Value;
            TorqueOpen.TickData = ticksBuilder.ToString();
            // The tripping torque is passed separately as the special tick, which is why the loop
            // above drops it and any tick too close to it.
            TorqueOpen.SpecialTickData = $"{trippingTorqueOpen.Value.ToString("F1", CultureInfo.InvariantCulture)}" ?? "";

            // The overflow arc starts at the tripping position and covers the rest up to the
            // maximum. In the example, it starts at 0.75 × 150 = 112.5 degrees and spans 0.25 ×
            // 150 = 37.5 degrees.
            TorqueOpenOverflow.AngleOffset = trippingTorqueOpenPercentage.Value * 150;
            TorqueOpenOverflow.Angle = openOverflowPercentage.Value * 150;
            TorqueOpenOverflow.Max = torqueOpenMax.Value;

            // A fresh builder keeps the open ticks out of the close list.
            ticksBuilder = new StringBuilder();

            for (decimal currentTickValue = 0;
                 currentTickValue <= torqueCloseMax && torqueCloseIncrementValue > 0;
                 currentTickValue += torqueCloseIncrementValue.Value)
            {
                var torqueCloseTickUpperBound = currentTickValue - torqueCloseIncrementValue / 2;
                var torqueCloseTickLowerBound = currentTickValue + torqueCloseIncrementValue / 2;

                // Same filter as the open side, except that the tick at 0 is also skipped. With
                // close max 100, tripping 80 and increment 25, the ticks 25 and 50 pass. The tick
                // at 75 falls inside the window 62.5..87.5 around the tripping value, and 100 is
                // the maximum, so the result is "25.0,50.0,".
                if (currentTickValue > 0 && currentTickValue != trippingTorqueClose && currentTickValue != torqueCloseMax &&
                    (trippingTorqueClose <= torqueCloseTickUpperBound || trippingTorqueClose >= torqueCloseTickLowerBound) &&
                    torqueCloseMax >= torqueCloseTickLowerBound)
                {
                    ticksBuilder.Append(currentTickValue.ToString("F1", CultureInfo.InvariantCulture));
                    ticksBuilder.Append(",");
                }
            }

            // In the example, the close arc spans 0.5 × 150 = 75 degrees, and its overflow starts
            // at 0.4 × 150 = 60 degrees and spans 0.1 × 150 = 15 degrees.
            TorqueClose.Angle = torqueCloseMaxPercentage.Value * 150;
            TorqueClose.Max = torqueCloseMax.Value;
            TorqueClose.TickData = ticksBuilder.ToString();
            TorqueClose.SpecialTickData = $"{trippingTorqueClose.Value.ToString("F1", CultureInfo.InvariantCulture)}" ?? "";

            TorqueCloseOverflow.AngleOffset = trippingTorqueClosePercentage.Value * 150;
            TorqueCloseOverflow.Angle = closeOverflowPercentage.Value * 150;
            TorqueCloseOverflow.Max = torqueCloseMax.Value;
        }

        /// <summary>
        /// Property-changed callback shared by the six scale properties. It forwards to the
        /// instance overload on the control that owns the changed value.
        /// </summary>
        private static void UpdateTicks(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is RadialPositionAndTorqueUserControl userControl)
            {
                userControl.UpdateTicks();
            }
        }


        /// <summary>
        /// Plain text with an "n/a" default and no callback. Whatever a caller sets is stored
        /// unchanged.
        /// </summary>
        public static readonly DependencyProperty CurrentOperationModeTextProperty = DependencyProperty.Register(
            nameof(CurrentOperationModeText), typeof(string), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata("n/a"));

        public string CurrentOperationModeText
        {
            get => (string)GetValue(CurrentOperationModeTextProperty);
            set => SetValue(CurrentOperationModeTextProperty, value);
        }

        /// <summary>
        /// Computed only by UpdateTorqueStatus. The private setter lets bindings read the flag but
        /// not change it.
        /// </summary>
        public static readonly DependencyProperty TorqueExceedsLimitProperty = DependencyProperty.Register(
            nameof(TorqueExceedsLimit), typeof(bool), typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(false));

        public bool TorqueExceedsLimit
        {
            get => (bool)GetValue(TorqueExceedsLimitProperty);
            private set => SetValue(TorqueExceedsLimitProperty, value);
        }
    }
}
