/*
 * Code-behind for the Imatic remote control window; after loading, it hides the window's minimize
 * and maximize buttons through WindowHelper.
 */
using System.Windows;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.RemoteControl
{
  /// <summary>
  ///   Interaction logic for RemoteControlWindowImatic.xaml
  /// </summary>
  public partial class RemoteControlWindowImatic
  {
    public RemoteControlWindowImatic()
    {
      InitializeComponent();

      Loaded += (sender, args) => { WindowHelper.HideMinimizeAndMaximizeButtons(this); };
    }
  }
}
