using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Torque
{
    /// <summary>
    /// Displays a torque value.
    /// </summary>
    public partial class TorqueUserControl : UserControl
    {
        public TorqueUserControl()
        {
            InitializeComponent();
        }

        #region Dependency Properties

        #region CurrentTorque
        /// <summary>   
        /// Tote: the actual torque is the torque which is acting on the valve at the moment
        /// </summary>
        public static readonly DependencyProperty CurrentTorqueProperty = DependencyProperty.Register(
                "CurrentTorque", typeof(decimal?), typeof(TorqueUserControl), new PropertyMetadata(null, TorquePropertyChanged));

        /// <summary>
        /// The current torque in Nm.
        /// Tote: the actual torque is the torque which is acting on the valve at the moment
        /// </summary>
        public decimal? CurrentTorque
        {
            get => (decimal?)GetValue(CurrentTorqueProperty);
            set => SetValue(CurrentTorqueProperty, value);
        }
        #endregion

        #region CurrentTorqueOpen
        /// <summary>   
        /// Tote: the actual torque is the torque which is acting on the valve at the moment
        /// </summary>
        public static readonly DependencyProperty CurrentTorqueOpenProperty = DependencyProperty.Register(
                "CurrentTorqueOpen", typeof(decimal?), typeof(TorqueUserControl), new PropertyMetadata(null, CurrentTorqueOpenValueChanged));

        /// <summary>
        /// The current torque in Nm for opening direction.
        /// Tote: the actual torque is the torque which is acting on the valve at the moment
        /// </summary>
        public decimal? CurrentTorqueOpen
        {
            get => (decimal?)GetValue(CurrentTorqueOpenProperty);
            set => SetValue(CurrentTorqueOpenProperty, value);
        }
        #endregion

        #region CurrentTorqueClose
        /// <summary>   
        /// Tote: the actual torque is the torque which is acting on the valve at the moment
        /// </summary>
        public static readonly DependencyProperty CurrentTorqueCloseProperty = DependencyProperty.Register(
                "CurrentTorqueClose", typeof(decimal?), typeof(TorqueUserControl), new PropertyMetadata(null, CurrentTorqueCloseValueChanged));

        /// <summary>
        /// The current torque in Nm for closing direction.
        /// Tote: the actual torque is the torque which is acting on the valve at the moment
        /// </summary>
        public decimal? CurrentTorqueClose
        {
            get => (decimal?)GetValue(CurrentTorqueCloseProperty);
            set => SetValue(CurrentTorqueCloseProperty, value);
        }
        #endregion

        #region TrippingTorqueOpen
        /// <summary>   
        /// Tote: Tripping torque is the threshold torque for opening direction of a MulitTurn product.
        /// </summary>
        public static readonly DependencyProperty TrippingTorqueOpenProperty = DependencyProperty.Register(
                "TrippingTorqueOpen", typeof(decimal?), typeof(TorqueUserControl), new PropertyMetadata(null, TrippingTorqueOpenChanged));

        /// <summary>
        /// The trip torque in Nm.
        /// Tote: Tripping torque is the threshold torque for opening direction of a MulitTurn product.
        /// </summary>
        public decimal? TrippingTorqueOpen
        {
            get => (decimal?)GetValue(TrippingTorqueOpenProperty);
            set => SetValue(TrippingTorqueOpenProperty, value);
        }
        #endregion

        #region OpenTorqueMax
        /// <summary>   
        /// Tote: TorqueOpenMax is the threshold torque for opening direction of a OpenClose product.
        /// </summary>
        public static readonly DependencyProperty TorqueOpenMaxProperty = DependencyProperty.Register(
                "TorqueOpenMax", typeof(decimal?), typeof(TorqueUserControl), new PropertyMetadata(null, TorqueOpenMaxChanged));

        /// <summary>
        /// The trip torque in Nm.
        /// Tote: TorqueOpenMax is the threshold torque for opening direction of a OpenClose product.
        /// </summary>
        public decimal? TorqueOpenMax
        {
            get => (decimal?)GetValue(TorqueOpenMaxProperty);
            set => SetValue(TorqueOpenMaxProperty, value);
        }
        #endregion

        #region TrippingTorqueClose
        /// <summary>   
        /// Tote: Tripping torque is the threshold torque for closing direction of a MulitTurn product.
        /// </summary>
        public static readonly DependencyProperty TrippingTorqueCloseProperty = DependencyProperty.Register(
                "TrippingTorqueClose", typeof(decimal?), typeof(TorqueUserControl), new PropertyMetadata(null, TrippingTorqueCloseChanged));

        /// <summary>
        /// The trip torque in Nm.
        /// Tote: Tripping torque is the threshold torque for closing direction of a MulitTurn product.
        /// </summary>
        public decimal? TrippingTorqueClose
        {
            get => (decimal?)GetValue(TrippingTorqueCloseProperty);
            set => SetValue(TrippingTorqueCloseProperty, value);
        }
        #endregion

        #region TorqueCloseMax
        /// <summary>   
        /// Tote: TorqueCloseMax is the threshold torque for closing direction of a OpenClose product.
        /// </summary>
        public static readonly DependencyProperty TorqueCloseMaxProperty = DependencyProperty.Register(
                "TorqueCloseMax", typeof(decimal?), typeof(TorqueUserControl), new PropertyMetadata(null, TorqueCloseMaxChanged));

        /// <summary>
        /// The trip torque in Nm.
        /// Tote: TorqueCloseMax is the threshold torque for closing direction of a OpenClose product.
        /// </summary>
        public decimal? TorqueCloseMax
        {
            get => (decimal?)GetValue(TorqueCloseMaxProperty);
            set => SetValue(TorqueCloseMaxProperty, value);
        }
        #endregion

        /// <summary>
        /// Shown for any torque text whose value is null, and used as the default of every text
        /// property until a value arrives.
        /// </summary>
        private const string UndefinedTorqueText = "n/a";

        #region OpenTorqueMax Changed
        /// <summary>
        /// Every limit change recalculates the whole layout, because each width depends on all four
        /// limits through the shared scale.
        /// </summary>
        private static void TorqueOpenMaxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TorqueUserControl ctrl)
            {
                ctrl.RecalcOverflowWidths();
                // The text is set after the layout so both reflect the same value. A null value
                // shows "n/a". Other values are formatted with one decimal place in the current
                // culture, for example 12.345 becomes "12.3".
                ctrl.TrippingTorqueOpenMaxText = e.NewValue == null
                     ? UndefinedTorqueText
                     : $"{(decimal)e.NewValue:F1}";
            }
        }
        #endregion

        #region CloseTorqueMax Changed
        /// <summary>
        /// The close maximum also takes part in the shared scale, so the open side widths can
        /// change too.
        /// </summary>
        private static void TorqueCloseMaxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TorqueUserControl ctrl)
            {
                ctrl.RecalcOverflowWidths();
                ctrl.TrippingTorqueCloseMaxText = e.NewValue == null
                     ? UndefinedTorqueText
                     : $"{(decimal)e.NewValue:F1}";
            }
        }
        #endregion

        #region TrippingClose Changed
        /// <summary>
        /// The tripping torque moves the boundary between the normal bar and the overflow bar on
        /// the close side.
        /// </summary>
        private static void TrippingTorqueCloseChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TorqueUserControl ctrl)
            {
                ctrl.RecalcOverflowWidths();
                ctrl.TrippingTorqueCloseText = e.NewValue == null
                     ? UndefinedTorqueText
                     : $"{(decimal)e.NewValue:F1}";
            }
        }
        #endregion

        #region TrippingOpen Changed
        /// <summary>
        /// The tripping torque moves the boundary between the normal bar and the overflow bar on
        /// the open side.
        /// </summary>
        private static void TrippingTorqueOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TorqueUserControl ctrl)
            {
                ctrl.RecalcOverflowWidths();
                ctrl.TrippingTorqueOpenText = e.NewValue == null
                     ? UndefinedTorqueText
                     : $"{(decimal)e.NewValue:F1}";
            }
        }
        #endregion

        #region CurrentTorqueOpen Changed
        /// <summary>
        /// Only the text is updated here. The bars bind to CurrentTorqueOpen directly, so no layout
        /// work is needed.
        /// </summary>
        private static void CurrentTorqueOpenValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TorqueUserControl ctrl)
            {
                ctrl.CurrentTorqueValueOpenText = e.NewValue == null
                     ? UndefinedTorqueText
                     : $"{(decimal)e.NewValue:F1}";
            }
        }
        #endregion

        #region CurrentTorqueClose Changed
        /// <summary>
        /// Only the text is updated here. The close bars bind to CurrentTorqueClose directly.
        /// </summary>
        private static void CurrentTorqueCloseValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TorqueUserControl ctrl)
            {
                ctrl.CurrentTorqueValueCloseText = e.NewValue == null
                     ? UndefinedTorqueText
                     : $"{(decimal)e.NewValue:F1}";
            }
        }
        #endregion

        #region CurrentTorque Changed
        /// <summary>
        /// CurrentTorque drives only the text shown in the centre of the control. It is not bound
        /// to any bar.
        /// </summary>
        private static void TorquePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TorqueUserControl ctrl)
            {
                ctrl.CurrentTorqueValueText = e.NewValue == null
                     ? UndefinedTorqueText
                     : $"{(decimal)e.NewValue:F1}";
            }
        }
        #endregion

        /// <summary>
        /// Lays out the six grid columns so that both halves of the control use one common scale,
        /// the larger of the two maximum torques. Each half is split into a bar up to the tripping
        /// torque, an overflow bar from tripping torque up to its maximum, and an outer fill. With
        /// TorqueOpenMax 120, TrippingTorqueOpen 80, TorqueCloseMax 100 and TrippingTorqueClose 60,
        /// the scale is 120. The open side gets 0.667*, 0.333* and 0*, and the close side gets
        /// 0.5*, 0.333* and 0.167*. Each side sums to 1*, so the centre stays in the middle and
        /// equal torques give equal bar lengths.
        /// </summary>
        private void RecalcOverflowWidths()
        {
            // All four limits are needed for the ratios. While any is null the columns keep their
            // previous widths, or the registered defaults of 1*, 0.2* and 0 px before the first
            // complete set.
            if(TorqueOpenMax is null || TorqueCloseMax is null || TrippingTorqueOpen is null || TrippingTorqueClose is null)
            {
                return;
            }

            // A single divisor for both directions keeps the smaller side shorter rather than
            // stretching it to full width. The fill columns make up the difference.
            var maxTorque = Math.Max(TorqueOpenMax.Value, TorqueCloseMax.Value);
            // The larger maximum is zero only when neither maximum is positive. Dividing by it
            // would throw a DivideByZeroException on decimal, so the widths stay unchanged
            // instead.
            if (maxTorque == decimal.Zero) //prevent division by zero
            {
                return;
            }

            #region OpenBar widths
            // Fraction of the shared scale taken by the normal range, from zero up to the tripping
            // torque.
            var torqueOpenWidth = TrippingTorqueOpen.Value / maxTorque;
            // The overflow range runs from tripping torque to maximum. It comes out negative when
            // the tripping torque exceeds the maximum.
            var overflowOpenWidth = (TorqueOpenMax.Value - TrippingTorqueOpen.Value) / maxTorque;

            // GridLength rejects negative values, so a negative ratio becomes a zero-pixel column
            // instead of a star length. The same guard is applied to every width below.
            OpenWidth = torqueOpenWidth >= decimal.Zero
                        ? new GridLength((double)torqueOpenWidth, GridUnitType.Star)
                        : new GridLength(0, GridUnitType.Pixel);

            OverflowOpenWidth = overflowOpenWidth >= decimal.Zero
                        ? new GridLength((double)overflowOpenWidth, GridUnitType.Star)
                        : new GridLength(0, GridUnitType.Pixel);
            #endregion

            #region CloseBar widths
            // The close side is divided by the same maxTorque as the open side, so both directions
            // share one scale.
            var torqueCloseWidth = TrippingTorqueClose.Value / maxTorque;
            var overflowCloseWidth = (TorqueCloseMax.Value - TrippingTorqueClose.Value) / maxTorque;

            CloseWidth = torqueCloseWidth >= decimal.Zero
                        ? new GridLength((double)torqueCloseWidth, GridUnitType.Star)
                        : new GridLength(0, GridUnitType.Pixel);

            OverflowCloseWidth = overflowCloseWidth >= decimal.Zero
                        ? new GridLength((double)overflowCloseWidth, GridUnitType.Star)
                        : new GridLength(0, GridUnitType.Pixel);
            #endregion

            // Padding that fills the rest of the open half when TorqueOpenMax is below the larger
            // maximum. The side with the larger maximum always gets 0 here, because its maximum
            // equals maxTorque.
            var maxWidthPerBarOpen = decimal.One - TorqueOpenMax.Value / maxTorque;
            // Same padding for the close half. In the example above it is 1 - 100/120 = 0.167*.
            var maxWidthPerBarClose = decimal.One - TorqueCloseMax.Value / maxTorque;

            OpenFillWidth = maxWidthPerBarOpen >= decimal.Zero
                          ? new GridLength((double)maxWidthPerBarOpen, GridUnitType.Star)
                          : new GridLength(0, GridUnitType.Pixel);

            CloseFillWidth = maxWidthPerBarClose >= decimal.Zero
                          ? new GridLength((double)maxWidthPerBarClose, GridUnitType.Star)
                          : new GridLength(0, GridUnitType.Pixel);
        }


        #region CurrentTorqueValueOpenText
        /// <summary>   
        /// Text representation of the <see cref="CurrentTorqueOpen"/>.
        /// </summary>
        public static readonly DependencyProperty CurrentTorqueValueOpenTextProperty = DependencyProperty.Register(
                "CurrentTorqueValueOpenText", typeof(string), typeof(TorqueUserControl), new PropertyMetadata(UndefinedTorqueText));

        /// <summary>
        /// Text representation of the <see cref="CurrentTorqueOpen"/>.
        /// </summary>
        public string CurrentTorqueValueOpenText
        {
            get => (string)GetValue(CurrentTorqueValueOpenTextProperty);
            private set => SetValue(CurrentTorqueValueOpenTextProperty, value);
        }
        #endregion

        #region CurrentTorqueValueCloseText
        /// <summary>   
        /// Text representation of the <see cref="CurrentTorqueClose"/>.
        /// </summary>
        public static readonly DependencyProperty CurrentTorqueValueCloseTextProperty = DependencyProperty.Register(
                "CurrentTorqueValueCloseText", typeof(string), typeof(TorqueUserControl), new PropertyMetadata(UndefinedTorqueText));

        /// <summary>
        /// Text representation of the <see cref="CurrentTorqueClose"/>.
        /// </summary>
        public string CurrentTorqueValueCloseText
        {
            get => (string)GetValue(CurrentTorqueValueCloseTextProperty);
            private set => SetValue(CurrentTorqueValueCloseTextProperty, value);
        }
        #endregion

        #region CurrentTorqueValueText
        /// <summary>   
        /// Text representation of the <see cref="CurrentTorque"/>.
        /// </summary>
        public static readonly DependencyProperty CurrentTorqueValueTextProperty = DependencyProperty.Register(
                "CurrentTorqueValueText", typeof(string), typeof(TorqueUserControl), new PropertyMetadata(UndefinedTorqueText));

        /// <summary>
        /// Text representation of the <see cref="CurrentTorque"/>.
        /// </summary>
        public string CurrentTorqueValueText
        {
            get => (string)GetValue(CurrentTorqueValueTextProperty);
            private set => SetValue(CurrentTorqueValueTextProperty, value);
        }
        #endregion

        #region TrippingTorqueCloseMaxText
        /// <summary>   
        /// Text representation of the <see cref="TorqueCloseMax"/>.
        /// </summary>
        public static readonly DependencyProperty TrippingTorqueCloseMaxTextProperty = DependencyProperty.Register(
                "TrippingTorqueCloseMaxText", typeof(string), typeof(TorqueUserControl), new PropertyMetadata(UndefinedTorqueText));

        /// <summary>
        /// Text representation of the <see cref="TorqueCloseMax"/>.
        /// </summary>
        public string TrippingTorqueCloseMaxText
        {
            get => (string)GetValue(TrippingTorqueCloseMaxTextProperty);
            private set => SetValue(TrippingTorqueCloseMaxTextProperty, value);
        }
        #endregion

        #region TrippingTorqueOpenMaxText
        /// <summary>   
        /// Text representation of the <see cref="TorqueOpenMax"/>.
        /// </summary>
        public static readonly DependencyProperty TrippingTorqueOpenMaxTextProperty = DependencyProperty.Register(
                "TrippingTorqueOpenMaxText", typeof(string), typeof(TorqueUserControl), new PropertyMetadata(UndefinedTorqueText));

        /// <summary>
        /// Text representation of the <see cref="TorqueOpenMax"/>.
        /// </summary>
        public string TrippingTorqueOpenMaxText
        {
            get => (string)GetValue(TrippingTorqueOpenMaxTextProperty);
            private set => SetValue(TrippingTorqueOpenMaxTextProperty, value);
        }
        #endregion

        #region TrippingTorqueCloseText
        /// <summary>   
        /// Text representation of the <see cref="TrippingTorqueClose"/>.
        /// </summary>
        public static readonly DependencyProperty TrippingTorqueCloseTextProperty = DependencyProperty.Register(
                "TrippingTorqueCloseText", typeof(string), typeof(TorqueUserControl), new PropertyMetadata(UndefinedTorqueText));

        /// <summary>
        /// Text representation of the <see cref="TrippingTorqueClose"/>.
        /// </summary>
        public string TrippingTorqueCloseText
        {
            get => (string)GetValue(TrippingTorqueCloseTextProperty);
            private set => SetValue(TrippingTorqueCloseTextProperty, value);
        }
        #endregion

        #region TrippingTorqueOpenText
        /// <summary>   
        /// Text representation of the <see cref="TrippingTorqueOpen"/>.
        /// </summary>
        public static readonly DependencyProperty TrippingTorqueOpenTextProperty = DependencyProperty.Register(
                "TrippingTorqueOpenText", typeof(string), typeof(TorqueUserControl), new PropertyMetadata(UndefinedTorqueText));

        /// <summary>
        /// Text representation of the <see cref="TrippingTorqueOpen"/>.
        /// </summary>
        public string TrippingTorqueOpenText
        {
            get => (string)GetValue(TrippingTorqueOpenTextProperty);
            private set => SetValue(TrippingTorqueOpenTextProperty, value);
        }
        #endregion

        /// <summary>   
        /// The measuring Unit.
        /// </summary>
        public static readonly DependencyProperty UnitProperty =
            DependencyProperty.Register("Unit", typeof(string), typeof(TorqueUserControl), new PropertyMetadata(string.Empty));

        /// <summary>
        /// The measuring Unit.
        /// </summary>
        public string Unit
        {
            get => (string)GetValue(UnitProperty);
            set => SetValue(UnitProperty, value);
        }

        /// <summary>
        /// Colour for the control.
        /// </summary>
        public static DependencyProperty TorqueBackgroundProperty =
            DependencyProperty.Register("TorqueBackground", typeof(Brush), typeof(TorqueUserControl), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(220, 220, 220))));

        /// <summary>
        /// Colour for the control.
        /// </summary>
        public Brush TorqueBackground
        {
            get => (Brush)GetValue(TorqueBackgroundProperty);
            set => SetValue(TorqueBackgroundProperty, value);
        }

        /// <summary>
        /// Colour for the background of torque overflow.
        /// </summary>
        public static DependencyProperty OverflowBackgroundProperty =
            DependencyProperty.Register("OverflowBackground", typeof(Brush), typeof(TorqueUserControl), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(220, 220, 220))));

        /// <summary>
        /// Colour for the background of torque overflow.
        /// </summary>
        public Brush OverflowBackground
        {
            get => (Brush)GetValue(OverflowBackgroundProperty);
            set => SetValue(OverflowBackgroundProperty, value);
        }

        /// <summary>
        /// Colour for the foreground.
        /// </summary>
        public static DependencyProperty TorqueForegroundProperty =
            DependencyProperty.Register("TorqueForeground", typeof(Brush), typeof(TorqueUserControl), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(80, 160, 230))));

        /// <summary>
        /// Colour for the foreground.
        /// </summary>
        public Brush TorqueForeground
        {
            get => (Brush)GetValue(TorqueForegroundProperty);
            set => SetValue(TorqueForegroundProperty, value);
        }

        /// <summary>   
        /// Font colour .
        /// </summary>
        public static DependencyProperty FontColorProperty =
            DependencyProperty.Register("FontColor", typeof(Brush), typeof(TorqueUserControl), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0, 0, 0))));

        /// <summary>
        /// Font colour.
        /// </summary>
        public Brush FontColor
        {
            get => (Brush)GetValue(FontColorProperty);
            set => SetValue(FontColorProperty, value);
        }

        /// <summary>
        /// Colour for the foreground of torque overflow.
        /// </summary>
        public static DependencyProperty OverflowForegroundProperty =
            DependencyProperty.Register("OverflowForeground", typeof(Brush), typeof(TorqueUserControl), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(255, 0, 0))));

        /// <summary>
        /// Colour for the foreground of torque overflow.
        /// </summary>
        public Brush OverflowForeground
        {
            get => (Brush)GetValue(OverflowForegroundProperty);
            set => SetValue(OverflowForegroundProperty, value);
        }

        /// <summary>   
        /// Icon fill colour.
        /// </summary>
        public static DependencyProperty IconFillProperty =
            DependencyProperty.Register("IconFill", typeof(Brush), typeof(TorqueUserControl));

        /// <summary>
        /// Icon fill.
        /// </summary>
        public Brush IconFill
        {
            get => (Brush)GetValue(IconFillProperty);
            set => SetValue(IconFillProperty, value);
        }

        /// <summary>   
        /// Icon stroke colour.
        /// </summary>
        public static DependencyProperty IconStrokeProperty =
            DependencyProperty.Register("IconStroke", typeof(Brush), typeof(TorqueUserControl));

        /// <summary>
        /// Icon stroke.
        /// </summary>
        public Brush IconStroke
        {
            get => (Brush)GetValue(IconStrokeProperty);
            set => SetValue(IconStrokeProperty, value);
        }

        /// <summary>   
        /// The size of the graphics.
        /// </summary>
        public static readonly DependencyProperty IconSizeProperty =
            DependencyProperty.Register("IconSize", typeof(double), typeof(TorqueUserControl), new PropertyMetadata(32d));

        /// <summary>
        /// The size of the graphics.
        /// </summary>
        public double IconSize
        {
            get => (double)GetValue(IconSizeProperty);
            set => SetValue(IconSizeProperty, value);
        }

        /// <summary>   
        /// Thickness of the stroke.
        /// </summary>
        public static readonly DependencyProperty IconStrokeThicknessProperty =
            DependencyProperty.Register("IconStrokeThickness", typeof(double), typeof(TorqueUserControl), new PropertyMetadata(1d));

        /// <summary>
        /// Thickness of the stroke.
        /// </summary>
        public double IconStrokeThickness
        {
            get => (double)GetValue(IconStrokeThicknessProperty);
            set => SetValue(IconStrokeThicknessProperty, value);
        }

        /// <summary>
        /// Opening width of the torque bar in new proportional units for proportional layout.
        /// </summary>
        protected static readonly DependencyProperty OpenWidthProperty =
            DependencyProperty.Register("OpenWidth", typeof(GridLength), typeof(TorqueUserControl), new PropertyMetadata(new GridLength(1.0, GridUnitType.Star)));

        /// <summary>
        /// Star width of the open bar that runs from zero to the tripping torque. The grid columns
        /// bind to it by element name, so the property must stay a registered dependency property
        /// to be found.
        /// </summary>
        protected GridLength OpenWidth
        {
            get => (GridLength)GetValue(OpenWidthProperty);
            set => SetValue(OpenWidthProperty, value);
        }

        /// <summary>
        /// Closing width of the torque bar in new proportional units for proportional layout.
        /// </summary>
        protected static readonly DependencyProperty CloseWidthProperty =
            DependencyProperty.Register("CloseWidth", typeof(GridLength), typeof(TorqueUserControl), new PropertyMetadata(new GridLength(1.0, GridUnitType.Star)));

        /// <summary>
        /// Star width of the close bar from zero to the tripping torque. This bar is drawn right to
        /// left so that it grows outward from the centre.
        /// </summary>
        protected GridLength CloseWidth
        {
            get => (GridLength)GetValue(CloseWidthProperty);
            private set => SetValue(CloseWidthProperty, value);
        }

        /// <summary>
        /// Opening width of the overflow bar in new proportional units for proportional layout.
        /// </summary>
        protected static readonly DependencyProperty OverflowOpenWidthProperty =
            DependencyProperty.Register("OverflowOpenWidth", typeof(GridLength), typeof(TorqueUserControl), new PropertyMetadata(new GridLength(0.2, GridUnitType.Star)));

        /// <summary>
        /// Star width of the open overflow bar. That bar's range starts at TrippingTorqueOpen, so
        /// it begins to fill only once the current torque passes the tripping torque.
        /// </summary>
        protected GridLength OverflowOpenWidth
        {
            get => (GridLength)GetValue(OverflowOpenWidthProperty);
            set => SetValue(OverflowOpenWidthProperty, value);
        }

        /// <summary>
        /// Closing width of the overflow bar in new proportional units for proportional layout.
        /// </summary>
        protected static readonly DependencyProperty OverflowCloseWidthProperty =
            DependencyProperty.Register("OverflowCloseWidth", typeof(GridLength), typeof(TorqueUserControl), new PropertyMetadata(new GridLength(0.2, GridUnitType.Star)));

        /// <summary>
        /// Star width of the close overflow bar, drawn right to left like the close bar.
        /// </summary>
        protected GridLength OverflowCloseWidth
        {
            get => (GridLength)GetValue(OverflowCloseWidthProperty);
            private set => SetValue(OverflowCloseWidthProperty, value);
        }

        /// <summary>
        /// Opening fill width of the torque bar in new proportional units for proportional layout.
        /// </summary>
        protected static readonly DependencyProperty OpenFillWidthProperty =
            DependencyProperty.Register("OpenFillWidth", typeof(GridLength), typeof(TorqueUserControl), new PropertyMetadata(new GridLength(0, GridUnitType.Pixel)));

        /// <summary>
        /// Outer padding of the open half. It stays 0 px until RecalcOverflowWidths has run with
        /// all four limits set.
        /// </summary>
        protected GridLength OpenFillWidth
        {
            get => (GridLength)GetValue(OpenFillWidthProperty);
            set => SetValue(OpenFillWidthProperty, value);
        }

        /// <summary>
        /// Closing fill width of the torque bar in new proportional units for proportional layout.
        /// </summary>
        protected static readonly DependencyProperty CloseFillWidthProperty =
            DependencyProperty.Register("CloseFillWidth", typeof(GridLength), typeof(TorqueUserControl), new PropertyMetadata(new GridLength(0, GridUnitType.Pixel)));

        /// <summary>
        /// Outer padding of the close half, the leftmost column.
        /// </summary>
        protected GridLength CloseFillWidth
        {
            get => (GridLength)GetValue(CloseFillWidthProperty);
            private set => SetValue(CloseFillWidthProperty, value);
        }

        #region ShowTicks
        /// <summary>   
        /// The size of ticks.
        /// </summary>
        public static readonly DependencyProperty TickSizeProperty =
            DependencyProperty.Register("TickSize", typeof(double), typeof(TorqueUserControl), new PropertyMetadata(10d));

        /// <summary>   
        /// The size of ticks.
        /// </summary>
        public double TickSize
        {
            get => (double)GetValue(TickSizeProperty);
            set => SetValue(TickSizeProperty, value);
        }

        /// <summary>   
        /// Setting wether the ticks are shown.
        /// </summary>
        public static readonly DependencyProperty ShowTicksProperty =
            DependencyProperty.Register("ShowTicks", typeof(bool), typeof(TorqueUserControl), new PropertyMetadata(true));

        /// <summary>
        /// Setting wether the ticks are shown.
        /// </summary>
        public bool ShowTicks
        {
            get => (bool)GetValue(ShowTicksProperty);
            set => SetValue(ShowTicksProperty, value);
        }
        #endregion

        #region ShowValueInside
        /// <summary>   
        /// Setting whether the current value is shown.
        /// </summary>
        public static readonly DependencyProperty ShowValueInsideProperty =
            DependencyProperty.Register("ShowValueInside", typeof(bool), typeof(TorqueUserControl), new PropertyMetadata(false));

        /// <summary>
        /// Setting if the current value is shown.
        /// </summary>
        public bool ShowValueInside
        {
            // Bound through BooleanToVisibilityConverter. When false, the centre text is collapsed
            // rather than hidden, so it takes no space.
            get => (bool)GetValue(ShowValueInsideProperty);
            set => SetValue(ShowValueInsideProperty, value);
        }
        #endregion
        #endregion
    }
}
