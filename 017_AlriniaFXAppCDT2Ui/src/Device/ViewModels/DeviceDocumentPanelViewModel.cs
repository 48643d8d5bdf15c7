/*
 * Base for device panels that open as documents: it records the product type, whether a live
 * device is attached and the source file path, and sorts an existing file into snapshot or plain
 * file by its extension. From these flags the constructor builds a tooltip once. Closing or
 * opening the tab is logged under the concrete type's name.
 */
using System;
using System.IO;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.Common.DockLayout;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
  public abstract class DeviceDocumentPanelViewModel : DevicePanelViewModel
  {
    public bool HasPhysicalDevice
    {
      get { return GetProperty(() => HasPhysicalDevice); }
      set { SetProperty(() => HasPhysicalDevice, value); }
    }

    public bool IsFromFile
    {
      get { return GetProperty(() => IsFromFile); }
      set { SetProperty(() => IsFromFile, value); }
    }

    public string FileNameAbs
    {
      get { return GetProperty(() => FileNameAbs); }
      set { SetProperty(() => FileNameAbs, value); }
    }

    public bool IsFromSnapshotFile
    {
      get { return GetProperty(() => IsFromSnapshotFile); }
      set { SetProperty(() => IsFromSnapshotFile, value); }
    }

    public ProductType ProductType
    {
      get { return GetProperty(() => ProductType); }
      set { SetProperty(() => ProductType, value); }
    }

    public TranslatableString ToolTipText { get; }

    protected override void OnIsClosedChanged()
    {
      base.OnIsClosedChanged();

      // The base call runs first, so the journal detaches from this panel before the log line is
      // written.
      Client.Modules.Logger.Common.Logic.Log.Info(IsClosed ? "Tab {0} closed." : "Tab {0} opened.", GetType().Name);
    }

    /// <summary>
    /// Documents go to the host named here by default; subclasses may override it.
    /// </summary>
    public override string TargetName { get; set; } = "LayoutHostDocuments";
    /// <summary>
    /// A fresh identity per instance, independent of the file or device shown.
    /// </summary>
    public Guid Guid { get; set; } = Guid.NewGuid();

    protected DeviceDocumentPanelViewModel(ProductType productType = ProductType.Unknown, bool hasPhysicalDevice = false, string fileNameAbs = null)
    {
      ProductType = productType;
      HasPhysicalDevice = hasPhysicalDevice;
      FileNameAbs = fileNameAbs;
      // File.Exists is false for a null or missing path, so neither flag is set and the tooltip
      // falls back to the display name.
      if (File.Exists(fileNameAbs))
      {
        // The extension is lowered before comparing, so "a.CSF" gives ".csf" and counts as a
        // snapshot; any other existing file, e.g. "a.xml", counts as a plain file.
        var extension = Path.GetExtension(fileNameAbs)?.ToLower();
        if (extension == ".cst" || extension == ".csf")
        {
          IsFromSnapshotFile = true;
        }
        else
        {
          IsFromFile = true;
        }
      }

      // Computed only here, after the flags above are set; later changes to HasPhysicalDevice or
      // FileNameAbs do not rebuild it.
      ToolTipText = GetToolTipText();
    }

    public void SetCustomToolTip(string text)
    {
      // Replaces the text of the existing tooltip object rather than creating a new one, so
      // bindings to ToolTipText keep working.
      ToolTipText.SetText(text, true);
    }

    /// <summary>
    /// Priority: connected device text, then the file path for either file kind, then the display
    /// name as it stands when the constructor runs.
    /// </summary>
    private TranslatableString GetToolTipText()
    {
      if (HasPhysicalDevice)
      {
        return new TranslatableString(nameof(SoftwareTexts.T_DeviceDocumentPanelViewModel_ThisControlIsConnectedToAnActuator), TextType.Device);
      }

      if (IsFromFile || IsFromSnapshotFile)
      {
        return new TranslatableString(FileNameAbs);
      }

      return new TranslatableString(DisplayName);
    }

  }
}
