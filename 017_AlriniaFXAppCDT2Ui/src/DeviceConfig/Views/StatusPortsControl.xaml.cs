/*
 * User control whose only added state is a Header string dependency property, which is null by
 * default and read and written through the Header wrapper.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views;

/// <summary>
///     Interaction logic for StatusPortsControl.xaml
/// </summary>
public partial class StatusPortsControl
{
    public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(string), typeof(StatusPortsControl), new PropertyMetadata(null));

    public StatusPortsControl()
    {
        InitializeComponent();
    }

    public string? Header
    {
        get => (string?)GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }
}
