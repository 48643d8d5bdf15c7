using System.IO;
using System.Text;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DataObjectsCreator
{
    /// <summary>
    /// Writes a readable log beside a generated binary file ("name.log" for "name"). Only one log is
    /// open at a time; writes without an open log are ignored.
    /// </summary>
    public static class FileLogger
    {
        private static StreamWriter _writer;

        public static void CreateFile(string fileName)
        {
            CloseFile();
            _writer = new StreamWriter(fileName + ".log", false, Encoding.UTF8);
        }

        public static void WriteToFile(string text)
        {
            _writer?.WriteLine(text);
        }

        /// <summary>
        /// One line per value list entry, in the columns of the header "Value RuleId TextID
        /// CtrlSystemType", led by the object id where the entry has one.
        /// </summary>
        public static void WriteToFile(ValueListElement element)
        {
            var objectId = (element as ValueListElementWithId)?.ObjectId ?? string.Empty;
            WriteToFile(string.Format("{0}\t\t\t{1}\t{2}\t{3}\t{4}", objectId, element.Value, element.RuleId, element.TextId, element.TypeCtrlSys));
        }

        /// <summary>
        /// Writes the bytes as hex, 16 to a line.
        /// </summary>
        public static void WriteToFile(byte[] data)
        {
            if (data == null)
            {
                return;
            }

            var line = new StringBuilder();
            for (var i = 0; i < data.Length; i++)
            {
                line.AppendFormat("{0:X2} ", data[i]);
                if (i % 16 == 15)
                {
                    WriteToFile(line.ToString().TrimEnd());
                    line.Clear();
                }
            }

            if (line.Length > 0)
            {
                WriteToFile(line.ToString().TrimEnd());
            }
        }

        public static void CloseFile()
        {
            _writer?.Dispose();
            _writer = null;
        }
    }
}
