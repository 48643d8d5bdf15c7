/*
 * Code-behind of a WPF window derived from CDT2WindowBase, whose only work is to load its XAML
 * layout when the window is constructed.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Docking;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using System.Reactive.Disposables;
using Alrinia.Common.General.Actuator;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;
using ReactiveUI;
using System.Reactive.Linq;
using System.Reactive;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;

/// <summary>
/// Interaction logic for FirmwareCompatibilityEditorWindow.xaml
/// </summary>
public partial class FirmwareCompatibilityEditorWindow : CDT2WindowBase
{
    public FirmwareCompatibilityEditorWindow()
    {
        // InitializeComponent is generated from the XAML and must run before any named element of
        // the window is used.
        InitializeComponent();
    }
}
