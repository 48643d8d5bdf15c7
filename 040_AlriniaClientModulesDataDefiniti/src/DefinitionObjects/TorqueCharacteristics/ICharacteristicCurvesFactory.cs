/*
 * Internal interface for a factory that creates a CharacteristicCurvesDefinition, a type from the
 * Xsd namespace.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TorqueCharacteristics
{
    interface ICharacteristicCurvesFactory
    {
        CharacteristicCurvesDefinition Create();
    }
}
