/*
 * A toggle button that shows a count, an icon and text, and picks its colours from eight brushes.
 * The brush is chosen by two things: whether the button is checked and whether Count is above
 * zero. Any change to a brush, to Count or to the checked state runs Update, which repaints and
 * also chooses between the checked and unchecked tooltip. While the mouse moves over the button it
 * previews the colours of the opposite state, and leaving the button restores the real state.
 * Brush and icon properties are plain properties that raise PropertyChanged, while the tooltips,
 * Count and DisplayText are dependency properties.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using MaterialDesignThemes.Wpf;

namespace Alrinia.FX.App.CDT2.Ui.Journal
{
    public partial class CountInfoToggleButton: ToggleButton, INotifyPropertyChanged
    {
        #region
        /// <summary>
        /// Bindings set dependency properties without going through the CLR setter, so the change
        /// callback is what refreshes the tooltip.
        /// </summary>
        public static readonly DependencyProperty CheckedToolTipProperty =
            DependencyProperty.Register("CheckedToolTip", typeof(string), typeof(CountInfoToggleButton),
        new PropertyMetadata(null, (o, args) =>
        {
            CountInfoToggleButton countInfoToggleButton = (CountInfoToggleButton)o;
            countInfoToggleButton.UpdateToolTip();
        }));

        public static readonly DependencyProperty UncheckedToolTipProperty =
            DependencyProperty.Register("UncheckedToolTip", typeof(string), typeof(CountInfoToggleButton),
        new PropertyMetadata(null, (o, args) =>
        {
            CountInfoToggleButton countInfoToggleButton = (CountInfoToggleButton)o;
            countInfoToggleButton.UpdateToolTip();
        }));

        /// <summary>
        /// The callback repaints the colours when Count changes through a binding, and the default
        /// count of 0 selects the "Zero" brushes.
        /// </summary>
        public static readonly DependencyProperty CountProperty =
            DependencyProperty.Register("Count", typeof(int), typeof(CountInfoToggleButton),
        new PropertyMetadata(0, (o, args) =>
        {
            CountInfoToggleButton countInfoToggleButton = (CountInfoToggleButton)o;
            countInfoToggleButton.Update();
        }));

        /// <summary>
        /// This property has no change callback, so setting it does not repaint the button.
        /// </summary>
        public static readonly DependencyProperty DisplayTextProperty =
            DependencyProperty.Register("DisplayText", typeof(string), typeof(CountInfoToggleButton),
        new PropertyMetadata(null));

        #endregion

        /// <summary>
        /// There are two brushes, background and foreground, for each of the four combinations of
        /// checked or unchecked and zero or nonzero count.
        /// </summary>
        private Brush _uncheckedZeroBackgroundBrush;
        private Brush _uncheckedZeroForegroundBrush;
        private Brush _checkedZeroBackgroundBrush;
        private Brush _checkedZeroForegroundBrush;
        private Brush _uncheckedNoneZeroBackgroundBrush;
        private Brush _uncheckedNoneZeroForegroundBrush;
        private Brush _checkedNoneZeroBackgroundBrush;
        private Brush _checkedNoneZeroForegroundBrush;
        private PackIconKind _packIconKind;

        #region Colorbrushes

        public Brush UncheckedZeroBackgroundBrush
        {
            get { return _uncheckedZeroBackgroundBrush; }
            // Assigning the same brush again does nothing. Any other value raises PropertyChanged
            // and repaints at once with Update.
            set
            {
                if (value == _uncheckedZeroBackgroundBrush) return;
                _uncheckedZeroBackgroundBrush = value;
                RaisePropertyChanged();
                Update();
            }
        }
        
        public Brush UncheckedZeroForegroundBrush
        {
            get { return _uncheckedZeroForegroundBrush; }
            set
            {
                if (value == _uncheckedZeroForegroundBrush) return;
                _uncheckedZeroForegroundBrush = value;
                RaisePropertyChanged();
                Update();
            }
        }
        
        public Brush CheckedZeroBackgroundBrush
        {
            get { return _checkedZeroBackgroundBrush; }
            set
            {
                if (value == _checkedZeroBackgroundBrush) return;
                _checkedZeroBackgroundBrush = value;
                RaisePropertyChanged();
                Update();
            }
        }
        
        public Brush CheckedZeroForegroundBrush
        {
            get { return _checkedZeroForegroundBrush; }
            set
            {
                if (value == _checkedZeroForegroundBrush) return;
                _checkedZeroForegroundBrush = value;
                RaisePropertyChanged();
                Update();
            }
        }
        
        public Brush UncheckedNoneZeroBackgroundBrush
        {
            get { return _uncheckedNoneZeroBackgroundBrush; }
            set
            {
                if (value == _uncheckedNoneZeroBackgroundBrush) return;
                _uncheckedNoneZeroBackgroundBrush = value;
                RaisePropertyChanged();
                Update();
            }
        }
        
        public Brush UncheckedNoneZeroForegroundBrush
        {
            get { return _uncheckedNoneZeroForegroundBrush; }
            set
            {
                if (value == _uncheckedNoneZeroForegroundBrush) return;
                _uncheckedNoneZeroForegroundBrush = value;
                RaisePropertyChanged();
                Update();
            }
        }
        
        public Brush CheckedNoneZeroBackgroundBrush
        {
            get { return _checkedNoneZeroBackgroundBrush; }
            set
            {
                if (value == _checkedNoneZeroBackgroundBrush) return;
                _checkedNoneZeroBackgroundBrush = value;
                RaisePropertyChanged();
                Update();
            }
        }
        
        public Brush CheckedNoneZeroForegroundBrush
        {
            get { return _checkedNoneZeroForegroundBrush; }
            set
            {
                if (value == _checkedNoneZeroForegroundBrush) return;
                _checkedNoneZeroForegroundBrush = value;
                RaisePropertyChanged();
                Update();
            }
        }

        public string CheckedToolTip
        {
            get { return (string)GetValue(CheckedToolTipProperty); }
            set { SetValue(CheckedToolTipProperty, value); }
        }

        public string UncheckedToolTip
        {
            get { return (string)GetValue(UncheckedToolTipProperty); }
            set { SetValue(UncheckedToolTipProperty, value); }
        }

        public int Count
        {
            get { return (int)GetValue(CountProperty); }
            // Setting Count here runs Update both in the change callback and on the next line, so
            // the button repaints twice. The result is the same either way.
            set
            {
                SetValue(CountProperty, value);
                Update();
            }
        }
        public PackIconKind PackIconKind
        {
            get { return _packIconKind; }
            // PropertyChanged is raised only when the icon kind actually differs, and the colours
            // are not repainted.
            set
            {
                if (value == _packIconKind) return;
                _packIconKind = value;
                RaisePropertyChanged();
            }
        }

        public string DisplayText
        {
            get { return (string)GetValue(DisplayTextProperty); }
            set
            {
                SetValue(DisplayTextProperty, value);
            }
        }
        #endregion

        public CountInfoToggleButton()
        {
            // InitializeComponent must run before the brushes are assigned, because each brush
            // setter calls Update, and Update writes to the named elements that
            // InitializeComponent creates.
            InitializeComponent();

            BorderBrush = Brushes.Gray;

            // By default the zero and nonzero brushes are the same, so the count changes the
            // colours only after a caller sets different brushes.
            UncheckedZeroBackgroundBrush = Brushes.LightGray;
            UncheckedZeroForegroundBrush = Brushes.DimGray;

            UncheckedNoneZeroBackgroundBrush = Brushes.LightGray;
            UncheckedNoneZeroForegroundBrush = Brushes.DimGray;

            CheckedZeroBackgroundBrush = Brushes.Gray;
            CheckedZeroForegroundBrush = Brushes.White;

            CheckedNoneZeroBackgroundBrush = Brushes.Gray;
            CheckedNoneZeroForegroundBrush = Brushes.White;
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            // The colours are updated before the base class raises Checked, so handlers of that
            // event already see the new look.
            Update();
            base.OnChecked(e);
        }
        protected override void OnUnchecked(RoutedEventArgs e)
        {
            Update();
            base.OnUnchecked(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The button previews the opposite state. A null IsChecked counts as unchecked, so
            // hovering shows the checked colours. For example, an unchecked button with Count 3
            // shows CheckedNoneZeroBackgroundBrush (gray) with white text until the mouse leaves.
            UpdateColors(!IsChecked.HasValue || !IsChecked.Value);
            base.OnMouseMove(e);
        }
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            Update();
            base.OnMouseLeave(e);
        }
        private void Update()
        {
            // The colours and the tooltip always follow the real checked state, and a null
            // IsChecked is treated as unchecked.
            UpdateColors(IsChecked.HasValue && IsChecked.Value);
            UpdateToolTip();
        }

        private void UpdateColors(bool isChecked)
        {
            if (isChecked)
            {
                // Any count of 1 or more uses the "NoneZero" brushes. A count of zero or less uses
                // the "Zero" brushes.
                if (Count > 0)
                {
                    ToggleButtonName.Background = CheckedNoneZeroBackgroundBrush;
                    // The icon and the text always get the same foreground brush.
                    PackIconName.Foreground = TextBlockName.Foreground = CheckedNoneZeroForegroundBrush;
                }
                else
                {
                    ToggleButtonName.Background = CheckedZeroBackgroundBrush;
                    PackIconName.Foreground = TextBlockName.Foreground = CheckedZeroForegroundBrush;
                }
            }
            else
            {
                if (Count > 0)
                {
                    ToggleButtonName.Background = UncheckedNoneZeroBackgroundBrush;
                    PackIconName.Foreground = TextBlockName.Foreground = UncheckedNoneZeroForegroundBrush;
                }
                else
                {
                    ToggleButtonName.Background = UncheckedZeroBackgroundBrush;
                    PackIconName.Foreground = TextBlockName.Foreground = UncheckedZeroForegroundBrush;
                }
            }
        }
        private void UpdateToolTip()
        {
            if (IsChecked.HasValue)
            {
                if (IsChecked.Value)
                {
                    ToolTip = CheckedToolTip;
                    return;
                }
            }
            // Both unchecked and indeterminate (null) states show UncheckedToolTip, and a null
            // tooltip string removes the tooltip.
            ToolTip = UncheckedToolTip;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
