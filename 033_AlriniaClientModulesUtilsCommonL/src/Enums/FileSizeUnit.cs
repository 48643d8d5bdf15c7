/*
 * Units a file size can be given in, besides Undefined and Auto.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Enums
{
    public enum FileSizeUnit
    {
        Undefined,
        Auto,
        Byte,
        Kilobyte,
        Megabyte,
        Gigabyte,
        Terabyte,
    }
}
