/*
 * Exposes the long-term recording view model on a ribbon page category as a dependency property,
 * so XAML can bind it; the constructor only loads the markup.
 */
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main;
using DevExpress.Xpf.Ribbon;
using System.Windows;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Ribbon
{
    /// <summary>
    /// Interaction logic for RibbonPageCategoryLongTermRecording.xaml
    /// </summary>
    public partial class RibbonPageCategoryLongTermRecording : RibbonPageCategory
    {
        /// <summary>
        /// Defaults to null, so bindings see no view model until one is set; the wrapper below only
        /// forwards to GetValue and SetValue.
        /// </summary>
        public static readonly DependencyProperty LongTermRecordingViewModelProperty =
            DependencyProperty.Register("LongTermRecordingViewModel",
                typeof(LongTermRecordingViewModel),
                typeof(RibbonPageCategoryLongTermRecording),
                new PropertyMetadata(null));

        public LongTermRecordingViewModel LongTermRecordingViewModel
        {
            get => (LongTermRecordingViewModel)GetValue(LongTermRecordingViewModelProperty);
            set => SetValue(LongTermRecordingViewModelProperty, value);
        }

        public RibbonPageCategoryLongTermRecording()
        {
            InitializeComponent();
        }
    }
}
