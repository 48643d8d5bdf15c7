/*
 * Specializes DoorsIdConverter so that its conversions use
 * ObjectPrefixes.ChannelPrefixWithUnderscore as the element prefix.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper
{
    public class ChannelNameConverter : DoorsIdConverter
    {
        public ChannelNameConverter()
        {
        }

        public override string ElementPrefix => ObjectPrefixes.ChannelPrefixWithUnderscore;
    }
    
}
