/*
 * Byte widths of the data object id (4) and data type (2) fields.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer
{
    internal class SizeOfTelegramFragments
    {
        public static int DataObjectIdSize = 4;
        public static int DataTypeSize = 2;
    }
}
