/*
 * Node type with no members of its own; its type alone selects the folder template.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Models
{
    public class FolderTreeViewItem : TranslatableTreeViewItem
    {
    }
}
