/*
 * Equality holds only when both byte lists have the same length and the same bytes in the same
 * order.
 */
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public static class ByteArrayHelper
    {
        public static bool Equals(IList<byte> a1, IList<byte> a2)
        {
            return a1.SequenceEqual(a2);
        }
    }
}
