using System.Windows;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Device.Views;

/// <summary>
/// Interaction logic for <see cref="SelectDatabaseFileWindow"/> class.
/// </summary>
public partial class SelectDatabaseFileWindow
    : CDT2WindowBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SelectDatabaseFileWindow"/> class.
    /// </summary>
    public SelectDatabaseFileWindow()
    {
        this.InitializeComponent();
        
        this.Loaded += this.OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing makes this run once, though Loaded can fire again when the window is
        // re-added to the visual tree.
        this.Loaded -= this.OnLoaded;
        
        WindowHelper.HideMinimizeAndMaximizeButtons(this);
    }
}
