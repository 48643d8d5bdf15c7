/*
 * Shows an actuator position as text with a unit, and holds brushes, icon sizing and an
 * operation-mode caption as bindable properties for the XAML view. Six dependency properties
 * (position, unit, decimal places, low limit, high limit and the limit switch) each have a change
 * callback, and all of these callbacks lead into one static formatter. Each callback passes the
 * changed value from the event args and reads the other five inputs from the control. The
 * formatter writes the read-only CurrentPositionText, so a view binds to that text instead of
 * formatting CurrentPosition itself. The other properties have no callbacks and only store values
 * for the view.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Position
{
    /// <summary>
    /// Interaction logic for PositionUserControl.xaml
    /// </summary>
    public partial class PositionUserControl : UserControl
    {
        /// <summary>
        /// Placeholder shown when no position is known. It is also the initial value of
        /// CurrentPositionText and CurrentOperationModeText, so until a callback runs the position
        /// text has no unit after it.
        /// </summary>
        private const string UNDEFINED_POSITION_TEXT = "n/a";

        /// <summary>
        /// Null by default, meaning no reading yet. Any change reformats the text, and setting null
        /// after a real value gives the placeholder followed by the unit.
        /// </summary>
        public static readonly DependencyProperty CurrentPositionProperty = DependencyProperty.Register(
            nameof(CurrentPosition),
            typeof(double?), typeof(PositionUserControl), new PropertyMetadata(null, CurrentPositionPropertyChangedCallback));

        /// <summary>
        /// Lower clamp bound, default 0, used only while LimitPosition is true. Changing it
        /// reformats the current text at once.
        /// </summary>
        public static readonly DependencyProperty PositionValueLowLimitProperty = DependencyProperty.Register(
            nameof(PositionValueLowLimit),
            typeof(double), typeof(PositionUserControl), new PropertyMetadata(0.0, PositionValueLowLimitPropertyChangedCallback));

        public double PositionValueLowLimit
        {
            get { return (double)GetValue(PositionValueLowLimitProperty); }
            set { SetValue(PositionValueLowLimitProperty, value); }
        }

        /// <summary>
        /// Takes the new bound from the event args and every other input from the control, so the
        /// text shows the new limit without waiting for a new position reading.
        /// </summary>
        private static void PositionValueLowLimitPropertyChangedCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (d is PositionUserControl socket)
            {
                UpdatePositionText(socket, 
                    socket.CurrentPosition,
                    socket.PositionUnit,
                    socket.PositionDecimalPlaces,
                    (double)e.NewValue,
                    socket.PositionValueHighLimit,
                    socket.LimitPosition);
            }
        }

        /// <summary>
        /// Upper clamp bound, default 100, which fits the default percent unit.
        /// </summary>
        public static readonly DependencyProperty PositionValueHighLimitProperty = DependencyProperty.Register(
            nameof(PositionValueHighLimit),
            typeof(double), typeof(PositionUserControl), new PropertyMetadata(100.0, PositionValueHighLimitPropertyChangedCallback));

        public double PositionValueHighLimit
        {
            get { return (double)GetValue(PositionValueHighLimitProperty); }
            set { SetValue(PositionValueHighLimitProperty, value); }
        }

        private static void PositionValueHighLimitPropertyChangedCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (d is PositionUserControl socket)
            {
                UpdatePositionText(socket, 
                    socket.CurrentPosition,
                    socket.PositionUnit,
                    socket.PositionDecimalPlaces,
                    socket.PositionValueLowLimit,
                    (double)e.NewValue,
                    socket.LimitPosition);
            }
        }

        /// <summary>
        /// The usual path: each new position reading is reformatted with the current unit,
        /// precision and limits.
        /// </summary>
        private static void CurrentPositionPropertyChangedCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (d is PositionUserControl socket)
            {
                UpdatePositionText(socket, 
                    (double?)e.NewValue,
                    socket.PositionUnit,
                    socket.PositionDecimalPlaces, 
                    socket.PositionValueLowLimit,
                    socket.PositionValueHighLimit,
                    socket.LimitPosition);
            }
        }

        /// <summary>
        /// Reformats even when the position is null, so the placeholder always carries the current
        /// unit.
        /// </summary>
        private static void PositionUnitPropertyChangedCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (d is PositionUserControl socket)
            {
                UpdatePositionText(socket, 
                    socket.CurrentPosition,
                    (string)e.NewValue,
                    socket.PositionDecimalPlaces,
                    socket.PositionValueLowLimit,
                    socket.PositionValueHighLimit,
                    socket.LimitPosition);
            }
        }

        /// <summary>
        /// The precision is unsigned, so a negative digit count can never reach the format string.
        /// </summary>
        private static void PositionDecimalPlacesPropertyChangedCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (d is PositionUserControl socket)
            {
                UpdatePositionText(socket, 
                    socket.CurrentPosition,
                    socket.PositionUnit,
                    (uint)e.NewValue,
                    socket.PositionValueLowLimit,
                    socket.PositionValueHighLimit,
                    socket.LimitPosition);
            }
        }

        /// <summary>
        /// Turning clamping on or off reformats at once, so an out-of-range reading switches
        /// between its raw value and the clamped value.
        /// </summary>
        private static void LimitPositionPropertyChangedCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (d is PositionUserControl socket)
            {
                UpdatePositionText(socket, 
                    socket.CurrentPosition,
                    socket.PositionUnit,
                    socket.PositionDecimalPlaces,
                    socket.PositionValueLowLimit,
                    socket.PositionValueHighLimit,
                    (bool)e.NewValue);
            }
        }

        /// <summary>
        /// Builds the text as the number, a space, then the unit. The number uses the fixed-point
        /// format "F" plus the decimal count, which rounds and uses the current culture's decimal
        /// separator. With clamping on, a reading below the low bound shows the low bound, and a
        /// reading above the high bound shows the high bound; the low check runs first. Example:
        /// position 104.37, one decimal place, limits 0 to 100 and unit "%" give "100.0 %", and
        /// with clamping off they give "104.4 %".
        /// </summary>
        private static void UpdatePositionText(
            PositionUserControl positionUserControl, 
            double? position,
            string positionUnit, 
            uint positionDecimalPlaces,
            double positionValueLowLimit,
            double positionValueHighLimit,
            bool limitPosition)
        {
            if (!position.HasValue)
            {
                // A null unit joins as an empty string, which leaves the placeholder followed by a
                // trailing space.
                positionUserControl.CurrentPositionText = UNDEFINED_POSITION_TEXT + ' ' + positionUnit;
            }
            else
            {
                if ((limitPosition) && (position.Value < positionValueLowLimit))
                {
                    positionUserControl.CurrentPositionText =
                        positionValueLowLimit.ToString("F" + positionDecimalPlaces) + ' ' + positionUnit;
                }
                else if ((limitPosition) && (position.Value > positionValueHighLimit))
                {
                    positionUserControl.CurrentPositionText =
                        positionValueHighLimit.ToString("F" + positionDecimalPlaces) + ' ' + positionUnit;
                }
                else
                {
                    positionUserControl.CurrentPositionText =
                        position.Value.ToString("F" + positionDecimalPlaces) + ' ' + positionUnit;
                }
            }
        }

        /// <summary>
        /// Only the formatter writes this, so it needs no change callback of its own.
        /// </summary>
        public static readonly DependencyProperty CurrentPositionTextProperty = DependencyProperty.Register(
            nameof(CurrentPositionText),
            typeof(string), typeof(PositionUserControl), new PropertyMetadata(UNDEFINED_POSITION_TEXT));

        public static readonly DependencyProperty PositionUnitProperty = DependencyProperty.Register(
            nameof(PositionUnit),
            typeof(string), typeof(PositionUserControl), new PropertyMetadata("%", PositionUnitPropertyChangedCallback));

        /// <summary>
        /// The default of 0 gives whole numbers: a reading of 42.6 shows as "43 %".
        /// </summary>
        public static readonly DependencyProperty PositionDecimalPlacesProperty = DependencyProperty.Register(
            nameof(PositionDecimalPlaces),
            typeof(uint), typeof(PositionUserControl), new PropertyMetadata(0u, PositionDecimalPlacesPropertyChangedCallback));

        /// <summary>
        /// On by default, so readings outside the limits are shown clamped unless a caller turns
        /// this off.
        /// </summary>
        public static readonly DependencyProperty LimitPositionProperty = DependencyProperty.Register(
            nameof(LimitPosition),
            typeof(bool), typeof(PositionUserControl), new PropertyMetadata(true, LimitPositionPropertyChangedCallback));

        /// <summary>
        /// Has no change callback because it has no effect on the formatted text.
        /// </summary>
        public static readonly DependencyProperty ShowCurrentPositionInsideProperty = DependencyProperty.Register(
            nameof(ShowCurrentPositionInside),
            typeof(bool), typeof(PositionUserControl), new PropertyMetadata(true));

        public double? CurrentPosition
        {
            get { return (double?)GetValue(CurrentPositionProperty); }
            set { SetValue(CurrentPositionProperty, value); }
        }

        public string CurrentPositionText
        {
            get { return (string)GetValue(CurrentPositionTextProperty); }
            // The setter is private, so outside code cannot overwrite the text that the formatter
            // builds from its inputs.
            private set { SetValue(CurrentPositionTextProperty, value); }
        }

        public string PositionUnit
        {
            get { return (string)GetValue(PositionUnitProperty); }
            set { SetValue(PositionUnitProperty, value); }
        }

        public uint PositionDecimalPlaces
        {
            get { return (uint)GetValue(PositionDecimalPlacesProperty); }
            set { SetValue(PositionDecimalPlacesProperty, value); }
        }

        public bool LimitPosition
        {
            get { return (bool)GetValue(LimitPositionProperty); }
            set { SetValue(LimitPositionProperty, value); }
        }

        public bool ShowCurrentPositionInside
        {
            get { return (bool)GetValue(ShowCurrentPositionInsideProperty); }
            set { SetValue(ShowCurrentPositionInsideProperty, value); }
        }

        /// <summary>
        /// Registered without metadata, so this brush and the other brushes below stay null until
        /// they are set.
        /// </summary>
        public static DependencyProperty ProgressBackgroundProperty =
            DependencyProperty.Register("ProgressBackground", typeof(Brush), typeof(PositionUserControl));

        public static DependencyProperty ProgressForegroundProperty =
            DependencyProperty.Register("ProgressForeground", typeof(Brush), typeof(PositionUserControl));

        public Brush ProgressBackground
        {
            get => (Brush) GetValue(ProgressBackgroundProperty);
            set => SetValue(ProgressBackgroundProperty, value);
        }

        public Brush ProgressForeground
        {
            get => (Brush)GetValue(ProgressForegroundProperty);
            set => SetValue(ProgressForegroundProperty, value);
        }

        public static DependencyProperty IconFillProperty =
            DependencyProperty.Register("IconFill", typeof(Brush), typeof(PositionUserControl));

        public Brush IconFill
        {
            get => (Brush)GetValue(IconFillProperty);
            set => SetValue(IconFillProperty, value);
        }

        public static DependencyProperty IconStrokeProperty =
            DependencyProperty.Register("IconStroke", typeof(Brush), typeof(PositionUserControl));

        public Brush IconStroke
        {
            get => (Brush)GetValue(IconStrokeProperty);
            set => SetValue(IconStrokeProperty, value);
        }

        /// <summary>
        /// The defaults of 1 and 32 (the icon size below) apply until the view or a caller sets
        /// other values.
        /// </summary>
        public static readonly DependencyProperty IconStrokeThicknessProperty = DependencyProperty.Register(
            nameof(IconStrokeThickness),
            typeof(double), typeof(PositionUserControl), new PropertyMetadata(1.0));

        public double IconStrokeThickness
        {
            get => (double)GetValue(IconStrokeThicknessProperty);
            set => SetValue(IconStrokeThicknessProperty, value);
        }

        public static readonly DependencyProperty IconSizeProperty = DependencyProperty.Register(
            nameof(IconSize),
            typeof(double), typeof(PositionUserControl), new PropertyMetadata(32.0));

        public double IconSize
        {
            get => (double)GetValue(IconSizeProperty);
            set => SetValue(IconSizeProperty, value);
        }

        /// <summary>
        /// Shares the placeholder default with the position text, but only outside code sets it;
        /// nothing in this control computes it.
        /// </summary>
        public static readonly DependencyProperty CurrentOperationModeTextProperty = DependencyProperty.Register(
            nameof(CurrentOperationModeText),
            typeof(string), typeof(PositionUserControl), new PropertyMetadata(UNDEFINED_POSITION_TEXT));

        public string CurrentOperationModeText
        {
            get { return (string)GetValue(CurrentOperationModeTextProperty); }
            set { SetValue(CurrentOperationModeTextProperty, value); }
        }

        public static readonly DependencyProperty CurrentOperationModeFontSizeProperty = DependencyProperty.Register(
            nameof(CurrentOperationModeFontSize),
            typeof(double), typeof(PositionUserControl), new PropertyMetadata(12.0));

        public double CurrentOperationModeFontSize
        {
            get { return (double)GetValue(CurrentOperationModeFontSizeProperty); }
            set { SetValue(CurrentOperationModeFontSizeProperty, value); }
        }

        public PositionUserControl()
        {
            // Loads the XAML. The constructor computes no text itself, so the text stays at its
            // default until one of the six formatting inputs changes.
            InitializeComponent();
        }
    }
}
