/*
 * Returns a new LayoutManager, which still needs Init before use.
 */
namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Layout
{
    public class LayoutManagerFactory
    {
        public static LayoutManager Create()
        {
            return new LayoutManager();
        }
    }
}
