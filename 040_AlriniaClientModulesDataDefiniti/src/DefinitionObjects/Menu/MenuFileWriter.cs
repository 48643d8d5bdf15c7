/*
 * Writes a menu info object to a binary file: the version, a two-byte record count, then ten
 * fields per menu item in a fixed order, and finally a CRC16 checksum. All bytes are first built
 * in a memory stream, so the checksum can be computed over the finished payload before anything is
 * copied to the target path. The factory only binds a file name to each new writer.
 */
using System;
using System.IO;
using Alrinia.Client.Modules.Utils.Common.Logic.CRC;
using JetBrains.Annotations;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Menu
{
    internal class MenuFileWriter : IMenuFileWriter
    {
        private readonly string _targetFile;

        public MenuFileWriter(string targetFile)
        {
            _targetFile = targetFile;
        }

        public void Write(IMenuInfoFile menuInfoFile)
        {
            // A null input returns early, so no file is created or truncated.
            if (menuInfoFile == null)
            {
                return;
            }

            // FileMode.Create replaces any existing file at this path with an empty one.
            FileStream targetFileStream = new FileStream(_targetFile, FileMode.Create);

            MemoryStream memoryStream = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(memoryStream);
            bw.Write(menuInfoFile.Version);
            // The count is stored in two bytes; the cast keeps only the low 16 bits of the list
            // count.
            ushort numberOfRecords = (ushort)menuInfoFile.MenuItemList.Count;
            bw.Write(numberOfRecords);

            foreach (IMenuItem menuEntry in menuInfoFile.MenuItemList)
            {
                bw.Write(menuEntry.Id);
                bw.Write(menuEntry.NextH);
                bw.Write(menuEntry.NextV);
                bw.Write(menuEntry.PrevH);
                bw.Write(menuEntry.PrevV);
                bw.Write(menuEntry.TextId);
                bw.Write(menuEntry.MenuType);
                bw.Write(menuEntry.CmdId);
                bw.Write(menuEntry.DataId);
                bw.Write(menuEntry.RulesetId);
            }

            // The checksum covers the version, the count and all records, but not itself, because
            // it is computed before it is appended.
            ushort checkSum = CRC16.ComputeChecksum(memoryStream.ToArray());
            bw.Write(checkSum);

            // This copies the whole buffer, checksum included, to the file.
            targetFileStream.Write(memoryStream.ToArray(), 0, (int)memoryStream.Length);
            bw.Close();
            targetFileStream.Close();
            memoryStream.Close();
        }
    }

    public class MenuFileWriterFactory : IMenuFileWriterFactory
    {
        private readonly string _fileName;

        public MenuFileWriterFactory([NotNull] string fileName)
        {
            _fileName = fileName;
        }

        public IMenuFileWriter Create()
        {
            return new MenuFileWriter(_fileName);
        }
    }
}
