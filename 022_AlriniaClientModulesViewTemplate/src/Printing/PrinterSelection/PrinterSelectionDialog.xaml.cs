using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Mvvm.Xpf;


namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Printing.PrinterSelection
{
    /// <summary>
    /// Interaction logic for PrinterSelectionDialog.xaml
    /// </summary>
    public partial class PrinterSelectionDialog : BaseWindowCard
    {
        /// <summary>
        /// Behaviour comes from PrinterSelectionDialogViewModel through the data context.
        /// </summary>
        public PrinterSelectionDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A double click on a printer row is handed to the view model, which selects that printer
        /// and confirms.
        /// </summary>
        private void PrinterRowDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (DataContext is PrinterSelectionDialogViewModel viewModel)
            {
                ((ICommand)viewModel.RowDoubleClickCommand).Execute(new RowClickArgs(((DataGridRow)sender).DataContext));
            }
        }
    }
}
