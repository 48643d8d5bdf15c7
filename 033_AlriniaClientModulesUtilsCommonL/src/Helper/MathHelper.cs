/*
 * Classifies a long as Zero, Odd or Even; the low bit decides the sign-independent cases, so -3 is
 * Odd and -4 is Even.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Enums;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public static class MathHelper
    {
        public static NumberParity GetParity(long value)
        {
            if(value == 0)
            {
                return NumberParity.Zero;
            }

            return (value & 1) != 0 ? NumberParity.Odd : NumberParity.Even;
        }
    }
}
