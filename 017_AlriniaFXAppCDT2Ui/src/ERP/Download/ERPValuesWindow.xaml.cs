/*
 * Window class whose constructor only builds the layout declared in its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;


namespace Alrinia.FX.App.CDT2.Ui.ERP.Download
{
    public partial class ERPValuesWindow : CDT2WindowBase
    {
        public ERPValuesWindow()
        {
            InitializeComponent();
        }
    }
}
