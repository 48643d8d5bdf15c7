namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    /// <summary>
    /// Interaction logic for TestWindow.xaml
    /// </summary>
    public partial class TestWindow : CDT2WindowBase
    {

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TestWindow"/> class.
        /// </summary>
        public TestWindow()
        {
            InitializeComponent();
            // The view model is set in code, so XAML bindings to AdditionalCmd resolve against it.
            DataContext = new TestViewModel();
        }


        #endregion

    }
}
