/*
 * Fixed byte sizes for definition files: a six-byte header, a two-byte checksum and eight bytes of
 * file info.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ProcData.Defs
{
    public sealed class DefFileInfo
    {
        public static ushort HeaderSize { get; } = 6;

        public static ushort ChecksumSize { get; } = 2;

        public static ushort FileInfoSize { get; } = 8;
    }
}
