/*
 * Writes a CharacteristicCurvesFile as binary: six header fields, then each dataset's trip torques
 * followed by its PID values as uints. The image is built in memory and copied to the file; no
 * checksum is appended.
 */
using System.IO;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TorqueCharacteristics
{
    public class CharacteristicCurvesFileWriter
    {
        private readonly string _filename;

        public CharacteristicCurvesFileWriter(string filename)
        {
            _filename = filename;
        }

        public void Write(CharacteristicCurvesFile rf)
        {
            FileStream datFile = new FileStream(_filename, FileMode.Create);
            MemoryStream dataStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(dataStream);

            writer.Write(rf.Version);
            writer.Write(rf.ScaleNumber);
            writer.Write(rf.TypesNumber);
            writer.Write(rf.SpeedStepsNumber);
            writer.Write(rf.TripTrqNumber);
            writer.Write(rf.PidNumber);

            // Arrays are written at their actual lengths rather than at the header counts, so the
            // two must agree for a reader.
            foreach (SingleDataset dataSets in rf.Datasets)
            {
                foreach (uint t in dataSets.TripTrqs)
                {
                    writer.Write(t);
                }

                foreach (uint pid in dataSets.Pids)
                {
                    writer.Write(pid);
                }
            }

            datFile.Write(dataStream.ToArray(), 0, (int) dataStream.Length);
            writer.Close();
            datFile.Close();
            dataStream.Close();
        }
    }
}
