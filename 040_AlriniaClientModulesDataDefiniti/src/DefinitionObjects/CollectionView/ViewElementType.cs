/*
 * Internal integer enum that tells parameter view elements (0) from process data ones (1).
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.CollectionView
{
    enum ViewElementType : int
    {
        Parameter = 0,
        ProcessData = 1
    }
}
