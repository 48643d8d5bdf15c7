/*
 * DescriptionAttribute variant that stores the given text as DescriptionValue, so Description
 * returns it.
 */
using System.ComponentModel;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Attributes
{
    public class ShortDescription : DescriptionAttribute
    {
        public ShortDescription(string value)
        {
            DescriptionValue = value;
        }
    }
}
