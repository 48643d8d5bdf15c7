using System;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.RadialPositionAndTorque
{
    /// <summary>
    /// Position and torque display: Interaction logic for RadialPositionAndTorqueUserControl.xaml
    /// </summary>
    public partial class RadialPositionAndTorqueUserControl : UserControl
    {
        private const string UndefinedValueText = "n/a";

        /// <summary>
        /// Constructor.
        /// </summary>
        public RadialPositionAndTorqueUserControl()
        {
            this.InitializeComponent();
            // Tick layout depends on the rendered size, so it is rebuilt on every resize and not
            // only when the scale values change.
            this.SizeChanged += this.OnSizeChanged;
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.UpdateTicks();
        }

        /// <summary>
        /// This dependency property specifies the 'CurrentPosition'.
        /// </summary>
        public static readonly DependencyProperty CurrentPositionProperty = DependencyProperty.Register(
            "CurrentPosition",
            typeof(decimal?),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(0m, CurrentPositionChangedCallback));

        /// <summary>
        /// Current position.
        /// </summary>
        public decimal? CurrentPosition
        {
            get { return (decimal?)GetValue(CurrentPositionProperty); }
            set { this.SetValue(CurrentPositionProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'CurrentPositionText'.
        /// </summary>
        public static readonly DependencyProperty CurrentPositionTextProperty = DependencyProperty.Register(
            "CurrentPositionText",
            typeof(string),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(UndefinedValueText));

        /// <summary>
        /// Text of current position. This is a read-only property.
        /// </summary>
        public string CurrentPositionText
        {
            get { return (string)GetValue(CurrentPositionTextProperty); }
            private set { this.SetValue(CurrentPositionTextProperty, value); }
        }

        /// <summary>
        /// The stored value itself is not clamped; only the displayed text is limited to the range
        /// 0 to 100. For example, 104.37 shows as "100.0 %" and -2 shows as "0.0 %". A null value
        /// shows as UndefinedValueText. The text is formatted with the current culture, so the
        /// decimal separator follows the UI locale.
        /// </summary>
        private static void CurrentPositionChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var radialPositionAndTorqueUserControl = d as RadialPositionAndTorqueUserControl;
            if (radialPositionAndTorqueUserControl != null)
            {
                if (e.NewValue == null)
                {
                    radialPositionAndTorqueUserControl.CurrentPositionText = UndefinedValueText;
                }
                else
                {
                    decimal newValue = (decimal)e.NewValue;
                    if (newValue < 0)
                    {
                        newValue = 0;
                    }
                    else if (newValue > 100)
                    {
                        newValue = 100;
                    }

                    // F1 rounds to one decimal place, so 42.26 is shown as "42.3 %".
                    radialPositionAndTorqueUserControl.CurrentPositionText = string.Format("{0:F1} %", newValue);
                }
            }
        }

        /// <summary>
        /// This dependency property specifies the 'PositionOverflowBackground'.
        /// </summary>
        public static DependencyProperty PositionOverflowBackgroundProperty = DependencyProperty.Register(
            "PositionOverflowBackground",
            typeof(Brush),
            typeof(RadialPositionAndTorqueUserControl));

        /// <summary>
        /// This radial progress bar background color for positions outside the range 0% .. 100%.
        /// </summary>
        public Brush PositionOverflowBackground
        {
            get
            {
                return (Brush)this.GetValue(PositionOverflowBackgroundProperty);
            }
            set
            {
                this.SetValue(PositionOverflowBackgroundProperty, value);
            }
        }

        /// <summary>
        /// This dependency property specifies the 'PositionOverflowColor'.
        /// </summary>
        public static DependencyProperty PositionOverflowColorProperty = DependencyProperty.Register(
            "PositionOverflowColor",
            typeof(Brush),
            typeof(RadialPositionAndTorqueUserControl));

        public Brush PositionOverflowColor
        {
            get
            {
                return (Brush)this.GetValue(PositionOverflowColorProperty);
            }
            set
            {
                this.SetValue(PositionOverflowColorProperty, value);
            }
        }

        /// <summary>
        /// This dependency property specifies the 'PositionBackground'.
        /// </summary>
        public static DependencyProperty PositionBackgroundProperty = DependencyProperty.Register(
            "PositionBackground",
            typeof(Brush),
            typeof(RadialPositionAndTorqueUserControl));

        /// <summary>
        /// This radial progress bar background color for positions inside range 0% .. 100%.
        /// </summary>
        public Brush PositionBackground
        {
            get
            {
                return (Brush)this.GetValue(PositionBackgroundProperty);
            }
            set
            {
                this.SetValue(PositionBackgroundProperty, value);
            }
        }

        /// <summary>
        /// This dependency property specifies the 'PositionValueColor'.
        /// </summary>
        public static DependencyProperty PositionValueColorProperty = DependencyProperty.Register(
            "PositionValueColor",
            typeof(Brush),
            typeof(RadialPositionAndTorqueUserControl));

        /// <summary>
        /// This is the position indicator for positions inside range 0% .. 100%.
        /// </summary>
        public Brush PositionValueColor
        {
            get
            {
                return (Brush)this.GetValue(PositionValueColorProperty);
            }
            set
            {
                this.SetValue(PositionValueColorProperty, value);
            }
        }

        /// <summary>
        /// This dependency property specifies the 'TorqueValueColor'.
        /// </summary>
        public static DependencyProperty TorqueValueColorProperty = DependencyProperty.Register(
            "TorqueValueColor",
            typeof(Brush),
            typeof(RadialPositionAndTorqueUserControl));

        /// <summary>
        /// This is the torque indicators color for torque values inside range 0% .. 100%.
        /// </summary>
        public Brush TorqueValueColor
        {
            get
            {
                return (Brush)this.GetValue(TorqueValueColorProperty);
            }
            set
            {
                this.SetValue(TorqueValueColorProperty, value);
            }
        }

        /// <summary>
        /// This dependency property specifies the 'TorqueOverflowValueColor'.
        /// </summary>
        public static DependencyProperty TorqueOverflowValueColorProperty = DependencyProperty.Register(
            "TorqueOverflowValueColor",
            typeof(Brush),
            typeof(RadialPositionAndTorqueUserControl));

        /// <summary>
        /// This is the torque indicators color for torque values which are out of the range 0% .. 100%.
        /// </summary>
        public Brush TorqueOverflowValueColor
        {
            get
            {
                return (Brush)this.GetValue(TorqueOverflowValueColorProperty);
            }
            set
            {
                this.SetValue(TorqueOverflowValueColorProperty, value);
            }
        }

        /// <summary>
        /// Torque Background Color
        /// This dependency property specifies the 'TorqueBackground'
        /// </summary>
        public static DependencyProperty TorqueBackgroundProperty =
            DependencyProperty.Register(
                                        "TorqueBackground",
                                        typeof(Brush),
                                        typeof(RadialPositionAndTorqueUserControl));

        public Brush TorqueBackground
        {
            get
            {
                return (Brush)this.GetValue(TorqueBackgroundProperty);
            }
            set
            {
                this.SetValue(TorqueBackgroundProperty, value);
            }
        }

        /// <summary>
        /// Torque Background Color Overflow
        /// This dependency property specifies the 'TorqueBackgroundOverflow'
        /// </summary>
        public static DependencyProperty TorqueOverflowBackgroundProperty =
            DependencyProperty.Register(
                                        "TorqueOverflowBackground",
                                        typeof(Brush),
                                        typeof(RadialPositionAndTorqueUserControl));

        public Brush TorqueOverflowBackground
        {
            get
            {
                return (Brush)this.GetValue(TorqueOverflowBackgroundProperty);
            }
            set
            {
                this.SetValue(TorqueOverflowBackgroundProperty, value);
            }
        }

        /// <summary>
        /// Torque Foreground Color
        /// This dependency property specifies the 'TorqueForeground'
        /// </summary>
        public static DependencyProperty TorqueForegroundProperty = DependencyProperty.Register(
            "TorqueForeground",
            typeof(Brush),
            typeof(RadialPositionAndTorqueUserControl));

        public Brush TorqueForeground
        {
            get
            {
                return (Brush)this.GetValue(TorqueForegroundProperty);
            }
            set
            {
                this.SetValue(TorqueForegroundProperty, value);
            }
        }

        /// <summary>
        /// This dependency property specifies the 'Glow'.
        /// </summary>
        public static readonly DependencyProperty GlowProperty = DependencyProperty.Register(
            "Glow",
            typeof(bool),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(true));

        /// <summary>
        /// Indicating whether position and toque indicators shall provide a glow effect. The default value is 'true'.
        /// </summary>
        public bool Glow
        {
            get { return (bool)GetValue(GlowProperty); }
            set { this.SetValue(GlowProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'CurrentTorqueClose'.
        /// </summary>
        public static readonly DependencyProperty CurrentTorqueCloseProperty = DependencyProperty.Register(
            "CurrentTorqueClose",
            typeof(decimal?),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(CurrentTorqueCloseChanged));

        /// <summary>
        /// The torque close portion of torque.
        /// </summary>
        public decimal? CurrentTorqueClose
        {
            get { return (decimal?)GetValue(CurrentTorqueCloseProperty); }
            set { this.SetValue(CurrentTorqueCloseProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'CurrentTorqueOpen'.
        /// </summary>
        public static readonly DependencyProperty CurrentTorqueOpenProperty = DependencyProperty.Register(
            "CurrentTorqueOpen",
            typeof(decimal?),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(CurrentTorqueOpenChanged));

        /// <summary>
        /// The torque open portion of torque.
        /// </summary>
        public decimal? CurrentTorqueOpen
        {
            get { return (decimal?)GetValue(CurrentTorqueOpenProperty); }
            set { this.SetValue(CurrentTorqueOpenProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'GlowRadius'.
        /// </summary>
        public static readonly DependencyProperty GlowRadiusProperty = DependencyProperty.Register(
            "GlowRadius",
            typeof(double),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(5.0));

        /// <summary>
        /// The radius of the indicator's glow effect. The default value is 5.0.
        /// </summary>
        public double GlowRadius
        {
            get
            {
                return (double)GetValue(GlowRadiusProperty);
            }
            set
            {
                this.SetValue(GlowRadiusProperty, value);
            }
        }

        /// <summary>
        /// This dependency property specifies the 'TickColor'.
        /// </summary>
        public static readonly DependencyProperty TickColorProperty = DependencyProperty.Register(
            "TickColor",
            typeof(Brush),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0, 0, 0))));

        /// <summary>
        /// Color of regular ticks. The default color is black.
        /// </summary>
        public Brush TickColor
        {
            get { return (Brush)GetValue(TickColorProperty); }
            set { this.SetValue(TickColorProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'TickLabelColor'.
        /// </summary>
        public static readonly DependencyProperty TickLabelColorProperty = DependencyProperty.Register(
            "TickLabelColor",
            typeof(Brush),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0, 0, 0))));

        /// <summary>
        /// Color of regular ticks' labels. The default color is black.
        /// </summary>
        public Brush TickLabelColor
        {
            get { return (Brush)GetValue(TickLabelColorProperty); }
            set { this.SetValue(TickLabelColorProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'TrippingTorqueTickColor'.
        /// </summary>
        public static readonly DependencyProperty TrippingTorqueTickColorProperty = DependencyProperty.Register(
            "TrippingTorqueTickColor",
            typeof(Brush),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0, 0, 0))));

        /// <summary>
        /// Color of ticks indicating tripping toruqe values. The default color is black.
        /// </summary>
        public Brush TrippingTorqueTickColor
        {
            get { return (Brush)GetValue(TrippingTorqueTickColorProperty); }
            set { this.SetValue(TrippingTorqueTickColorProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'TrippingTorqueTickLabelColor'.
        /// </summary>
        public static readonly DependencyProperty TrippingTorqueTickLabelColorProperty = DependencyProperty.Register(
            "TrippingTorqueTickLabelColor",
            typeof(Brush),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0, 0, 0))));

        /// <summary>
        /// Color of ticks' labels indicating tripping toruqe values. The default color is black.
        /// </summary>
        public Brush TrippingTorqueTickLabelColor
        {
            get { return (Brush)GetValue(TrippingTorqueTickLabelColorProperty); }
            set { this.SetValue(TrippingTorqueTickLabelColorProperty, value); }
        }

        /// <summary>
        /// The limit is exceeded only when a value is strictly greater than its tripping torque. A
        /// torque exactly equal to the limit does not count. A direction is ignored when either its
        /// current value or its tripping value is null. This runs only when a current torque
        /// changes, so changing a tripping torque alone does not update the flag until the next
        /// torque change.
        /// </summary>
        private void UpdateTorqueStatus()
        {
            this.TorqueExceedsLimit = (this.CurrentTorqueOpen != null
                                && this.TrippingTorqueOpen != null
                                && this.CurrentTorqueOpen.Value > this.TrippingTorqueOpen.Value)

                             || (this.CurrentTorqueClose != null
                                 && this.TrippingTorqueClose != null
                                 && this.CurrentTorqueClose.Value > this.TrippingTorqueClose.Value);
        }

        private static void CurrentTorqueOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var torqueUserControl = d as RadialPositionAndTorqueUserControl;
            if (torqueUserControl != null)
            {
                torqueUserControl.UpdateTorqueStatus();
            }
        }

        private static void CurrentTorqueCloseChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var torqueUserControl = d as RadialPositionAndTorqueUserControl;
            if (torqueUserControl != null)
            {
                torqueUserControl.UpdateTorqueStatus();
            }
        }

        /// <summary>
        /// This dependency property specifies the 'CurrentTorque'.
        /// </summary>
        public static readonly DependencyProperty CurrentTorqueProperty = DependencyProperty.Register(
            "CurrentTorque",
            typeof(decimal?),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(0m, CurrentTorqueChanged));

        /// <summary>
        /// Current torque.
        /// </summary>
        public decimal? CurrentTorque
        {
            get { return (decimal?)GetValue(CurrentTorqueProperty); }
            set { this.SetValue(CurrentTorqueProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'TorqueUnit'.
        /// </summary>
        public static readonly DependencyProperty TorqueUnitProperty = DependencyProperty.Register(
            "TorqueUnit",
            typeof(string),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata("Nm"));

        /// <summary>
        /// String representation of current toruqe engineering unit. Default value is "Nm".
        /// </summary>
        public string TorqueUnit
        {
            get { return (string)GetValue(TorqueUnitProperty); }
            set { this.SetValue(TorqueUnitProperty, value); }
        }

        /// <summary>
        /// The text is built with the TorqueUnit value in effect at this moment. Changing
        /// TorqueUnit afterwards does not reformat the text until CurrentTorque changes again.
        /// </summary>
        private static void CurrentTorqueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var radialPositionAndTorqueUserControl = d as RadialPositionAndTorqueUserControl;
            if (radialPositionAndTorqueUserControl != null)
            {
                // A null torque shows UndefinedValueText; any other value is shown with one
                // decimal place followed by the unit, for example "12.3 Nm".
                radialPositionAndTorqueUserControl.CurrentTorqueValueText = e.NewValue == null ?
                                                                                UndefinedValueText
                                                                                : string.Format("{0:F1} {1}", (decimal)e.NewValue, radialPositionAndTorqueUserControl.TorqueUnit);
            }
        }

        /// <summary>
        /// This dependency property specifies the 'CurrentTorqueValueText'.
        /// </summary>
        public static readonly DependencyProperty CurrentTorqueValueTextProperty = DependencyProperty.Register(
            "CurrentTorqueValueText",
            typeof(string),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(UndefinedValueText));

        /// <summary>
        /// Text representation of current torque including engineering unit. Due to the dependency on 'TorqueUnit' this is a read-only property.
        /// </summary>
        public string CurrentTorqueValueText
        {
            get { return (string)GetValue(CurrentTorqueValueTextProperty); }
            private set { this.SetValue(CurrentTorqueValueTextProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'PositionTickLabelFontSize'.
        /// </summary>
        public static readonly DependencyProperty PositionTickLabelFontSizeProperty = DependencyProperty.Register(
            "PositionTickLabelFontSize",
            typeof(double),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(20.0));

        /// <summary>
        /// Font size of position ticks' labels. The default font size is 20pt.
        /// </summary>
        public double PositionTickLabelFontSize
        {
            get { return (double)GetValue(PositionTickLabelFontSizeProperty); }
            set { this.SetValue(PositionTickLabelFontSizeProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'TorqueTickLabelFontSize'.
        /// </summary>
        public static readonly DependencyProperty TorqueTickLabelFontSizeProperty = DependencyProperty.Register(
            "TorqueTickLabelFontSize",
            typeof(double),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(14.0));

        /// <summary>
        /// Font size of torque ticks' labels. The default font size is 14pt.
        /// </summary>
        public double TorqueTickLabelFontSize
        {
            get { return (double)GetValue(TorqueTickLabelFontSizeProperty); }
            set { this.SetValue(TorqueTickLabelFontSizeProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'TorqueOpenMax'.
        /// </summary>
        public static readonly DependencyProperty TorqueOpenMaxProperty = DependencyProperty.Register(
            "TorqueOpenMax",
            typeof(decimal?),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(0m, UpdateTicks));

        /// <summary>
        /// End value of reference scale for torque open (counter-clockwise).
        /// </summary>
        public decimal? TorqueOpenMax
        {
            get { return (decimal?)GetValue(TorqueOpenMaxProperty); }
            set { this.SetValue(TorqueOpenMaxProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'TrippingTorqueOpen'.
        /// </summary>
        public static readonly DependencyProperty TrippingTorqueOpenProperty = DependencyProperty.Register(
            "TrippingTorqueOpen",
            typeof(decimal?),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(0m, UpdateTicks));

        /// <summary>
        /// Maximum torque value before tripping the device in direction open (counter-clockwise). This value must be less than or equal to 'TorqueOpenMax'.
        /// </summary>
        public decimal? TrippingTorqueOpen
        {
            get { return (decimal?)GetValue(TrippingTorqueOpenProperty);
        }
            set { this.SetValue(TrippingTorqueOpenProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'TrippingTorqueClose'.
        /// </summary>
        public static readonly DependencyProperty TrippingTorqueCloseProperty = DependencyProperty.Register(
            "TrippingTorqueClose",
            typeof(decimal?),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(0m, UpdateTicks));

        /// <summary>
        /// Maximum torque value before tripping the device in direction close (clockwise). This value must be less than or equal to 'TorqueCloseMax'.
        /// </summary>
        public decimal? TrippingTorqueClose
        {
            get { return (decimal?)GetValue(TrippingTorqueCloseProperty); }
            set { this.SetValue(TrippingTorqueCloseProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'TorqueOpenIncrementValue'.
        /// </summary>
        public static readonly DependencyProperty TorqueOpenIncrementValueProperty = DependencyProperty.Register(
            "TorqueOpenIncrementValue",
            typeof(decimal?),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(0m, UpdateTicks));

        /// <summary>
        /// Increment of torque ticks used in direction opening (counter-clockwise).
        /// </summary>
        public decimal? TorqueOpenIncrementValue
        {
            get { return (decimal?)GetValue(TorqueOpenIncrementValueProperty); }
            set { this.SetValue(TorqueOpenIncrementValueProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'TorqueCloseMax'.
        /// </summary>
        public static readonly DependencyProperty TorqueCloseMaxProperty = DependencyProperty.Register(
            "TorqueCloseMax",
            typeof(decimal?),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(0m, UpdateTicks));

        /// <summary>
        /// End value of reference scale for torque close (clockwise).
        /// </summary>
        public decimal? TorqueCloseMax
        {
            get { return (decimal?)GetValue(TorqueCloseMaxProperty); }
            set { this.SetValue(TorqueCloseMaxProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'TorqueCloseIncrementValue'.
        /// </summary>
        public static readonly DependencyProperty TorqueCloseIncrementValueProperty = DependencyProperty.Register(
            "TorqueCloseIncrementValue",
            typeof(decimal?),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(0m, UpdateTicks));

        /// <summary>
        /// Increment of torque ticks used in direction closing (clockwise).
        /// </summary>
        public decimal? TorqueCloseIncrementValue
        {
            get { return (decimal?)GetValue(TorqueCloseIncrementValueProperty); }
            set { this.SetValue(TorqueCloseIncrementValueProperty, value); }
        }

        /// <summary>
        /// Recomputes both torque scales from the open and close Max, TrippingTorque and
        /// IncrementValue properties. It runs on every size change and whenever any of those six
        /// values changes, so it must stay cheap and side-effect free apart from setting the child
        /// bars. Each full torque scale spans 150 degrees; the larger of the two maxima fills it
        /// and the smaller scale is drawn proportionally shorter.
        /// </summary>
        private void UpdateTicks()
        {
            // TorqueOpen
            StringBuilder regularTicks = new StringBuilder();
            decimal? scaleMax = TorqueOpenMax;
            decimal? trippingTorque = TrippingTorqueOpen;
            decimal? tickIncrement = TorqueOpenIncrementValue;

            decimal? otherScaleMax = TorqueCloseMax;
            decimal? otherTrippingTorque = TrippingTorqueClose;
            decimal? otherTickIncrement = TorqueCloseIncrementValue;

            // If any of the six inputs is null, the method returns and the bars keep whatever they
            // showed before. Nothing is cleared, so a scale can go stale until all six values are
            // known again.
            if (scaleMax == null
                 || trippingTorque == null
                 || tickIncrement == null
                 || otherScaleMax == null
                 || otherTrippingTorque == null
                 || otherTickIncrement == null)
            {
                return;
            }

            // Both sides are scaled by the same reference so that equal torques give equal arc
            // lengths in both directions. For example, open max 200 and close max 100 give
            // maxWeight 200, so open gets 150 degrees and close gets 75 degrees.
            var maxWeight = Math.Max(scaleMax.Value, otherScaleMax.Value);
            // A zero reference would divide by zero in the weights below, so this returns early.
            // The default value 0m of every torque property lands here until real maxima arrive.
            if (maxWeight == 0)
            {
                return;
            }

            // All weights are fractions of maxWeight and are later multiplied by 150 degrees.
            // closeWeight is where the tripping limit sits along the arc, and openBackgroundWeight
            // is the part between the tripping limit and the scale end. For example, scaleMax 200,
            // tripping 160 and maxWeight 200 give an overflow offset of 120 degrees and an
            // overflow angle of 30 degrees.
            decimal? alpha = scaleMax / maxWeight;
            decimal? closeWeight = trippingTorque / maxWeight;
            decimal? openBackgroundWeight = (scaleMax - trippingTorque) / maxWeight;
            decimal? otherAlpha = otherScaleMax / maxWeight;
            decimal? otherCloseWeight = otherTrippingTorque / maxWeight;
            decimal? closedBackgroundWeight = (otherScaleMax - otherTrippingTorque) / maxWeight;

            // The tickIncrement > 0 test keeps a zero or negative increment from looping forever,
            // since value would never pass scaleMax. With the default increment of 0 no regular
            // ticks are produced.
            for (decimal value = 0; value <= scaleMax && tickIncrement > 0; value += tickIncrement.Value)
            {
                // Each tick owns a window of plus or minus half an increment. A tick is dropped
                // when the tripping tick falls strictly inside that window, so the two labels do
                // not overlap. For example, with an increment of 50 and tripping 160, the 150 tick
                // spans 125 to 175 and is skipped.
                decimal sameTickData = tickIncrement.Value / 2;
                decimal lowerBoundary = value - sameTickData;
                decimal upperBoundary = value + sameTickData;

                // Ticks exactly at the tripping value or the scale end are left out of the regular
                // list. The tripping value goes into SpecialTickData instead, so it is drawn in
                // the tripping colors.
                if (value != trippingTorque && value != scaleMax)
                {
                    if (trippingTorque <= lowerBoundary || trippingTorque >= upperBoundary)
                    {
                        // Ticks are kept only when a full half-increment fits before the scale
                        // end. This also removes a tick so close to scaleMax that its label would
                        // crowd the end of the arc. For example, max 200 with increment 60 keeps
                        // 0, 60 and 120 but drops 180, because its window reaches 210.
                        if (scaleMax >= upperBoundary)
                        {
                            // Ticks are formatted with the invariant culture and joined with
                            // commas, so a comma decimal separator cannot split one value into two
                            // entries. The list keeps a trailing comma.
                            regularTicks.Append(value.ToString("F1", CultureInfo.InvariantCulture));
                            regularTicks.Append(",");
                        }
                    }
                }
            }

            // The arc angle is proportional to this scale's share of the larger maximum, and Max
            // stays in torque units so tick values map onto the shortened arc.
            this.TorqueOpen.Angle = alpha.Value * 150;
            this.TorqueOpen.Max = scaleMax.Value;
            this.TorqueOpen.TickData = regularTicks.ToString();
            this.TorqueOpen.SpecialTickData = trippingTorque.Value.ToString("F1", CultureInfo.InvariantCulture) ?? "";

            // The overflow bar starts where the tripping limit lies and covers the rest of the
            // scale up to the scale end, so both parts add up to the same total angle as the main
            // bar.
            this.TorqueOpenOverflow.AngleOffset = closeWeight.Value * 150;
            this.TorqueOpenOverflow.Angle = openBackgroundWeight.Value * 150;
            this.TorqueOpenOverflow.Max = scaleMax.Value;

            // TorqueClose
            regularTicks = new StringBuilder();

            // This mirrors the open scale, with one difference: it also skips value 0 (value > 0).
            // Without that, a 0 label would be drawn on both sides of the shared starting point.
            for (decimal value = 0; value <= otherScaleMax && otherTickIncrement > 0; value += otherTickIncrement.Value)
            {
                decimal sameTickData = otherTickIncrement.Value / 2;
                decimal lowerBoundary = value - sameTickData;
                decimal upperBoundary = value + sameTickData;

                if (value > 0 && value != otherTrippingTorque && value != otherScaleMax)
                {
                    if ((otherTrippingTorque <= lowerBoundary || otherTrippingTorque >= upperBoundary) && otherScaleMax >= upperBoundary)
                    {
                        regularTicks.Append(value.ToString("F1", CultureInfo.InvariantCulture));
                        regularTicks.Append(",");
                    }
                }
            }

            // This uses the same 150-degree proportion as the open scale, based on the shared
            // maxWeight.
            this.TorqueClose.Angle = otherAlpha.Value * 150;
            this.TorqueClose.Max = otherScaleMax.Value;
            this.TorqueClose.TickData = regularTicks.ToString();
            this.TorqueClose.SpecialTickData = otherTrippingTorque.Value.ToString("F1", CultureInfo.InvariantCulture) ?? "";

            this.TorqueCloseOverflow.AngleOffset = otherCloseWeight.Value * 150;
            this.TorqueCloseOverflow.Angle = closedBackgroundWeight.Value * 150;
            this.TorqueCloseOverflow.Max = otherScaleMax.Value;
        }

        /// <summary>
        /// This is the shared property-changed callback for all six torque scale properties. It
        /// redraws both scales, because a change on either side can change maxWeight and so the
        /// proportions of the other side.
        /// </summary>
        private static void UpdateTicks(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var radialPositionAndTorqueUserControl = d as RadialPositionAndTorqueUserControl;
            if (radialPositionAndTorqueUserControl != null)
            {
                radialPositionAndTorqueUserControl.UpdateTicks();
            }
        }

        /// <summary>
        /// This dependency property specifies the 'CurrentOperationModeText'.
        /// </summary>
        public static readonly DependencyProperty CurrentOperationModeTextProperty = DependencyProperty.Register(
            "CurrentOperationModeText",
            typeof(string),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(UndefinedValueText));

        /// <summary>
        /// Operation mode text. Default value is "n/a".
        /// </summary>
        public string CurrentOperationModeText
        {
            get { return (string)GetValue(CurrentOperationModeTextProperty); }
            set { this.SetValue(CurrentOperationModeTextProperty, value); }
        }

        /// <summary>
        /// This dependency property specifies the 'TorqueExceedsLimit'.
        /// </summary>
        public static readonly DependencyProperty TorqueExceedsLimitProperty = DependencyProperty.Register(
            "TorqueExceedsLimit",
            typeof(bool),
            typeof(RadialPositionAndTorqueUserControl),
            new PropertyMetadata(false));

        /// <summary>
        /// Indicates whether torque exceeds limit. This is a readonly property.
        /// </summary>
        public bool TorqueExceedsLimit
        {
            get { return (bool)GetValue(TorqueExceedsLimitProperty); }
            private set { this.SetValue(TorqueExceedsLimitProperty, value); }
        }
    }
}
