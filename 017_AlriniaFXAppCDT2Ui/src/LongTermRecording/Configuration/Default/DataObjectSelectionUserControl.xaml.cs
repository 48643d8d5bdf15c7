using System.Windows.Controls;
using Alrinia.FX.App.Common.Ui.UserControls.Search;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Configuration.Default;

public partial class DataObjectSelectionUserControl
{
    /// <summary>
    /// Control for picking data objects for recording.
    /// </summary>
    public DataObjectSelectionUserControl()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Each change of the search text filters the available data objects.
    /// </summary>
    private void SearchTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        (DataContext as ConfigurationViewModel)?.SearchTextChangedCommand.Execute(new SearchTextChangedEventArgs(((TextBox)sender).Text));
    }
}
