/*
 * Lets callers size and style the elements of a cancelable busy overlay with progress. Each
 * property forwards directly to a named element loaded by InitializeComponent. These are plain CLR
 * properties, not dependency properties, so they cannot be binding targets.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer
{
    /// <summary>
    /// Interaction logic for CancelableProgressBusyLayerControl.xaml
    /// </summary>
    public partial class CancelableProgressBusyLayerControl : UserControl
    {
        public CancelableProgressBusyLayerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter reads only ProgressBar.Width, while the setter keeps the progress bar square
        /// and sets LoadingIndicator to the same width; a value of 40 gives a 40 × 40 bar and a
        /// 40-wide indicator.
        /// </summary>
        public double IndicatorWidth
        {
            get => ProgressBar.Width;
            set
            {
                ProgressBar.Width = value;
                ProgressBar.Height = value;
                LoadingIndicator.Width = value;
            }
        }

        public double MessageFontSize
        {
            get => MessageTextBlock.FontSize;
            set => MessageTextBlock.FontSize = value;
        }

        public FontWeight MessageFontWeight
        {
            get => MessageTextBlock.FontWeight;
            set => MessageTextBlock.FontWeight = value;
        }

        /// <summary>
        /// Each get returns the element's own value, so it reports a value set elsewhere, for
        /// example in the XAML, as well as one set here.
        /// </summary>
        public Thickness MessageMargin
        {
            get => MessageTextBlock.Margin;
            set => MessageTextBlock.Margin = value;
        }

        public double MessageMaxWidth
        {
            get => MessageTextBlock.MaxWidth;
            set => MessageTextBlock.MaxWidth = value;
        }

        public Thickness MainMargin
        {
            get => MainGrid.Margin;
            set => MainGrid.Margin = value;
        }
    }
}
