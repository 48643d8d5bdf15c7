using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.CollectionView
{
    /// <summary>
    /// The collection view definition file: a version and the view lists in the order they were
    /// added.
    /// </summary>
    public class CollectionViewDefinitionFile
    {
        private readonly List<ViewList> _viewList = new List<ViewList>();

        public ushort Version { get; set; }

        public IList<ViewList> ViewList => _viewList;

        /// <summary>
        /// Number of view lists, written as a two-byte count.
        /// </summary>
        public ushort Count => (ushort)_viewList.Count;

        public void AddViewList(ViewList viewList)
        {
            _viewList.Add(viewList);
        }
    }
}
