/*
 * Tree node contract that gives a node's children and its parent for LINQ-style traversal.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.ProgressBar;

public interface ILinqTree<T>
{
    IEnumerable<T> Children();
    T Parent { get; }
}
