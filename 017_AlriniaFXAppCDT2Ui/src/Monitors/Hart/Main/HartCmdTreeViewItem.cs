/*
 * Wraps a HART command as a tree node whose display name combines the command id and description.
 * Whether it has a parent decides which of its two visibility properties is Visible.
 */
using System.Windows;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands;
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Hart.Main
{
    public class HartCmdTreeViewItem : TreeViewItemBase
    {
        public HartCmdTreeViewItem(ICommand command, TreeViewItemBase parent) : base(parent)
        {
            Command = command;
        }

        public ICommand Command { get; set; }

        public bool IsChild => Parent != null;
        /// <summary>
        /// For any node exactly one of ParentVisibility and ChildVisibility is Visible, the other
        /// Collapsed.
        /// </summary>
        public Visibility ParentVisibility => IsChild ? Visibility.Collapsed : Visibility.Visible;
        public Visibility ChildVisibility => !IsChild ? Visibility.Collapsed : Visibility.Visible;

        public override string Name => string.Format("[{0}] {1}", Command.CommandId, Command.Description);
    }
}
