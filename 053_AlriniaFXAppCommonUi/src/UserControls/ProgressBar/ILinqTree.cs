/*
 * Describes a tree node that exposes its child nodes and its parent node.
 */
#region Using Directives

using System.Collections.Generic;

#endregion

namespace Alrinia.FX.App.Common.Ui.UserControls.ProgressBar
{
    public interface ILinqTree<T>
    {
        IEnumerable<T> Children();
        T Parent { get; }
    }
}
