using System;
using System.Buffers.Binary;
using System.IO;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import
{
    /// <summary>
    /// Reads a configuration written by <see cref="LtrConfigFileWriter"/> (layout described there).
    /// </summary>
    public static class LtrConfigFileReader
    {
        private const int HeaderLength = 4;
        private const int ActionLength = 4;

        public static LtrConfigFile Read(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new InvalidOperationException("File does not exist");
            }

            return Read(File.ReadAllBytes(fileName));
        }

        /// <summary>
        /// Throws <see cref="InvalidDataException"/> when the data is shorter than its header or
        /// than the number of actions it announces.
        /// </summary>
        public static LtrConfigFile Read(byte[] data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            if (data.Length < HeaderLength)
            {
                throw new InvalidDataException("Configuration file too short");
            }

            var count = BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(2));
            if (data.Length < HeaderLength + count * ActionLength)
            {
                throw new InvalidDataException($"Configuration file announces {count} data objects but is too short for them");
            }

            var actions = new LtrConfigFileAction[count];
            for (var i = 0; i < count; i++)
            {
                var offset = HeaderLength + i * ActionLength;
                actions[i] = new LtrConfigFileAction
                {
                    DoId = BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(offset)),
                    DoType = data[offset + 2]
                };
            }

            return new LtrConfigFile
            {
                Version = new Version(data[0], data[1]),
                Actions = actions
            };
        }
    }
}
