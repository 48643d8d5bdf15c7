// Stand-in for GongSolutions.WPF.DragDrop: the drag source / drop target contracts view models implement.
using System.Collections;
using System.Windows;
using System.Windows.Input;

namespace GongSolutions.Wpf.DragDrop
{
    /// <summary>What is being dragged, from where.</summary>
    public interface IDragInfo
    {
        /// <summary>The dragged data; the drag source sets it in StartDrag.</summary>
        object Data { get; set; }
        /// <summary>The effects the drag source allows.</summary>
        DragDropEffects Effects { get; set; }
        /// <summary>The item (data context) the drag started on.</summary>
        object SourceItem { get; }
        /// <summary>The control the drag started in.</summary>
        UIElement VisualSource { get; }
        /// <summary>The mouse press that started the drag.</summary>
        MouseButtonEventArgs MouseButtonEventArgs { get; }
    }

    /// <summary>Where the dragged data is over, and what the target allows.</summary>
    public interface IDropInfo
    {
        object Data { get; }
        IDragInfo DragInfo { get; }
        /// <summary>The effect the drop target allows; None refuses the drop.</summary>
        DragDropEffects Effects { get; set; }
        /// <summary>The item (data context) under the mouse.</summary>
        object TargetItem { get; }
        /// <summary>The control the drop target handler is attached to.</summary>
        UIElement VisualTarget { get; }
        /// <summary>The item container (e.g. TreeViewItem) under the mouse, if any.</summary>
        UIElement VisualTargetItem { get; }
        /// <summary>The items source of the target items control, if any.</summary>
        IEnumerable TargetCollection { get; }
    }

    public interface IDragSource
    {
        bool CanStartDrag(IDragInfo dragInfo);
        void StartDrag(IDragInfo dragInfo);
        void Dropped(IDropInfo dropInfo);
        void DragCancelled();
    }

    public interface IDropTarget
    {
        void DragEnter(IDropInfo dropInfo);
        void DragOver(IDropInfo dropInfo);
        void DragLeave(IDropInfo dropInfo);
        void Drop(IDropInfo dropInfo);
    }
}
