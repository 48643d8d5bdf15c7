/*
 * Holds the byte sizes of the parameter file formats: an 8-byte header, a 2-byte checksum, and
 * their 10-byte sum, which FileSizeCalculator adds to every computed file size.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.DefFiles
{
    public sealed class DefFileInfo
    {
        private const ushort HeaderSizeConst = 8;       
        private const ushort ChecksumSizeConst = 2;
        private const ushort FileInfoSizeConst = 10;

        public static ushort HeaderSize => HeaderSizeConst;

        public static ushort ChecksumSize => ChecksumSizeConst;

        public static ushort FileInfoSize => FileInfoSizeConst;
    }
}
