/*
 * Code-behind for the document browser view; the constructor only calls InitializeComponent to
 * build it from XAML.
 */
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Views
{
    /// <summary>
    /// Interaction logic for DocumentBrowser.xaml
    /// </summary>
    public partial class DocumentBrowser
    {
        #region Constructor

        public DocumentBrowser()
        {
            InitializeComponent();
        }

        #endregion
    }
}
