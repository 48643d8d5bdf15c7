/*
 * Flattens a characteristic-curves definition, a tree of scales, types and speed steps, into a
 * CharacteristicCurvesFile. The header counts are read from the first scale, first type and first
 * speed step only, so every branch is expected to have the same shape. Datasets are produced in
 * scale, type, speed-step order, one per speed step. Each dataset holds that step's trip torques
 * and three PID gains.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TorqueCharacteristics
{
    public class CharacteristicCurvesFileFactory
    {
        private readonly CharacteristicCurvesDefinition _charCurvesDef;

        public CharacteristicCurvesFileFactory(CharacteristicCurvesDefinition charCurvesDef)
        {
            if (charCurvesDef == null)
            {
                throw new ArgumentNullException(nameof(charCurvesDef));
            }

            _charCurvesDef = charCurvesDef;
        }

        public CharacteristicCurvesFile Create()
        {
            // Three PID values per dataset, matching the KP, KI and KD list built in
            // CreateDatasets.
            const ushort pid = 3;

            // The [0] indexing requires at least one scale, type and speed step; an empty level
            // throws here.
            CharacteristicCurvesFile charCurvesFile = new CharacteristicCurvesFile
            {
                Version = VersionHelper.ParseVersion(_charCurvesDef.Version),
                ScaleNumber = (ushort) _charCurvesDef.Scale.Count(),
                TypesNumber = (ushort) _charCurvesDef.Scale[0].Type.Count(),
                SpeedStepsNumber = (ushort) _charCurvesDef.Scale[0].Type[0].SpeedStep.Count(),
                TripTrqNumber = (ushort) _charCurvesDef.Scale[0].Type[0].SpeedStep[0].TripTrq.Count(),
                PidNumber = pid
            };

            // One dataset is produced per speed step across the whole tree. For example, 2 scales
            // with 3 types of 4 speed steps each give 24 datasets.
            List<SingleDataset> datasets = new List<SingleDataset>();
            foreach (CharacteristicCurvesDefinitionScale scale in _charCurvesDef.Scale)
            {
                CreateDatasets(scale, datasets);
            }

            charCurvesFile.Datasets = datasets.ToArray();
            return charCurvesFile;
        }

        private static void CreateDatasets(CharacteristicCurvesDefinitionScale scale, List<SingleDataset> datasets)
        {
            foreach (CharacteristicCurvesDefinitionScaleType type in scale.Type)
            {
                foreach (CharacteristicCurvesDefinitionScaleTypeSpeedStep speedSteps in type.SpeedStep)
                {
                    SingleDataset dataset = new SingleDataset();
                    // The trip torques are copied in order into a new array, replacing the default
                    // array in SingleDataset.
                    IList<uint> tripTrqs = new List<uint>(speedSteps.TripTrq.Count());
                    foreach (uint tripTrq in speedSteps.TripTrq)
                    {
                        tripTrqs.Add(tripTrq);
                    }

                    dataset.TripTrqs = tripTrqs.ToArray();

                    IList<uint> pids = new List<uint>(3)
                    {
                        speedSteps.PID.KP,
                        speedSteps.PID.KI,
                        speedSteps.PID.KD
                    };

                    dataset.Pids = pids.ToArray();
                    datasets.Add(dataset);
                }
            }
        }
    }
}
