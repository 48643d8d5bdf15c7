namespace Alrinia.FX.App.CDT2.Ui.ConsistencyCheck.Views
{
    /// <summary>
    /// Interaction logic for ConsistencyCheckWindow.xaml
    /// </summary>
    public partial class ConsistencyCheckWindow
    {
        /// <summary>
        /// All behaviour for this window lives in ConsistencyCheckViewModel.
        /// </summary>
        public ConsistencyCheckWindow()
        {
            InitializeComponent();
        }
    }
}
