/*
 * Base for converters between a number and a prefixed name, where each subclass supplies only
 * ElementPrefix. ConvertFromAc2Name appends the number, and ConvertToAc2Name reads it back with a
 * regular expression.
 */
using System;
using System.Text.RegularExpressions;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper
{
    public abstract class DoorsIdConverter
    {
        public abstract String ElementPrefix { get; }

        protected String RegularExpressionPattern
        {
            // Anchored only at the start, so with prefix "PRM_" the name "PRM_12abc" still matches
            // and yields 12.
            get { return String.Format(@"^(?<pre>{0})", ElementPrefix) + @"(?<num>\d+)"; }
        }
        public String ConvertFromAc2Name(UInt32 ac2Id)
        {
            return String.Format("{0}{1}", ElementPrefix, ac2Id);
        }

        public UInt32 ConvertToAc2Name(String id)
        {
            var regexp = new Regex(RegularExpressionPattern);
            var match = regexp.Match(id);
            if (!match.Success)
            {
                throw new ArgumentException(String.Format("invalid format of doors id {0}", id));
            }
            // UInt32.Parse throws OverflowException for digit runs above 4294967295.
            return UInt32.Parse(match.Result("${num}"));
        }
    }
}
