/*
 * Keeps only the objects that are TTarget instances and casts them; null elements fail the is test
 * and are dropped.
 */
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Extensions
{
    public static class EnumarableExtensions
    {
        public static IEnumerable<TTarget> WhereCast<TTarget>(this IEnumerable<object> source)
        {
            return source.Where(x => x is TTarget).Cast<TTarget>();
        }
    }
}
