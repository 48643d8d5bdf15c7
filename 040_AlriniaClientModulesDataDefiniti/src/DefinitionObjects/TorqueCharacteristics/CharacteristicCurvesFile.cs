/*
 * Holds the header counts of a characteristic curves set as 16-bit values, together with its
 * datasets, and has no behaviour of its own.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TorqueCharacteristics
{
    public class CharacteristicCurvesFile
    {
        public ushort Version { get; set; }
        public ushort ScaleNumber { get; set; }
        public ushort TypesNumber { get; set; }
        public ushort SpeedStepsNumber { get; set; }
        public ushort TripTrqNumber { get; set; }
        public ushort PidNumber { get; set; }

        public SingleDataset[] Datasets { get; set; }
    }
}
