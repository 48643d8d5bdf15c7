/*
 * Draws a vertical torque gauge: a filled bar for the current torque, open and close tripping
 * markers with labels, and a marker for the larger tripping maximum. The input dependency
 * properties (CurrentTorque, the two tripping torques and their two maxima) have change callbacks
 * that format label texts, call RecalcOverflowWidths to derive star widths for an open row and a
 * close row, and then call RecalcVerticalBar. RecalcVerticalBar turns the values into 0–1
 * fractions of a scale spanning 130% of the larger maximum, fills the read-only text and fraction
 * properties, and ends by calling UpdateBarHeights. UpdateBarHeights converts those fractions into
 * pixel heights and bottom margins from the inner grid's current height, and it runs again
 * whenever the bar border resizes after loading. The remaining properties are appearance settings
 * with defaults.
 */
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Torque
{
    public partial class VerticalTorqueUserControl : UserControl {
    
    /// <summary>
    /// Default for every label text property, and the text written whenever the value behind a
    /// label is null; MaxTorqueTextActive also gets it when the larger maximum is zero.
    /// </summary>
    private const string UNDEFINED_TORQUE_TEXT = "n/a";

    /// <summary>
    /// True only when both tripping torques are set and equal. RecalcVerticalBar sets it and
    /// UpdateBarHeights reads it to choose between one shared label and separate open/close markers
    /// and labels.
    /// </summary>
    public static readonly DependencyProperty TrippingTorquesAreEqualProperty = DependencyProperty.Register(
        nameof(TrippingTorquesAreEqual), typeof(bool), typeof(VerticalTorqueUserControl), new PropertyMetadata(false));
    public bool TrippingTorquesAreEqual
    {
        get => (bool)GetValue(TrippingTorquesAreEqualProperty);
        private set => SetValue(TrippingTorquesAreEqualProperty, value);
    }

    /// <summary>
    /// InitializeComponent must run first so the named elements used by the layout code exist. The
    /// pixel layout is deferred to Loaded, when the bar has a measured height.
    /// </summary>
    public VerticalTorqueUserControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
    }

    /// <summary>
    /// The fractions stay valid across resizes, but the pixel margins do not, so every size change
    /// of BarBorder recomputes them from the new height. RecalcVerticalBar then applies whatever
    /// input values were set before loading.
    /// </summary>
    private void OnLoaded(object sender, RoutedEventArgs e) {
        BarBorder.SizeChanged += (_, __) => UpdateBarHeights();
        RecalcVerticalBar();
    }

    /// <summary>
    /// Uses only the fraction properties and TrippingTorquesAreEqual that RecalcVerticalBar has
    /// already set. It changes no fractions, so calling it again for the same height gives the same
    /// layout.
    /// </summary>
    private void UpdateBarHeights() {
        // Measure filled bar height and compute the pixel offsets for the open / close markers.
        double actualBarHeight = BarInnerGrid.ActualHeight;
        // Before layout, or while the grid has no height, every offset would be zero. Returning
        // leaves the previous layout in place until a later SizeChanged or recalculation.
        if (actualBarHeight <= 0) return;

        // Example: a 200 px grid with BarHeightPercentage 0.5 gives a filled bar 100 px high.
        FilledBar.Height = actualBarHeight * BarHeightPercentage;

        // Each offset is applied as a bottom margin. Example: 200 px and TrippingMarkerPercentage
        // 0.4 give 80 px, so the open marker's bottom margin is 79.
        double openMarkerOffset = actualBarHeight * TrippingMarkerPercentage;
        double closeMarkerOffset = actualBarHeight * TrippingMarkerPercentageClose;

        TrippingMarker.Margin = new Thickness(0, 0, 0, openMarkerOffset - 1);       // -1 as adjusting value
        TrippingMarkerClose.Margin = new Thickness(0, 0, 0, closeMarkerOffset - 1); // -1 as adjusting value

        // When both tripping torques are equal, the close marker and the two separate labels are
        // hidden and the single label is shown instead, so one position carries one text.
        TrippingMarkerClose.Visibility = TrippingTorquesAreEqual ? Visibility.Collapsed : Visibility.Visible;
        TrippingLabelClose.Visibility = TrippingTorquesAreEqual ? Visibility.Collapsed : Visibility.Visible;
        TrippingLabelOpen.Visibility = TrippingTorquesAreEqual ? Visibility.Collapsed : Visibility.Visible;
        TrippingLabelSingle.Visibility = TrippingTorquesAreEqual ? Visibility.Visible : Visibility.Collapsed;

        // Spacing adjustment: when the open and close markers are less than 18 px apart, their
        // labels would overlap. The labels are therefore shifted by `delta` in opposite directions
        // so that they end up 18 px apart.
        double bottomOpen = actualBarHeight * TrippingMarkerPercentage;
        double bottomClose = actualBarHeight * TrippingMarkerPercentageClose;
        double distance = Math.Abs(bottomOpen - bottomClose);
        // A distance of exactly 0 gets no shift. That happens when both fractions match, for
        // example when both tripping torques are null and both fractions are 0.
        if (distance > 0 && distance < 18) {
            // Each label moves by half the shortfall to 18. Example: open at 80 px and close at 90
            // px are 10 apart, so delta is 9 - 5 = 4; close moves to 94 and open to 76, which are
            // 18 apart.
            double delta = 9.0 - distance / 2.0;
            // The upper label moves further up and the lower one further down, so the two labels
            // keep the same order as their markers.
            if (bottomOpen > bottomClose) {
                bottomOpen += delta;
                bottomClose -= delta;
            } else {
                bottomOpen -= delta;
                bottomClose += delta;
            }
        }

        TrippingLabelOpen.Margin = new Thickness(0, 0, 0, bottomOpen);
        TrippingLabelClose.Margin = new Thickness(0, 0, 0, bottomClose);
        // The single label uses the unshifted open position because, in the equal case, it stands
        // in for both markers.
        TrippingLabelSingle.Margin = new Thickness(0, 0, 0, actualBarHeight * TrippingMarkerPercentage);

        // The maximum's text and marker share the same bottom offset. The marker also gets 7 px at
        // the top and 7 px added at the bottom, on top of that offset.
        MaxTorqueText.Margin = new Thickness(0, 0, 4, actualBarHeight * MaxTrippingTorqueMarkerPercentage);
        MaxTorqueMarker.Margin = new Thickness(0, 7, 2, (actualBarHeight * MaxTrippingTorqueMarkerPercentage) + 7);
    }

    /// <summary>
    /// Fraction of the bar height filled by the current torque, always clamped to 0–1 by
    /// RecalcVerticalBar. The private setter makes it an output only.
    /// </summary>
    public double BarHeightPercentage
    {
        get => (double)GetValue(BarHeightPercentageProperty);
        private set
        {
            SetValue(BarHeightPercentageProperty, value);
        }
    }

    public static readonly DependencyProperty BarHeightPercentageProperty =
    DependencyProperty.Register(
      nameof(BarHeightPercentage),
      typeof(double),
      typeof(VerticalTorqueUserControl),
      new PropertyMetadata(0.0));

    /// <summary>
    /// Fraction of the bar at which the maximum marker sits. It is maxTorque / (maxTorque * 1.3),
    /// so it is about 0.769 whenever the larger maximum is nonzero, and 0 otherwise.
    /// </summary>
    public double MaxTrippingTorqueMarkerPercentage
    {
        get => (double)GetValue(MaxTrippingTorqueMarkerPercentageProperty);
        private set { SetValue(MaxTrippingTorqueMarkerPercentageProperty, value); }
    }

    public static readonly DependencyProperty MaxTrippingTorqueMarkerPercentageProperty =
    DependencyProperty.Register(
      nameof(MaxTrippingTorqueMarkerPercentage),
      typeof(double),
      typeof(VerticalTorqueUserControl),
      new PropertyMetadata(0.0));

    /// <summary>
    /// Fraction of the bar height for the open tripping marker, clamped to 0–1. It is 0 when the
    /// open tripping torque is null or the larger maximum is zero.
    /// </summary>
    public double TrippingMarkerPercentage
    {
        get => (double)GetValue(TrippingMarkerPercentageProperty);
        private set
        {
            SetValue(TrippingMarkerPercentageProperty, value);
        }
    }

    public static readonly DependencyProperty TrippingMarkerPercentageProperty =
    DependencyProperty.Register(
      nameof(TrippingMarkerPercentage),
      typeof(double),
      typeof(VerticalTorqueUserControl),
      new PropertyMetadata(0.0));

    /// <summary>
    /// Same as TrippingMarkerPercentage, for the close tripping torque.
    /// </summary>
    public double TrippingMarkerPercentageClose
    {
        get => (double)GetValue(TrippingMarkerPercentageCloseProperty);
        private set
        {
            SetValue(TrippingMarkerPercentageCloseProperty, value);
        }
    }

    public static readonly DependencyProperty TrippingMarkerPercentageCloseProperty =
    DependencyProperty.Register(
      nameof(TrippingMarkerPercentageClose),
      typeof(double),
      typeof(VerticalTorqueUserControl),
      new PropertyMetadata(0.0));

    /// <summary>
    /// Written by RecalcVerticalBar with the decimal's full precision in CurrentUICulture. By
    /// contrast, TrippingTorqueOpenText is written by the change callback with one decimal place.
    /// </summary>
    public string TrippingTorqueTextActive
    {
        get => (string)GetValue(TrippingTorqueTextActiveProperty);
        private set
        {
            SetValue(TrippingTorqueTextActiveProperty, value);
        }
    }

    public static readonly DependencyProperty TrippingTorqueTextActiveProperty =
    DependencyProperty.Register(
      nameof(TrippingTorqueTextActive),
      typeof(string),
      typeof(VerticalTorqueUserControl),
      new PropertyMetadata(UNDEFINED_TORQUE_TEXT));

    /// <summary>
    /// Full-precision close tripping torque text, or the undefined text when that torque is null.
    /// </summary>
    public string TrippingTorqueTextCloseActive
    {
        get => (string)GetValue(TrippingTorqueTextCloseActiveProperty);
        private set
        {
            SetValue(TrippingTorqueTextCloseActiveProperty, value);
        }
    }

    public static readonly DependencyProperty TrippingTorqueTextCloseActiveProperty =
    DependencyProperty.Register(
      nameof(TrippingTorqueTextCloseActive),
      typeof(string),
      typeof(VerticalTorqueUserControl),
      new PropertyMetadata(UNDEFINED_TORQUE_TEXT));

    /// <summary>
    /// Text of the larger of the two maxima, or the undefined text when it is zero or both maxima
    /// are null.
    /// </summary>
    public string MaxTorqueTextActive
    {
        get => (string)GetValue(MaxTorqueTextActiveProperty);
        private set
        {
            SetValue(MaxTorqueTextActiveProperty, value);
        }
    }

    public static readonly DependencyProperty MaxTorqueTextActiveProperty =
    DependencyProperty.Register(
      nameof(MaxTorqueTextActive),
      typeof(string),
      typeof(VerticalTorqueUserControl),
      new PropertyMetadata(UNDEFINED_TORQUE_TEXT));


    /// <summary>
    /// Starts as true, so the control shows its undefined state until CurrentTorque receives a
    /// value and RecalcVerticalBar runs.
    /// </summary>
    public bool IsUndefined
    {
        get => (bool)GetValue(IsUndefinedProperty);
        private set { SetValue(IsUndefinedProperty, value); }
    }

    public static readonly DependencyProperty IsUndefinedProperty =
        DependencyProperty.Register(
            nameof(IsUndefined),
            typeof(bool),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(true));

    /// <summary>
    /// Derives every fraction and active text from the current input values, so it can run after
    /// any input change. It must finish with UpdateBarHeights so the new fractions reach the pixel
    /// layout.
    /// </summary>
    private void RecalcVerticalBar()
    {
        // A null current torque switches to the undefined view. The fill and open-marker fractions
        // and three texts are reset, the undefined text is shown and the bar grid is collapsed.
        if (CurrentTorque == null)
        {
            IsUndefined = true;

            BarHeightPercentage = 0;
            TrippingMarkerPercentage = 0;
            TrippingTorqueTextActive = UNDEFINED_TORQUE_TEXT;
            MaxTorqueTextActive = UNDEFINED_TORQUE_TEXT;
            CurrentTorqueValueText = UNDEFINED_TORQUE_TEXT;

            // These checks skip the visibility change when the named element is null.
            if (UndefinedText != null)
            {
                UndefinedText.Visibility = System.Windows.Visibility.Visible;
            }
            if (BarGrid != null)
            {
                BarGrid.Visibility = System.Windows.Visibility.Collapsed;
            }
            // Returning here also skips UpdateBarHeights, so the pixel margins keep the values
            // from the last layout while the bar grid is collapsed.
            return;
        }
        else
        {
            IsUndefined = false;
            if (UndefinedText != null)
            {
                UndefinedText.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (BarGrid != null)
            {
                BarGrid.Visibility = System.Windows.Visibility.Visible;
            }
        }

        // A null maximum counts as 0, so when only one maximum is set it alone defines the scale.
        // Example: open max null and close max 100 give maxTorque 100.
        var openMax = TrippingTorqueOpenMax ?? 0m;
        var closeMax = TrippingTorqueCloseMax ?? 0m;
        var maxTorque = Math.Max(openMax, closeMax);

        // With no positive or negative maximum there is no scale. Every fraction is set to 0,
        // which also keeps the division below from running with a zero divisor.
        if (maxTorque == 0)
        {
            BarHeightPercentage = 0;
            TrippingMarkerPercentage = 0;
            TrippingMarkerPercentageClose = 0;
            MaxTrippingTorqueMarkerPercentage = 0;
        }
        else
        {            
            decimal heightUsed = maxTorque * 1.3m; // The full bar represents 130% of the maximum torque
            var curr = CurrentTorque ?? 0m;
            // Example: maxima 80 and 100 give heightUsed 130, and a current torque of 65 fills 65
            // / 130 = 0.5 of the bar. Torques above 130 fill it completely, and negative torques
            // leave it empty.
            BarHeightPercentage = Math.Min(1, Math.Max(0, (double)(curr / heightUsed)));
            // Example with heightUsed 130: an open tripping torque of 52 puts its marker at 0.4. A
            // null torque puts the marker at the bottom.
            TrippingMarkerPercentage = TrippingTorqueOpen is null ? 0 : Math.Min(1, Math.Max(0, (double)((decimal)TrippingTorqueOpen / heightUsed)));
            TrippingMarkerPercentageClose = TrippingTorqueClose is null ? 0 : Math.Min(1, Math.Max(0, (double)((decimal)TrippingTorqueClose / heightUsed)));
            // This fraction is not clamped; for any nonzero maxTorque the ratio reduces to 1 /
            // 1.3.
            MaxTrippingTorqueMarkerPercentage = ((double)maxTorque / (double)heightUsed);
        }

        // Compose tripping torque texts

        TrippingTorqueTextActive = TrippingTorqueOpen.HasValue ? TrippingTorqueOpen.Value.ToString(System.Globalization.CultureInfo.CurrentUICulture) : UNDEFINED_TORQUE_TEXT;
        TrippingTorqueTextCloseActive = TrippingTorqueClose.HasValue ? TrippingTorqueClose.Value.ToString(System.Globalization.CultureInfo.CurrentUICulture) : UNDEFINED_TORQUE_TEXT;
        // The constant pattern matches any zero value, so a maximum of 0 shows the undefined text
        // instead of "0".
        MaxTorqueTextActive = maxTorque is decimal.Zero ? UNDEFINED_TORQUE_TEXT : maxTorque.ToString(System.Globalization.CultureInfo.CurrentUICulture);
        // TorquePropertyChanged writes this same property with one decimal place just before
        // calling this method, and the value written here is the one that remains.
        CurrentTorqueValueText = CurrentTorque is null ? UNDEFINED_TORQUE_TEXT : CurrentTorque.Value.ToString(System.Globalization.CultureInfo.CurrentUICulture);

        // Both patterns require a non-null value, so two null tripping torques do not count as
        // equal.
        TrippingTorquesAreEqual = TrippingTorqueOpen is decimal { } open
                                  && TrippingTorqueClose is decimal { } close
                                  && open == close;

        // Has to come after TrippingTorquesAreEqual is set, because UpdateBarHeights reads that
        // flag to choose the marker and label visibility.
        UpdateBarHeights();
    }

    /// <summary>
    /// Main input for the gauge. Setting it runs TorquePropertyChanged, which reformats the text
    /// and recalculates the bar; null switches the control to its undefined view.
    /// </summary>
    public decimal? CurrentTorque {
        get => (decimal?)GetValue(CurrentTorqueProperty);
        set { SetValue(CurrentTorqueProperty, value); }
    }

    public static readonly DependencyProperty CurrentTorqueProperty =
        DependencyProperty.Register(
            nameof(CurrentTorque),
            typeof(decimal?),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(null, TorquePropertyChanged));

    /// <summary>
    /// Only feeds CurrentTorqueValueOpenText through its callback. It does not affect the bar,
    /// markers or widths.
    /// </summary>
    public decimal? CurrentTorqueOpen {
        get => (decimal?)GetValue(CurrentTorqueOpenProperty);
        set { SetValue(CurrentTorqueOpenProperty, value); }
    }

    public static readonly DependencyProperty CurrentTorqueOpenProperty =
        DependencyProperty.Register(
            nameof(CurrentTorqueOpen),
            typeof(decimal?),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(null, CurrentTorqueOpenValueChanged));

    /// <summary>
    /// Only feeds CurrentTorqueValueCloseText through its callback, like CurrentTorqueOpen.
    /// </summary>
    public decimal? CurrentTorqueClose {
        get => (decimal?)GetValue(CurrentTorqueCloseProperty);
        set { SetValue(CurrentTorqueCloseProperty, value); }
    }

    public static readonly DependencyProperty CurrentTorqueCloseProperty =
        DependencyProperty.Register(
            nameof(CurrentTorqueClose),
            typeof(decimal?),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(null, CurrentTorqueCloseValueChanged));

    /// <summary>
    /// Open tripping torque. It positions the open marker, feeds both open texts and takes part in
    /// the open row widths and the equality check.
    /// </summary>
    public decimal? TrippingTorqueOpen {
        get => (decimal?)GetValue(TrippingTorqueOpenProperty);
        set { SetValue(TrippingTorqueOpenProperty, value); }
    }

    public static readonly DependencyProperty TrippingTorqueOpenProperty =
        DependencyProperty.Register(
            nameof(TrippingTorqueOpen),
            typeof(decimal?),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(null, TrippingTorqueOpenChanged));

    /// <summary>
    /// One of the two maxima that set the scale. The larger of this and TrippingTorqueCloseMax
    /// becomes 100% and the bar spans 130% of it.
    /// </summary>
    public decimal? TrippingTorqueOpenMax {
        get => (decimal?)GetValue(TrippingTorqueOpenMaxProperty);
        set { SetValue(TrippingTorqueOpenMaxProperty, value); }
    }

    public static readonly DependencyProperty TrippingTorqueOpenMaxProperty =
        DependencyProperty.Register(
            nameof(TrippingTorqueOpenMax),
            typeof(decimal?),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(null, TrippingTorqueOpenMaxChanged));

    public decimal? TrippingTorqueClose {
        get => (decimal?)GetValue(TrippingTorqueCloseProperty);
        set { SetValue(TrippingTorqueCloseProperty, value); }
    }

    public static readonly DependencyProperty TrippingTorqueCloseProperty =
        DependencyProperty.Register(
            nameof(TrippingTorqueClose),
            typeof(decimal?),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(null, TrippingTorqueCloseChanged));

    public decimal? TrippingTorqueCloseMax {
        get => (decimal?)GetValue(TrippingTorqueCloseMaxProperty);
        set { SetValue(TrippingTorqueCloseMaxProperty, value); }
    }

    public static readonly DependencyProperty TrippingTorqueCloseMaxProperty =
        DependencyProperty.Register(
            nameof(TrippingTorqueCloseMax),
            typeof(decimal?),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(null, TrippingTorqueCloseMaxChanged));

    private static void TorqueOpenMaxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        if (d is VerticalTorqueUserControl control) {
            control.RecalcOverflowWidths();
            control.RecalcVerticalBar();
        }
    }

    private static void TorqueCloseMaxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        if (d is VerticalTorqueUserControl control) {
            control.RecalcOverflowWidths();
            control.RecalcVerticalBar();
        }
    }

    /// <summary>
    /// Order: widths first, then the one-decimal label, then the bar, which also sets the
    /// full-precision close text and the equality flag from the new value.
    /// </summary>
    private static void TrippingTorqueCloseChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        if (d is VerticalTorqueUserControl control) {
            control.RecalcOverflowWidths();
            control.TrippingTorqueCloseText = e.NewValue is decimal val ? string.Format("{0:F1}", val) : UNDEFINED_TORQUE_TEXT;
            control.RecalcVerticalBar();
        }
    }

    private static void TrippingTorqueOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        if (d is VerticalTorqueUserControl control) {
            control.RecalcOverflowWidths();
            control.TrippingTorqueOpenText = e.NewValue is decimal val ? string.Format("{0:F1}", val) : UNDEFINED_TORQUE_TEXT;
            control.RecalcVerticalBar();
        }
    }

    /// <summary>
    /// A change to either maximum rescales everything, so both the row widths and the bar are
    /// recalculated.
    /// </summary>
    private static void TrippingTorqueOpenMaxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        if (d is VerticalTorqueUserControl control) {
            control.RecalcOverflowWidths();
            control.RecalcVerticalBar();
        }
    }

    private static void TrippingTorqueCloseMaxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        if (d is VerticalTorqueUserControl control) {
            control.RecalcOverflowWidths();
            control.RecalcVerticalBar();
        }
    }

    /// <summary>
    /// Only formats the label; "F1" gives one decimal place in the current culture. Example: 12.34
    /// becomes "12.3" in a culture whose decimal separator is a dot.
    /// </summary>
    private static void CurrentTorqueOpenValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        if (d is VerticalTorqueUserControl control) {
            control.CurrentTorqueValueOpenText = e.NewValue is decimal val ? string.Format("{0:F1}", val) : UNDEFINED_TORQUE_TEXT;
        }
    }

    private static void CurrentTorqueCloseValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        if (d is VerticalTorqueUserControl control) {
            control.CurrentTorqueValueCloseText = e.NewValue is decimal val ? string.Format("{0:F1}", val) : UNDEFINED_TORQUE_TEXT;
        }
    }

    /// <summary>
    /// Runs on every CurrentTorque change, including to null, which RecalcVerticalBar turns into
    /// the undefined view.
    /// </summary>
    private static void TorquePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        if (d is VerticalTorqueUserControl control) {
            control.CurrentTorqueValueText = e.NewValue is decimal val ? string.Format("{0:F1}", val) : UNDEFINED_TORQUE_TEXT;
            control.RecalcVerticalBar();
        }
    }

    /// <summary>
    /// Splits each of the open and close rows into star-sized parts, all measured against the
    /// larger maximum, so that each row totals 1 star when its torque lies between 0 and its own
    /// maximum. Example: open 60 and open max 80, close 90 and close max 100 give open 0.6/0.2/0.2
    /// and close 0.9/0.1/0.
    /// </summary>
    private void RecalcOverflowWidths() {
        // All four values are needed. When any is missing, the widths keep their previous values,
        // or the defaults of 1 star, 0.2 star and 0 px.
        if (TrippingTorqueOpenMax is null || TrippingTorqueCloseMax is null || TrippingTorqueOpen is null || TrippingTorqueClose is null) {
            return;
        }

        var maxTorque = Math.Max(TrippingTorqueOpenMax.Value, TrippingTorqueCloseMax.Value);
        // A zero larger maximum leaves no scale to normalize against, so the widths are left
        // unchanged.
        if (maxTorque == 0) {

            return;
        }

        var openNormalized = TrippingTorqueOpen.Value / maxTorque;
        var maxOpenNormalized = TrippingTorqueOpenMax.Value / maxTorque;
        var closeNormalized = TrippingTorqueClose.Value / maxTorque;
        var maxCloseNormalized = TrippingTorqueCloseMax.Value / maxTorque;

        // A negative share becomes a 0-pixel column instead of a negative star value.
        OpenWidth = openNormalized >= 0 ? new GridLength((double)openNormalized, GridUnitType.Star) : new GridLength(0, GridUnitType.Pixel);
        // The overflow part is the gap between a torque and its own maximum. It drops to 0 px when
        // the torque exceeds that maximum.
        OverflowOpenWidth = (maxOpenNormalized - openNormalized) >= 0 ? new GridLength((double)(maxOpenNormalized - openNormalized), GridUnitType.Star) : new GridLength(0, GridUnitType.Pixel);
        CloseWidth = closeNormalized >= 0 ? new GridLength((double)closeNormalized, GridUnitType.Star) : new GridLength(0, GridUnitType.Pixel);
        OverflowCloseWidth = (maxCloseNormalized - closeNormalized) >= 0 ? new GridLength((double)(maxCloseNormalized - closeNormalized), GridUnitType.Star) : new GridLength(0, GridUnitType.Pixel);

        // This is the part of the row that lies beyond the open maximum, measured against the
        // overall maximum, as on the close side. Example: with open max 80 and max 100 it is 0.2 star.
        var renamed = 1.0m - (TrippingTorqueOpenMax.Value / maxTorque);
        OpenFillWidth = renamed >= 0 ? new GridLength((double)renamed, GridUnitType.Star) : new GridLength(0, GridUnitType.Pixel);
        // Zero when the close maximum is the larger one. It is positive only when the open maximum
        // is larger.
        var clsFill = 1.0m - (TrippingTorqueCloseMax.Value / maxTorque);
        CloseFillWidth = (clsFill) >= 0 ? new GridLength((double)clsFill, GridUnitType.Star) : new GridLength(0, GridUnitType.Pixel);
    }

    #region Labels

    /// <summary>
    /// One-decimal text of CurrentTorqueOpen, set only by its change callback.
    /// </summary>
    public string CurrentTorqueValueOpenText {
        get => (string)GetValue(CurrentTorqueValueOpenTextProperty);
        private set { SetValue(CurrentTorqueValueOpenTextProperty, value); }
    }

    public static readonly DependencyProperty CurrentTorqueValueOpenTextProperty =
        DependencyProperty.Register(
            nameof(CurrentTorqueValueOpenText),
            typeof(string),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(UNDEFINED_TORQUE_TEXT));

    public string CurrentTorqueValueCloseText {
        get => (string)GetValue(CurrentTorqueValueCloseTextProperty);
        private set { SetValue(CurrentTorqueValueCloseTextProperty, value); }
    }

    public static readonly DependencyProperty CurrentTorqueValueCloseTextProperty =
        DependencyProperty.Register(
            nameof(CurrentTorqueValueCloseText),
            typeof(string),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata("n/a"));

    /// <summary>
    /// Current torque text, set by both TorquePropertyChanged and RecalcVerticalBar; the latter
    /// runs last on each change.
    /// </summary>
    public string CurrentTorqueValueText {
        get => (string)GetValue(CurrentTorqueValueTextProperty);
        private set { SetValue(CurrentTorqueValueTextProperty, value); }
    }

    public static readonly DependencyProperty CurrentTorqueValueTextProperty =
        DependencyProperty.Register(
            nameof(CurrentTorqueValueText),
            typeof(string),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(UNDEFINED_TORQUE_TEXT));

    public string TrippingTorqueCloseMaxText {
        get => (string)GetValue(TrippingTorqueCloseMaxTextProperty);
        private set { SetValue(TrippingTorqueCloseMaxTextProperty, value); }
    }

    public static readonly DependencyProperty TrippingTorqueCloseMaxTextProperty =
        DependencyProperty.Register(
            nameof(TrippingTorqueCloseMaxText),
            typeof(string),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(UNDEFINED_TORQUE_TEXT));

    public string TrippingTorqueOpenMaxText {
        get => (string)GetValue(TrippingTorqueOpenMaxTextProperty);
        private set { SetValue(TrippingTorqueOpenMaxTextProperty, value); }
    }

    public static readonly DependencyProperty TrippingTorqueOpenMaxTextProperty =
        DependencyProperty.Register(
            nameof(TrippingTorqueOpenMaxText),
            typeof(string),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(UNDEFINED_TORQUE_TEXT));

    /// <summary>
    /// One-decimal text of TrippingTorqueClose, written in its change callback before the bar is
    /// recalculated.
    /// </summary>
    public string TrippingTorqueCloseText {
        get => (string)GetValue(TrippingTorqueCloseTextProperty);
        private set { SetValue(TrippingTorqueCloseTextProperty, value); }
    }

    public static readonly DependencyProperty TrippingTorqueCloseTextProperty =
        DependencyProperty.Register(
            nameof(TrippingTorqueCloseText),
            typeof(string),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(UNDEFINED_TORQUE_TEXT));

    /// <summary>
    /// One-decimal text of TrippingTorqueOpen, written in its change callback before the bar is
    /// recalculated.
    /// </summary>
    public string TrippingTorqueOpenText {
        get => (string)GetValue(TrippingTorqueOpenTextProperty);
        private set { SetValue(TrippingTorqueOpenTextProperty, value); }
    }

    public static readonly DependencyProperty TrippingTorqueOpenTextProperty =
        DependencyProperty.Register(
            nameof(TrippingTorqueOpenText),
            typeof(string),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(UNDEFINED_TORQUE_TEXT));

    /// <summary>
    /// e.g. %, kW, Nm
    /// </summary>
    public string Unit {
        get => (string)GetValue(UnitProperty);
        set { SetValue(UnitProperty, value); }
    }

    public static readonly DependencyProperty UnitProperty =
        DependencyProperty.Register(
            nameof(Unit),
            typeof(string),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(string.Empty));

    #endregion Labels

    #region Colors

    /// <summary>
    /// Brush for the bar background, with an opaque grey default.
    /// </summary>
    public static DependencyProperty TorqueBackgroundProperty =
        DependencyProperty.Register(
            nameof(TorqueBackground),
            typeof(Brush),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(new SolidColorBrush(Color.FromRgb(220, 220, 220))));

    public Brush TorqueBackground {
        get => (Brush)GetValue(TorqueBackgroundProperty);
        set { SetValue(TorqueBackgroundProperty, value); }
    }

    /// <summary>
    /// Registered without metadata, so its value is null until it is set or bound.
    /// </summary>
    public static DependencyProperty OverflowBackgroundProperty =
        DependencyProperty.Register(
            nameof(OverflowBackground),
            typeof(Brush),
            typeof(VerticalTorqueUserControl));

    public Brush OverflowBackground {
        get => (Brush)GetValue(OverflowBackgroundProperty);
        set { SetValue(OverflowBackgroundProperty, value); }
    }

    public static DependencyProperty TorqueForegroundProperty =
        DependencyProperty.Register(
            nameof(TorqueForeground),
            typeof(Brush),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(new SolidColorBrush(Color.FromRgb(80, 160, 230))));

    public Brush TorqueForeground {
        get => (Brush)GetValue(TorqueForegroundProperty);
        set { SetValue(TorqueForegroundProperty, value); }
    }

    public static DependencyProperty FontColorProperty =
        DependencyProperty.Register(
            nameof(FontColor),
            typeof(Brush),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0, 0, 0))));

    public Brush FontColor {
        get => (Brush)GetValue(FontColorProperty);
        set { SetValue(FontColorProperty, value); }
    }

    public static DependencyProperty OverflowForegroundProperty =
        DependencyProperty.Register(
            nameof(OverflowForeground),
            typeof(Brush),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(new SolidColorBrush(Color.FromRgb(255, 0, 0))));

    public Brush OverflowForeground {
        get => (Brush)GetValue(OverflowForegroundProperty);
        set { SetValue(OverflowForegroundProperty, value); }
    }

    /// <summary>
    /// Registered without metadata, so its value is null until it is set or bound.
    /// </summary>
    public static DependencyProperty IconFillProperty =
        DependencyProperty.Register(
            nameof(IconFill),
            typeof(Brush),
            typeof(VerticalTorqueUserControl));

    public Brush IconFill {
        get => (Brush)GetValue(IconFillProperty);
        set { SetValue(IconFillProperty, value); }
    }

    public static DependencyProperty IconStrokeProperty =
        DependencyProperty.Register(
            nameof(IconStroke),
            typeof(Brush),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0, 0, 0))));

    public Brush IconStroke {
        get => (Brush)GetValue(IconStrokeProperty);
        set { SetValue(IconStrokeProperty, value); }
    }

    public static readonly DependencyProperty IconSizeProperty =
            DependencyProperty.Register(
                    nameof(IconSize),
                    typeof(double),
                    typeof(VerticalTorqueUserControl),
                    new PropertyMetadata(32.0)); // Default size

    public double IconSize {
        get { return (double)this.GetValue(IconSizeProperty); }
        set { this.SetValue(IconSizeProperty, value); }
    }

    public static readonly DependencyProperty IconStrokeThicknessProperty =
    DependencyProperty.Register(
      nameof(IconStrokeThickness),
      typeof(double),
      typeof(VerticalTorqueUserControl),
      new PropertyMetadata(1.0)); // default outline width

    public double IconStrokeThickness {
        get => (double)GetValue(IconStrokeThicknessProperty);
        set => SetValue(IconStrokeThicknessProperty, value);
    }

    #endregion Colors

    #region Grid- and Border configuration

    /// <summary>
    /// Star width of the open row's torque part, computed by RecalcOverflowWidths. It is protected,
    /// so it is reachable from this class and derived classes, not from outside code.
    /// </summary>
    protected static readonly DependencyProperty OpenWidthProperty =
        DependencyProperty.Register(
            nameof(OpenWidth),
            typeof(GridLength),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(new GridLength(1, GridUnitType.Star)));

    protected GridLength OpenWidth {
        get => (GridLength)GetValue(OpenWidthProperty);
        set { SetValue(OpenWidthProperty, value); }
    }

    protected static readonly DependencyProperty CloseWidthProperty =
        DependencyProperty.Register(
            nameof(CloseWidth),
            typeof(GridLength),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(new GridLength(1, GridUnitType.Star)));

    protected GridLength CloseWidth {
        get => (GridLength)GetValue(CloseWidthProperty);
        private set { SetValue(CloseWidthProperty, value); }
    }

    /// <summary>
    /// Open row gap between the tripping torque and its maximum. The 0.2 star default applies until
    /// all four tripping values are known.
    /// </summary>
    protected static readonly DependencyProperty OverflowOpenWidthProperty =
        DependencyProperty.Register(
            nameof(OverflowOpenWidth),
            typeof(GridLength),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(new GridLength(0.2, GridUnitType.Star)));

    protected GridLength OverflowOpenWidth {
        get => (GridLength)GetValue(OverflowOpenWidthProperty);
        set { SetValue(OverflowOpenWidthProperty, value); }
    }

    protected static readonly DependencyProperty OverflowCloseWidthProperty =
        DependencyProperty.Register(
            nameof(OverflowCloseWidth),
            typeof(GridLength),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(new GridLength(0.2, GridUnitType.Star)));

    protected GridLength OverflowCloseWidth {
        get => (GridLength)GetValue(OverflowCloseWidthProperty);
        private set { SetValue(OverflowCloseWidthProperty, value); }
    }

    /// <summary>
    /// Open row part beyond the open maximum. It defaults to 0 px and stays at 0 when the open
    /// maximum is the larger one.
    /// </summary>
    protected static readonly DependencyProperty OpenFillWidthProperty =
        DependencyProperty.Register(
            nameof(OpenFillWidth),
            typeof(GridLength),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(new GridLength(0, GridUnitType.Pixel)));

    protected GridLength OpenFillWidth {
        get => (GridLength)GetValue(OpenFillWidthProperty);
        set { SetValue(OpenFillWidthProperty, value); }
    }

    protected static readonly DependencyProperty CloseFillWidthProperty =
        DependencyProperty.Register(
            nameof(CloseFillWidth),
            typeof(GridLength),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(new GridLength(0, GridUnitType.Pixel)));

    protected GridLength CloseFillWidth {
        get => (GridLength)GetValue(CloseFillWidthProperty);
        private set { SetValue(CloseFillWidthProperty, value); }
    }

    /// <summary>
    /// Tick length setting, with a default of 10.
    /// </summary>
    public static readonly DependencyProperty TickSizeProperty =
        DependencyProperty.Register(
            nameof(TickSize),
            typeof(double),
            typeof(VerticalTorqueUserControl),
            new PropertyMetadata(10.0)); // Default size

    public double TickSize {
        get { return (double)this.GetValue(TickSizeProperty); }
        set { this.SetValue(TickSizeProperty, value); }
    }

    public static readonly DependencyProperty ShowTicksProperty =
            DependencyProperty.Register(
                    nameof(ShowTicks),
                    typeof(bool),
                    typeof(VerticalTorqueUserControl),
                    new PropertyMetadata(true)); // Default value

    public bool ShowTicks {
        get { return (bool)this.GetValue(ShowTicksProperty); }
        set { this.SetValue(ShowTicksProperty, value); }
    }

    /// <summary>
    /// Flag with a default of false that callers can set or bind, like ShowTicks.
    /// </summary>
    public static readonly DependencyProperty ShowValueInsideProperty =
            DependencyProperty.Register(
                    nameof(ShowValueInside),
                    typeof(bool),
                    typeof(VerticalTorqueUserControl),
                    new PropertyMetadata(false)); // Default value

    public bool ShowValueInside {
        get { return (bool)this.GetValue(ShowValueInsideProperty); }
        set { this.SetValue(ShowValueInsideProperty, value); }
    }

    #endregion Grid- and Border configuration
}
}
