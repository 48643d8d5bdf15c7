/*
 * Code-behind for the about window card; it only loads its XAML markup.
 */
using System.Windows;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.About;

public partial class AboutWindow : BaseWindowCard
{
    public AboutWindow()
    {
        InitializeComponent();
    }
}
