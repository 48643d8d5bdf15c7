/*
 * Interface for one layout entry: an id, frame and line vertical offsets, a visible line limit,
 * and four navigation item values, all unsigned.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Layout
{
    public interface ILayout
    {
        uint Id { get; }

        uint FrameOffsetY { get; }

        uint MaxVisibleLines { get; }

        uint FirstLineOffsetY { get; }

        uint NextLineOffsetY { get; }

        uint NavItem1 { get; }

        uint NavItem2 { get; }

        uint NavItem3 { get; }

        uint NavItem4 { get; }
    }
}
