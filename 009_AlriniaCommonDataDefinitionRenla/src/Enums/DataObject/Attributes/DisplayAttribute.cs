/*
 * Attribute pairing a default maximum text length with a font alias; DisplayTextRegions places one
 * on each member.
 */
using System;

namespace Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.Attributes
{
    public class DisplayAttribute : Attribute
    {
        public int DefaultMaxLength { get; set; }
        public string FontAlias { get; set; }


        public DisplayAttribute(int defaultMaxLength, string fontAlias)
        {
            DefaultMaxLength = defaultMaxLength;
            FontAlias = fontAlias;
        }
    }
}
