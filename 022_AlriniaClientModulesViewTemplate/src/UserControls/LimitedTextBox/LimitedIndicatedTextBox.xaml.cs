/*
 * Code-behind for a control that pairs the inner text box LimIndTextBox with the text block
 * LimIndTextBlock. It exposes dependency properties for text, maximum length, two thresholds with
 * their brushes, and whether Return is accepted. The control's Height is divided between the two
 * parts: the inner box gets the outer height minus the text block's height. That split is applied
 * both in the property wrapper and in the change callback. The remaining properties are only
 * stored here, for bindings to read.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.LimitedTextBox
{
    /// <summary>
    /// Interaction logic for LimitedIndicatedTextBox.xaml
    /// </summary>
    public partial class LimitedIndicatedTextBox
    {
        /// <summary>
        /// The default is 32. For example, with Height set to 100 and a text block 20 high, the
        /// inner box gets 80.
        /// </summary>
        public static readonly DependencyProperty HeightProperty =
            DependencyProperty.Register("Height", typeof(double), typeof(LimitedIndicatedTextBox), new PropertyMetadata(32d, OnHeightChanged));

        /// <summary>
        /// This runs however the value changes, including bindings, styles and direct SetValue
        /// calls, which all bypass the wrapper setter. It only fires on an actual change, so while
        /// Height stays at its default of 32 the inner box keeps the height it got from XAML.
        /// </summary>
        private static void OnHeightChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (LimitedIndicatedTextBox)d;
            control.LimIndTextBox.Height = (double)e.NewValue - control.LimIndTextBlock.Height;
        }

        public static readonly DependencyProperty TextProperty =
           DependencyProperty.Register("Text", typeof(string), typeof(LimitedIndicatedTextBox), new PropertyMetadata(null));

        public static readonly DependencyProperty MaxLengthProperty =
          DependencyProperty.Register("MaxLength", typeof(int), typeof(LimitedIndicatedTextBox), new PropertyMetadata(int.MaxValue));

        /// <summary>
        /// Both thresholds default to int.MaxValue, so no threshold is reached until one is set.
        /// </summary>
        public static readonly DependencyProperty Indication1ThresholdProperty =
           DependencyProperty.Register("Indication1Threshold", typeof(int), typeof(LimitedIndicatedTextBox), new PropertyMetadata(int.MaxValue));

        public static readonly DependencyProperty Indication2ThresholdProperty =
           DependencyProperty.Register("Indication2Threshold", typeof(int), typeof(LimitedIndicatedTextBox), new PropertyMetadata(int.MaxValue));

        /// <summary>
        /// This brush object sits in the property metadata, so every instance that keeps the
        /// default shares it.
        /// </summary>
        public static readonly DependencyProperty Indication1BackgroundColorProperty =
           DependencyProperty.Register("Indication1BackgroundColor", typeof(Brush), typeof(LimitedIndicatedTextBox), new PropertyMetadata(new SolidColorBrush(Colors.DarkOrange)));

        public static readonly DependencyProperty Indication2BackgroundColorProperty =
           DependencyProperty.Register("Indication2BackgroundColor", typeof(Brush), typeof(LimitedIndicatedTextBox), new PropertyMetadata(new SolidColorBrush(Colors.OrangeRed)));

        public static readonly DependencyProperty AcceptsReturnProperty =
           DependencyProperty.Register("AcceptsReturn", typeof(bool), typeof(LimitedIndicatedTextBox), new PropertyMetadata(false));

        [TypeConverter(typeof(LengthConverter))]
        [Localizability(LocalizationCategory.None, Readability = Readability.Unreadable)]
        public double Height
        {
            get { return (double)GetValue(HeightProperty); }
            set
            {
                SetValue(HeightProperty, value);
                // This repeats the callback's calculation. It also runs when the value has not
                // changed, which is the one case where the callback stays silent.
                LimIndTextBox.Height = value - LimIndTextBlock.Height;
            }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                SetValue(TextProperty, value);
            }
        }

        /// <summary>
        /// The property is exposed as a string but stored as an int. The getter therefore returns
        /// "2147483647" by default. The setter throws on null or any value int.Parse rejects, and
        /// in that case the stored value is left unchanged.
        /// </summary>
        public string MaxLength
        {
            get { return ((int)GetValue(MaxLengthProperty)).ToString(); }
            set
            {
                SetValue(MaxLengthProperty, int.Parse(value));
            }
        }

        public int Indication1Threshold
        {
            get { return (int)GetValue(Indication1ThresholdProperty); }
            set
            {
                SetValue(Indication1ThresholdProperty, value);
            }
        }

        public int Indication2Threshold
        {
            get { return (int)GetValue(Indication2ThresholdProperty); }
            set
            {
                SetValue(Indication2ThresholdProperty, value);
            }
        }

        public Brush Indication1BackgroundColor
        {
            get { return (Brush)GetValue(Indication1BackgroundColorProperty); }
            set
            {
                SetValue(Indication1BackgroundColorProperty, value);
            }
        }

        public Brush Indication2BackgroundColor
        {
            get { return (Brush)GetValue(Indication2BackgroundColorProperty); }
            set
            {
                SetValue(Indication2BackgroundColorProperty, value);
            }
        }

        public bool AcceptsReturn   
        {
            get { return (bool)GetValue(AcceptsReturnProperty); }
            set
            {
                SetValue(AcceptsReturnProperty, value);
            }
        }

        /// <summary>
        /// InitializeComponent creates LimIndTextBox and LimIndTextBlock, and the Height code
        /// relies on both of them.
        /// </summary>
        public LimitedIndicatedTextBox()
        {
            InitializeComponent();
        }
    }
}
