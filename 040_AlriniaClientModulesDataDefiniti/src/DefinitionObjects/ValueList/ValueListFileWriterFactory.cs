/*
 * Hands out ValueListFileWriter instances that all write to the file name given at construction.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public class ValueListFileWriterFactory : IValueListFileWriterFactory
    {
        private readonly string _fileName;

        public ValueListFileWriterFactory(string fileName)
        {
            _fileName = fileName;
        }

        public IValueListFileWriter Create()
        {
            return new ValueListFileWriter(_fileName);
        }
    }
}
