/*
 * Maps a ProductType to its AlternativeTextType.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper
{
    public static class TextHelper
    {
        public static AlternativeTextType GetAlternativeTextType(this ProductType productType)
        {
            switch (productType)
            {
                case ProductType.Smart:
                    return AlternativeTextType.Smart;

                case ProductType.Midi:
                    return AlternativeTextType.Midi;

                case ProductType.RotaryActuator:
                    return AlternativeTextType.Rotary;

                // Unlike the enum extensions, unknown or unlisted product types fall back to None
                // instead of throwing.
                default:
                    return AlternativeTextType.None;
            }
        }
    }
}
