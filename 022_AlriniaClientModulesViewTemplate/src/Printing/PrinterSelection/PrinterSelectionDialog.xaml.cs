/*
 * Code-behind for the printer selection window; the constructor only loads the content defined in
 * XAML and adds no logic.
 */
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using System.Windows;


namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Printing.PrinterSelection
{
    /// <summary>
    /// Interaction logic for PrinterSelectionDialog.xaml
    /// </summary>
    public partial class PrinterSelectionDialog : BaseWindowCard
    {
        public PrinterSelectionDialog()
        {
            InitializeComponent();
        }
    }
}
