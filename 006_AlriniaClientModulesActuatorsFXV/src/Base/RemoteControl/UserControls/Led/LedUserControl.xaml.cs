/*
 * WPF code-behind for a control that shows a set of LEDs, each described by a LedViewModel in
 * ItemsSource. Appearance settings are exposed as dependency properties so they can be bound or
 * styled. Sizes, stroke widths, paddings, the off-state brush and the LED and icon visibility
 * flags all carry defaults in their metadata. Whenever ItemsSource is replaced, the control moves
 * its CollectionChanged subscription from the old collection to the new one, and it drops that
 * subscription when it is unloaded.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Led
{

    public partial class LedUserControl : UserControl
    {
        /// <summary>
        /// Unloaded is hooked in the constructor so the collection subscription made by the
        /// ItemsSource callback is released when the control leaves the visual tree.
        /// </summary>
        public LedUserControl()
        {
            InitializeComponent();
            this.Unloaded += OnUnloaded;
        }

        /// <summary>
        /// Only collections that raise change notifications were subscribed, so only those need
        /// detaching; a plain list or a null ItemsSource is skipped.
        /// </summary>
        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (ItemsSource is INotifyCollectionChanged notifyCollectionChanged)
            {
                notifyCollectionChanged.CollectionChanged -= ItemsSourceCollectionChanged;
            }
        }

        /// <summary>
        /// The change callback runs for every new ItemsSource value, including null. It
        /// unsubscribes from the previous collection before subscribing to the new one, so a
        /// control never listens to a collection it no longer shows. For example, replacing an
        /// ObservableCollection with a List leaves no subscription at all, because a List does not
        /// implement INotifyCollectionChanged.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable<LedViewModel>), typeof(LedUserControl),
            new PropertyMetadata(null, (s, e) =>
            {
                if (s is LedUserControl iconUserControl)
                {
                    if (e.OldValue is INotifyCollectionChanged oldValue)
                    {
                        oldValue.CollectionChanged -= iconUserControl.ItemsSourceCollectionChanged;
                    }
                    if (e.NewValue is INotifyCollectionChanged newValue)
                    {
                        newValue.CollectionChanged += iconUserControl.ItemsSourceCollectionChanged;
                    }
                }
            }));

        /// <summary>
        /// Typed wrapper over ItemsSourceProperty; setting it from code goes through SetValue and
        /// so triggers the same change callback as a binding.
        /// </summary>
        public IEnumerable<LedViewModel> ItemsSource
        {
            get => (IEnumerable<LedViewModel>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        private void ItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        { 
        }

        /// <summary>
        /// IconFill, IconStroke and LedStroke are registered without metadata, so each starts as
        /// null until set by binding, style or code.
        /// </summary>
        public static DependencyProperty IconFillProperty = 
            DependencyProperty.Register(nameof(IconFill), typeof(Brush), typeof(LedUserControl));

        public Brush IconFill
        {
            get => (Brush)GetValue(IconFillProperty);
            set => SetValue(IconFillProperty, value);
        }
        
        public static DependencyProperty IconStrokeProperty = 
            DependencyProperty.Register(nameof(IconStroke), typeof(Brush), typeof(LedUserControl));

        public Brush IconStroke
        {
            get => (Brush)GetValue(IconStrokeProperty);
            set => SetValue(IconStrokeProperty, value);
        }
        

        /// <summary>
        /// Defaults to 32 device-independent units; LedSize below uses the same default.
        /// </summary>
        public static readonly DependencyProperty IconSizeProperty =
            DependencyProperty.Register(nameof(IconSize), typeof(double),
                typeof(LedUserControl), new PropertyMetadata(32d));

        public double IconSize
        {
            get => (double)GetValue(IconSizeProperty);
            set => SetValue(IconSizeProperty, value);
        }

        /// <summary>
        /// Defaults to 1, matching LedStrokeThickness.
        /// </summary>
        public static readonly DependencyProperty IconStrokeThicknessProperty =
            DependencyProperty.Register(nameof(IconStrokeThickness), typeof(double), typeof(LedUserControl), new PropertyMetadata(1d));

        public double IconStrokeThickness
        {
            get => (double)GetValue(IconStrokeThicknessProperty);
            set => SetValue(IconStrokeThicknessProperty, value);
        }

        public static readonly DependencyProperty LedSizeProperty =
            DependencyProperty.Register(nameof(LedSize), typeof(double),
                typeof(LedUserControl), new PropertyMetadata(32d));

        public double LedSize
        {
            get => (double)GetValue(LedSizeProperty);
            set => SetValue(LedSizeProperty, value);
        }

        public static readonly DependencyProperty LedStrokeThicknessProperty =
            DependencyProperty.Register(nameof(LedStrokeThickness), typeof(double),
                typeof(LedUserControl), new PropertyMetadata(1d));

        public double LedStrokeThickness
        {
            get => (double)GetValue(LedStrokeThicknessProperty);
            set => SetValue(LedStrokeThicknessProperty, value);
        }
        
        public static DependencyProperty LedStrokeProperty = 
            DependencyProperty.Register(nameof(LedStroke), typeof(Brush), typeof(LedUserControl));

        public Brush LedStroke
        {
            get => (Brush)GetValue(LedStrokeProperty);
            set => SetValue(LedStrokeProperty, value);
        }
        
        /// <summary>
        /// Defaults to Brushes.LightGray; a shared frozen brush from Brushes can serve as the
        /// default for every instance.
        /// </summary>
        public static DependencyProperty OffColorProperty = 
            DependencyProperty.Register(nameof(OffColor), typeof(Brush), typeof(LedUserControl), new PropertyMetadata(Brushes.LightGray));

        public Brush OffColor
        {
            get => (Brush)GetValue(OffColorProperty);
            set => SetValue(OffColorProperty, value);
        }
        
        /// <summary>
        /// A plain double of 2 by default, unlike LedPadding, which is a Thickness.
        /// </summary>
        public static readonly DependencyProperty IconLedPaddingProperty =
            DependencyProperty.Register(nameof(IconLedPadding), typeof(double),
                typeof(LedUserControl), new PropertyMetadata(2d));

        public double IconLedPadding
        {
            get => (double)GetValue(IconLedPaddingProperty);
            set => SetValue(IconLedPaddingProperty, value);
        }
       

        /// <summary>
        /// Defaults to a uniform Thickness of 10 on all four sides.
        /// </summary>
        public static readonly DependencyProperty LedPaddingProperty =
            DependencyProperty.Register(nameof(LedPadding), typeof(Thickness),
                typeof(LedUserControl), new PropertyMetadata(new Thickness(10)));

        public Thickness LedPadding
        {
            get => (Thickness)GetValue(LedPaddingProperty);
            set => SetValue(LedPaddingProperty, value);
        }
        
        
        /// <summary>
        /// By default LEDs are shown, icons are not, and icons are not filled with the LED color.
        /// </summary>
        public static readonly DependencyProperty ShowLedsProperty =
            DependencyProperty.Register(nameof(ShowLeds), typeof(bool),
                typeof(LedUserControl), new PropertyMetadata(true));

        public bool ShowLeds
        {
            get => (bool)GetValue(ShowLedsProperty);
            set => SetValue(ShowLedsProperty, value);
        }
        
        
        public static readonly DependencyProperty ShowIconsProperty =
            DependencyProperty.Register(nameof(ShowIcons), typeof(bool),
                typeof(LedUserControl), new PropertyMetadata(false));

        public bool ShowIcons
        {
            get => (bool)GetValue(ShowIconsProperty);
            set => SetValue(ShowIconsProperty, value);
        }
        
        public static readonly DependencyProperty FillIconsWithLedColorProperty =
            DependencyProperty.Register(nameof(FillIconsWithLedColor), typeof(bool),
                typeof(LedUserControl), new PropertyMetadata(false));

        public bool FillIconsWithLedColor
        {
            get => (bool)GetValue(FillIconsWithLedColorProperty);
            set => SetValue(FillIconsWithLedColorProperty, value);
        }
    }
}
