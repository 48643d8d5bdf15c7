/*
 * Converts between numeric ids and layout names prefixed "LAY_", e.g. 4 and "LAY_4".
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper
{
    public class LayoutNameConverter : DoorsIdConverter
    {
        public override String ElementPrefix
        {
            get
            {
                return ObjectPrefixes.LayoutPrefixWithUnderscore;
            }
        }
    }
}
