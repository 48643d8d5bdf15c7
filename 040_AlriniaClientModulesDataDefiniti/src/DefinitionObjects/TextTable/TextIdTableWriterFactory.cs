/*
 * Hands out TextIdTableWriter instances bound to the file name given at construction, exposed only
 * through the writer interface.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable
{
    public class TextIdTableWriterFactory : ITextIdTableWriterFactory
    {
        private readonly string fileName;

        public TextIdTableWriterFactory(string fileName)
        {
            this.fileName = fileName;
        }

        public ITextIdTableWriter Create()
        {
            return new TextIdTableWriter(this.fileName);
        }
    }
}
