using System;
using System.IO;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import
{
    /// <summary>
    /// Writes a configuration in the binary layout <see cref="LtrConfigFileReader"/> reads: byte 0
    /// major and byte 1 minor version, bytes 2-3 the number of actions (little endian), then 4
    /// bytes per action: id (2 bytes, little endian), type code (1 byte) and a reserved 0 byte.
    /// </summary>
    public class LtrConfigFileWriter
    {
        public const string DefaultFileName = "DiagCfg.bin";

        /// <summary>
        /// <paramref name="fileName"/> may name an existing folder; the file is then written there
        /// as <see cref="DefaultFileName"/>. An existing file is replaced.
        /// </summary>
        public void Write(LtrConfigFile configFile, string fileName)
        {
            if (configFile == null) throw new ArgumentNullException(nameof(configFile));
            if (Directory.Exists(fileName))
            {
                fileName = Path.Combine(fileName, DefaultFileName);
            }

            File.WriteAllBytes(fileName, ToBytes(configFile));
        }

        public byte[] ToBytes(LtrConfigFile configFile)
        {
            var actions = configFile.Actions ?? Array.Empty<LtrConfigFileAction>();
            if (actions.Length > ushort.MaxValue)
            {
                throw new InvalidOperationException("Too many data objects for one configuration file");
            }

            var version = configFile.Version ?? LtrConfigFileFactory.CurrentVersion;
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write((byte)version.Major);
                writer.Write((byte)version.Minor);
                writer.Write((ushort)actions.Length);
                foreach (var action in actions)
                {
                    writer.Write(action.DoId);
                    writer.Write(checked((byte)action.DoType));
                    writer.Write((byte)0);
                }

                writer.Flush();
                return stream.ToArray();
            }
        }
    }
}
