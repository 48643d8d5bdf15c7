/*
 * Interface whose Write returns a string for a layout file, with a separate call giving its target
 * file name.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Layout
{
    public interface ILayoutDefFileWriter
    {
        string Write(ILayoutDefFile layoutDefFile);

        string GetTargetFileName(ILayoutDefFile layoutDefFile);
    }
}
